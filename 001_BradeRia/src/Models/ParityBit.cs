/*
 * XML mapping for the parity bit list, one key/text pair per Property element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models
{
    public class ParityBit : BaseProperty
    {
    }

    public class ParityBitRoot
    {
        [XmlElement("Property")] public List<ParityBit> ParityBits;
    }
}
