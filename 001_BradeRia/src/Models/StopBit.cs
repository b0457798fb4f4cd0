/*
 * XML mapping for the stop bit list, one key/text pair per Property element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models
{
    public class StopBit : BaseProperty
    {
    }

    public class StopBitRoot
    {
        [XmlElement("Property")] public List<StopBit> StopBits;
    }
}
