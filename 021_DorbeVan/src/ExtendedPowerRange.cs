/*
 * Maps XML rooted at ExtPwrRng for XmlSerializer. The root holds repeated ExtendedPowerRange
 * elements with no wrapper, and each one becomes a list item whose CalId, Freq, port, gen, pwr,
 * sw, setting, Reading and Verify values are kept as unparsed strings.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
namespace DorbeVan
{
    [XmlRoot("ExtPwrRng")]
    public class ExtPwrRange
    {
        [XmlElement(ElementName = "ExtendedPowerRange")]
        public List<ExtendedPowerRange> extpwrrng { set; get; }

    }

    [XmlRoot(ElementName = "ExtendedPowerRange")]
    public class ExtendedPowerRange
    {
        [XmlElement(ElementName = "CalId")]
        public string CalId { set; get; }

        [XmlElement(ElementName = "Freq")]
        public string Freq { set; get; }

        /// <summary>
        /// These element names are lowercase, and XML names are case-sensitive, so a "Port" element
        /// would not bind here, unlike in DMEPowerRange.
        /// </summary>
        [XmlElement(ElementName = "port")]
        public string port { set; get; }

        [XmlElement(ElementName = "gen")]
        public string gen { set; get; }

        [XmlElement(ElementName = "pwr")]
        public string pwr { set; get; }

        [XmlElement(ElementName = "sw")]
        public string sw { set; get; }

        [XmlElement(ElementName = "setting")]
        public string setting { set; get; }

        [XmlElement(ElementName = "Reading")]
        public string Reading { set; get; }

        [XmlElement(ElementName = "Verify")]
        public string Verify { set; get; }
    }
}
