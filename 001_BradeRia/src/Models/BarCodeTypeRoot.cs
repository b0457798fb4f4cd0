/*
 * Maps each XML Property element to a barcode type, which is a key attribute plus the element's
 * text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models
{
    public class BarCodeTypeRoot
    {
        [XmlElement("Property")]
        public List<BarCodeType> BarCodeTypes { get; set; }
    }

    public class BarCodeType : BaseProperty
    {
    }
}
