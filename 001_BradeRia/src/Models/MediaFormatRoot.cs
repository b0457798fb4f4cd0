/*
 * XML mapping for the media format list, one key/text pair per Property element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BradeRia.Models
{
    public class MediaFormatRoot
    {
        [XmlElement("Property")]
        public List<MediaFormat> MediaFormats { get; set; }
    }

    public class MediaFormat : BaseProperty
    {
    }
}
