/*
 * XML mapping for the serial port list, one key/text pair per Property element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models
{
    public class COM : BaseProperty
    {
    }

    public class COMRoot
    {
        [XmlElement("Property")] public List<COM> COMs;
    }
}
