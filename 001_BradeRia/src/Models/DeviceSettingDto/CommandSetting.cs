/*
 * XML model of a saved command set: a device type and its commands as name/value attributes.
 * Description is runtime-only and is not serialized.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models.DeviceSettingDto
{
    public class CommandSetting
    {
        [XmlAttribute("DeviceType")] 
        public string DeviceType { get; set; }
        [XmlElement("Command")]
        public List<CommandItem> Items { get; set; }
    }
    public class CommandItem
    {
        [XmlAttribute("CommandName")]
        public string Name { get; set; }
        [XmlAttribute("Value")]
        public string Value { get; set; }
        
        [XmlIgnore]
        public string Description { get; set; }
    }
}
