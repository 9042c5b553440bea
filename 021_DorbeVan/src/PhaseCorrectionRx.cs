/*
 * Maps XML rooted at PhaseCorrection to a list of PhCorr rows for XmlSerializer, one for each
 * Correction element, each holding Rcvr, idx, IQgen and NA as text.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DorbeVan
{

    [XmlRoot("PhaseCorrection")]
    public class PhaseCorrection
    {
        [XmlElement(ElementName = "Correction")]
        public List<PhCorr> ph_corr { set; get; }
    }

    [XmlRoot(ElementName = "Correction")]
    public class PhCorr
    {
        /// <summary>
        /// The property Rcvr is read from and written to the element "Rec", not "Rcvr".
        /// </summary>
        [XmlElement(ElementName = "Rec")]
        public string Rcvr { set; get; }

        [XmlElement(ElementName = "idx")]
        public string idx { set; get; }

        [XmlElement(ElementName = "IQgen")]
        public string IQgen { set; get; }

        [XmlElement(ElementName = "NA")]
        public string NA { set; get; }

    }
}
