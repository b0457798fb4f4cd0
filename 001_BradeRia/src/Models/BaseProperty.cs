/*
 * Shared XML shape for option entries: a key attribute plus the element's inner text as Text.
 */
using System.Xml.Serialization;

namespace BradeRia.Models
{
    public class BaseProperty
    {
        [XmlAttribute("key")]
        public string Key { get; set; }
        [XmlText]
        public string Text { get; set; }
    }
}
