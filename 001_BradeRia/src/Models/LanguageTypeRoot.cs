/*
 * XML model of the list of available languages. Each entry adds file and help attributes to the
 * name/text pair, and a default element names one language.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models
{
    /// <summary>
    /// Shares the root element name "language" with LanguageRoot; the type chosen for
    /// deserialization decides which fields are read.
    /// </summary>
    [XmlType(TypeName ="language")]
    public class LanguageTypeRoot
    {
        [XmlElement("property")]
        public List<LanguageType> Propertys { get; set; }

        [XmlElement("default")]
        public LanguageTypeDefault Default { get; set; }
    }

    public class LanguageType: Language
    {
        [XmlAttribute("file")]
        public string File { get; set; }

        [XmlAttribute("help")]
        public string Help { get; set; }
    }

    public class LanguageTypeDefault
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
    }
}
