/*
 * XML mapping for the baud rate list, one key/text pair per Property element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models
{
    public class BaudRate : BaseProperty
    {
    }

    public class BaudRateRoot
    {
        [XmlElement("Property")] public List<BaudRate> BaudRates;
    }
}
