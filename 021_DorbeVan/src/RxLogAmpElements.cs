/*
 * Maps a LogAmp XML element onto six string properties for XmlSerializer, so each child element's
 * text is kept as unparsed text.
 */
using System.Xml.Serialization;

namespace DorbeVan
{
   [XmlRoot(ElementName = "LogAmp")]
   public class RxLogAmpElements 
   {
     [XmlElement(ElementName = "CalID")]
     public string CalID { get; set; }
     [XmlElement(ElementName = "Rcvr")]
     public string Rcvr { get; set; }
     [XmlElement(ElementName = "Freq")]
     public string Freq { get; set; }
     [XmlElement(ElementName = "dBin")]
     public string dBin { get; set; }
     [XmlElement(ElementName = "dBout")]
     public string dBout { get; set; }
     /// <summary>
     /// The element name dB_SA, not the differently cased property name db_SA, sets the XML tag, so
     /// renaming the property leaves the serialized form unchanged.
     /// </summary>
     [XmlElement(ElementName = "dB_SA")]
     public string db_SA { get; set; }
   }
}
