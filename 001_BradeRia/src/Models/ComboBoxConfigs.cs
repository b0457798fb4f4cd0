/*
 * Root of the combo box configuration XML. Each child element holds one option list: quick
 * configs, media formats, barcode types, baud rates, data bits, parity, stop bits or ports. All of
 * them share the key/text Property shape from BaseProperty.
 */
using System.Xml.Serialization;

namespace BradeRia.Models
{
    [XmlType(TypeName = "ComboBoxConfigs")]
    public class ComboBoxConfigs
    {
        [XmlElement("QuickConfigs")]
        public QuickConfigRoot QuickConfigRoot { get; set; }
        [XmlElement("MediaFormats")]
        public MediaFormatRoot MediaFormatRoot { get; set; }
        [XmlElement("BarCodeTypes")]
        public BarCodeTypeRoot BarCodeTypeRoot { get; set; }
        [XmlElement("BaudRates")]
        public BaudRateRoot BaudRateRoot { get; set; }
        [XmlElement("DataBits")]
        public DataBitRoot DataBitRoot { get; set; }
        [XmlElement("ParityBits")]
        public ParityBitRoot ParityBitRoot { get; set; }
        [XmlElement("StopBits")]
        public StopBitRoot StopBitRoot { get; set; }
        [XmlElement("COMs")]
        public COMRoot COMRoot { get; set; }
    }

    
}
