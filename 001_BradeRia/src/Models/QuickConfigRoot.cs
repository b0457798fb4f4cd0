/*
 * XML mapping for the quick configuration list, one key/text pair per Property element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models
{
    public class QuickConfigRoot
    {
        [XmlElement("Property")] public List<QuickConfig> QuickConfigs { get; set; }
    }

    public class QuickConfig : BaseProperty
    {
    }
}
