/*
 * Maps XML rooted at RxPortPath to a list of PortPath rows for XmlSerializer, one for each
 * PortPath element directly under the root. Each row keeps CalID, Freq, ch, att and ph as unparsed
 * strings.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
namespace DorbeVan
{

    [XmlRoot("RxPortPath")]
    public class RxPortPath
    {
        [XmlElement(ElementName = "PortPath")]
        public List<PortPath> portpath { set; get; }

    }

    [XmlRoot(ElementName = "PortPath")]
    public class PortPath
    {
        [XmlElement(ElementName = "CalID")]
        public string CalID { set; get; }

        [XmlElement(ElementName = "Freq")]
        public string Freq { set; get; }

        [XmlElement(ElementName = "ch")]
        public string ch { set; get; }

        [XmlElement(ElementName = "att")]
        public string att { set; get; }

        [XmlElement(ElementName = "ph")]
        public string ph { set; get; }

    }
}
