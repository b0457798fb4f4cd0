/*
 * XML models for two trees: a device catalogue of categories with nested devices, and a settings
 * menu of tab nodes, each of which may point to a page. Both trees recurse through a child list of
 * their own type. Devices also carry runtime fields (port, serial number, version) that the
 * serializer ignores, plus a Cover image built from embedded assets.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Avalonia.Media.Imaging;
using BradeRia.Helpers;

namespace BradeRia.Models
{
    [XmlType(TypeName = "Devices")]
    public class DeviceRoot
    {
        [XmlElement("Category")]
        public List<DeviceDetails> Devices;
    }
    public class DeviceDetails
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("key")]
        public string Key { get; set; }
        [XmlAttribute("type")]
        public string Type { get; set; }
        [XmlAttribute("VibrationFunction")]
        public string VibrationFunction { get; set; }

        [XmlAttribute("langID")]
        public string LangId { get; set; }
        [XmlAttribute("icon")]
        public string Icon { get; set; }
        [XmlAttribute("barcode")]
        public string Barcode { get; set; }
        [XmlAttribute("filename")]
        public string FileName { get; set; }
        [XmlAttribute("link")]
        public string Link { get; set; }
        [XmlAttribute("lua")]
        public string Lua { get; set; }
        /// <summary>
        /// 出厂默认
        /// </summary>
        [XmlAttribute("FactoryDefault")]
        public string FactoryDefault { get; set; }
        /// <summary>
        /// 执行Set
        /// </summary>
        [XmlAttribute("SET")]
        public string Set { get; set; }
        /// <summary>
        /// Child devices use the same type, so categories and devices nest to any depth.
        /// </summary>
        [XmlElement("Device")]
        public List<DeviceDetails> ChildDevices { get; set; }

        /// <summary>
        /// COM, SN and Version are filled at runtime and are neither read from nor written to XML.
        /// </summary>
        [XmlIgnore]
        public string COM { get; set; }

        [XmlIgnore]
        public string SN { get; set; }

        [XmlIgnore]
        public string Version { get; set; }
        /// <summary>
        /// Null when both Icon and FileName are empty. With a LangId, the path uses the
        /// ProductTypes folder and Icon; without one, it uses the Products folder and FileName. For
        /// example, LangId set and Icon "a.png" gives .../Images/ProductTypes/a.png. The bitmap is
        /// loaded again on every read.
        /// </summary>
        [XmlIgnore]
        public Bitmap Cover => string.IsNullOrEmpty(Icon) && string.IsNullOrEmpty(FileName) ? null :
        ImageHelper.LoadFromResource(new System.Uri(
            "avares://DALNERIX Scan Product Software/Assets/Images/" + (string.IsNullOrEmpty(LangId) ? "Products" : "ProductTypes") + "/" + (!string.IsNullOrEmpty(LangId) ? Icon : FileName)));
    }
    [XmlType(TypeName = "MainCfg")]
    public class DeviceSettingMenus
    {
        [XmlElement("TabNode")]
        public List<DeviceSettingMenu> MenuItems { get; set; }
    }

    public class DeviceSettingMenu
    {
        [XmlAttribute("name")] 
        public string Name { get; set; }
        [XmlAttribute("key")]
        public string Key { get; set; }
        [XmlAttribute("langID")]
        public string LangId { get; set; }
        [XmlAttribute("icon")]
        public string Icon { get; set; }
        [XmlAttribute("icons")]
        public string Icons { get; set; }

        /// <summary>
        /// A single Page element names the page shown for this tab.
        /// </summary>
        [XmlElement("Page")] public Pages Page { get; set; }

        [XmlElement("TabNode")] public List<DeviceSettingMenu> ChildMenuItems { get; set; }
    }

    [XmlType(TypeName = "Page")]
    public class Pages
    {
        [XmlAttribute("name")] 
        public string Name { get; set; }
    }
}
