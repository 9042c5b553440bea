/*
 * Maps XML rooted at RxLogAmp to a list of LogAmp rows for XmlSerializer, with the LogAmp elements
 * directly under the root. Each row stores CalID, Rcvr, Freq, dBin, dBout and dB_SA as strings.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
namespace DorbeVan
{

    [XmlRoot("RxLogAmp")]
    public class RxLogAmp
    {
        [XmlElement(ElementName = "LogAmp")]
        public List<LogAmp> rxlogs { set; get; }

    }

    [XmlRoot(ElementName = "LogAmp")]
    public class LogAmp
    {
        [XmlElement(ElementName = "CalID")]
        public string CalID { set; get; }

        [XmlElement(ElementName = "Rcvr")]
        public string Rcvr { set; get; }

        [XmlElement(ElementName = "Freq")]
        public string Freq { set; get; }

        [XmlElement(ElementName = "dBin")]
        public string dBin { set; get; }

        [XmlElement(ElementName = "dBout")]
        public string dBout { set; get; }

        /// <summary>
        /// The XML name dB_SA differs in case from the property db_SA, so renaming the property
        /// leaves the XML unchanged, while changing ElementName breaks existing files.
        /// </summary>
        [XmlElement(ElementName = "dB_SA")]
        public string db_SA { set; get; }

    }
}
