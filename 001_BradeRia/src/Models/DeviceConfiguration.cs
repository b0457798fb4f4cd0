/*
 * XML model of a device's command list: a versioned root tagged with a device type, holding
 * commands with name, range, settings list and default as element text. DeviceInformation is a
 * separate flat row used for display.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models
{
    [XmlType(TypeName = "DeviceConfiguration")]
    public class DeviceConfiguration
    {
        [XmlAttribute("version")]
        public string Version { get; set; }
        [XmlAttribute("DeviceType")]
        public string DeviceType { get; set; }
        [XmlElement("Command")]
        public List<Command> Commands { get; set; }
    }
    public class Command
    {
        [XmlElement("CommandName")]
        public string CommandName { get; set; }
        /// <summary>
        /// Minimum, Maximum and Default stay as raw strings; nothing here parses or compares them.
        /// </summary>
        [XmlElement("Minimum")]
        public string Minimum { get; set; }
        [XmlElement("Maximum")]
        public string Maximum { get; set; }
        [XmlElement("SettingsList")]
        public string SettingsList { get; set; }
        [XmlElement("Default")]
        public string Default { get; set; }
    }
    //for view
    public class DeviceInformation
    {
        public string No1 { get; set; }
        public string UpdateNo { get; set; }
        public string No2 { get; set; }
        public string ProductName { get; set; }
        public int Port { get; set; }
        public string FirmwareVersionNo { get; set; }
        /// <summary>
        /// Stored as decimal, unlike the float Progress of UpdateItem.
        /// </summary>
        public decimal Progress { get; set; }
        public bool UpdateResult { get; set; }
    }
}
