/*
 * Maps XML rooted at DMEPwrRng to a list of DMEPowerRange rows for XmlSerializer. The repeated
 * DMEPowerRange elements sit directly under the root, with no wrapper element around the list.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
namespace DorbeVan
{
    [XmlRoot("DMEPwrRng")]
    public class DMEPwrRange
    {
        [XmlElement(ElementName = "DMEPowerRange")]
        public List<DMEPowerRange> dmepwrrng { set; get; }

    }

    [XmlRoot(ElementName = "DMEPowerRange")]
    public class DMEPowerRange
    {
        [XmlElement(ElementName = "pwrRng")]
        public string pwrRng { set; get; }

        [XmlElement(ElementName = "Port")]
        public string Port { set; get; }

        [XmlElement(ElementName = "Gen")]
        public string Gen { set; get; }

        [XmlElement(ElementName = "Freq")]
        public string Freq { set; get; }

        /// <summary>
        /// Each value stays a string, so callers must parse dB and Freq as numbers themselves.
        /// </summary>
        [XmlElement(ElementName = "dB")]
        public string dB { set; get; }

    }
}
