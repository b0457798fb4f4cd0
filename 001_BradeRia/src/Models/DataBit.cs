/*
 * XML mapping for the data bits list, one key/text pair per Property element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models
{
    public class DataBit : BaseProperty
    {
        
    }
    public class DataBitRoot
    {
        [XmlElement("Property")] 

        public List<DataBit> DataBits;
    }
}
