/*
 * XML model of a language resource file: a list of property elements, each a name attribute plus
 * the translated text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models
{
    [XmlType(TypeName ="language")]
    public class LanguageRoot
    {
        [XmlElement("property")]
        public List<Language> Propertys { get; set; }
    }

    public class Language
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlText]
        public string Text { get; set; }
    }
}
