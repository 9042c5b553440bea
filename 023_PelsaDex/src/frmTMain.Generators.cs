// frmTMain's TCAS and PELRIZA (MLat) generator modes: each clears its pending-mode flag and sends its screen's generator settings, as the UAT, XPDR and MR modes do.
using System;
using GarneVik;

namespace PelsaDex
{
    public partial class frmTMain
    {
        public void TTG7000_TCASMode()
        {
            DoTTG7000TCASMode = false;
            InitializeGenerators();
        }

        public void TTG7000_PELRIZAMode()
        {
            DoTTG7000PELRIZAMode = false;
            PELRIZAResetGenerators("");
        }

        /// <summary>
        /// Sends the PELRIZA screen's six generators (MLat tables 2 to 7, as the multi-receiver
        /// mode sends its own): on/off and frequency, path, power, modulation, phase, then
        /// rise/fall for channels 0, 2 and 4; a named configuration's enabled UAT generators get
        /// rise/fall code 6.
        /// </summary>
        public void PELRIZAResetGenerators(string configname)
        {
            if (tpgemlat == null)
                return;
            bool val;
            double power;
            ushort pha;
            for (byte gen = 0; gen < 6; gen++)
            {
                System.Data.DataRow row = tpgemlat.datasetMLAT.Tables[gen + 2].Rows[0];
                SetSignalOnOff(gen, (bool)row[9] ? Convert.ToDouble(row[0]) : 0.0, (bool)row[9] ? (byte)1 : (byte)0);
            }
            for (byte gen = 0; gen < 6; gen++)
                SetSignalPath(gen, mytools.GetPath(TxReleaseNumber, tpgemlat.datasetMLAT.Tables[gen + 2].Rows[0][2].ToString()));
            for (byte gen = 0; gen < 6; gen++)
                SetSignalPower(gen, double.TryParse(tpgemlat.datasetMLAT.Tables[gen + 2].Rows[0][3].ToString(), out power) ? power : -20.0);
            for (byte gen = 0; gen < 6; gen++)
                SetSignalModulation(gen, (bool)tpgemlat.datasetMLAT.Tables[gen + 2].Rows[0][1], false);
            for (byte gen = 0; gen < 6; gen++)
                SetSignalPhase(gen, ushort.TryParse(tpgemlat.datasetMLAT.Tables[gen + 2].Rows[0][4].ToString(), out pha) ? pha : (ushort)0);
            ReSetPELRIZARiseFall();
            if (configname.Length > 0)
            {
                string section = configname.Replace(" ", "");
                if (bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, section, "UATRX1 Enable"), out val) ? val : true)
                    SetSignalRiseFall(mytools.GetTxChannel(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, section, "UATRX1 Generator")), 6);
                if (bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, section, "UATRX2 Enable"), out val) ? val : true)
                    SetSignalRiseFall(mytools.GetTxChannel(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, section, "UATRX2 Generator")), 6);
            }
        }
    }
}
