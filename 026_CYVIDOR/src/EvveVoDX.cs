/*
 * Turns the form's test-mode selections, transmitter grid and stored submode numbers into short
 * text tokens, and records instrument format and default submode settings. Each getter reads
 * cboTestMode's selected index to decide which case applies, and falls back to "?" or "NONE" when
 * no case matches. SetSDXDefaultSubMode stores a submode for the current instrument and calls that
 * instrument's setter, so the matching Get...SubMode method returns it afterwards.
 */
using System;
using System.Windows.Forms;
using Hashtable = System.Collections.Hashtable;
using NationalInstruments.UI.WindowsForms;
using System.Globalization;
using BetterComboBox;


namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        public string GetATCRBSMode()
		{
			string retmode = "?";
			// Indices 0 and 4 take the mode from the interrogation type; any type index other than
			// 0, 1 or 11 leaves "?".
			if ((cboTestMode.SelectedIndex == 0) || (cboTestMode.SelectedIndex == 4))
			{
				switch (cboInterrType.SelectedIndex)
				{
					case 0:
						retmode = "A";
						break;
					case 1:
						retmode = "C";
						break;
					case 11:
						retmode = "AC";
						break;
				}
			}
			if (cboTestMode.SelectedIndex == 1)
			{
				// A mode is reported only when the first two grid rows hold the same text in their
				// first cell; differing rows, or shared text that matches no case, leave "?".
				if (((string) dgdTransmitter.Rows[0].Cells[0].Value) == ((string) dgdTransmitter.Rows[1].Cells[0].Value))
				{
					switch (((string) dgdTransmitter.Rows[0].Cells[0].Value))
					{
						case "Mode A":
							retmode = "A";
							break;
						case "Mode C":
							retmode = "C";
							break;
						case "Alternate Mode A/Mode C":
							retmode = "AC";
							break;
					}
				}
			}
			return retmode;
		}

        public string GetATCRBSSubMode()
        {
            string retsubmode = "NONE";
            // Values 1 to 3 map to names; 0 or any other value gives "NONE".
            switch (_atcrbssubmode)
            {
                case 1:
                    retsubmode = "SLS";
                    break;
                case 2:
                    retsubmode = "PULSEAMP";
                    break;
                case 3:
                    retsubmode = "INTERFERENCE";
                    break;
            }
            return retsubmode;
        }

        public string GetModeSMode()
        {
            string retmode = "?";

            // Index 2 picks NORMAL or BURST from chkBurst, index 1 picks DOUBLE or INTERLACE from
            // chkInterlace, and any other index gives "?".
            if (cboTestMode.SelectedIndex == 2 && !chkBurst.Checked)
                retmode = "NORMAL";
            else if( cboTestMode.SelectedIndex == 2 && chkBurst.Checked)
                retmode = "BURST";
            else if (cboTestMode.SelectedIndex == 1 && !chkInterlace.Checked)
                retmode = "DOUBLE";
            else if (cboTestMode.SelectedIndex == 1 && chkInterlace.Checked)
                retmode = "INTERLACE";

            return retmode;
        }

        public string GetModeSSubMode()
        {
            string retsubmode = "NONE";
            switch (_modessubmode)
            {
                case 1:
                    retsubmode = "SLS";
                    break;
                case 2:
                    retsubmode = "PULSEAMP";
                    break;
                case 3:
                    retsubmode = "INTERFERENCE";
                    break;
                // Value 4 is mapped here but not in GetATCRBSSubMode.
                case 4:
                    retsubmode = "DIVERSITY";
                    break;
            }
            return retsubmode;
        }
        
        public string GetModeSBurst()
        {
            System.Text.StringBuilder retburst = new System.Text.StringBuilder();
            // For example, with the switch on, squitter unchecked, counts 3 and 5 and spacing 2.5,
            // this yields "BURST=START;SQUITTER=OFF;COUNT=3;COUNT=5;GAP=2.5". The int casts drop
            // any fraction, and the invariant culture keeps the gap's decimal point a period.
            if (cboTestMode.SelectedIndex == 2 && chkBurst.Checked)
            {
                retburst.Append("BURST=");
                retburst.Append(swhBurst.Value ? "START" : "STOP");
                retburst.Append(";");
                retburst.Append("SQUITTER=");
                retburst.Append(chkMSBurstSquitter.Checked ? "ON" : "OFF");
                retburst.Append(";");
                retburst.Append("COUNT=");
                retburst.Append(((int)numBurstNSquitter.Value).ToString());
                retburst.Append(";");
                retburst.Append("COUNT=");
                retburst.Append(((int)numIPerBurst.Value).ToString());
                retburst.Append(";");
                retburst.Append("GAP=");
                retburst.Append(numBurstSpacing.Value.ToString("F1", CultureInfo.InvariantCulture));
            }
            else
            {
                // The same keys with "?" values keep the string's shape fixed outside burst mode.
                retburst.Append("BURST=?;SQUITTER=?;COUNT=?;COUNT=?;GAP=?");
            }
            return retburst.ToString();
        }

        public void SetInstFormat(string svalue)
        {
            MSFormat = svalue.ToUpper();
            // Formats other than the four listed leave ModeSTableDataFormat unchanged.
            switch (mytools.GetSDXInstFormat(svalue.ToUpper()))
            {
                case TPGEUtilities.eSDXInstFormat.SDX1000:
                case TPGEUtilities.eSDXInstFormat.SDX2100:
                    ModeSTableDataFormat = TPGEUtilities.eFieldFormats.D;
                    break;
                case TPGEUtilities.eSDXInstFormat.SDX2000:
                case TPGEUtilities.eSDXInstFormat.SDX2200:
                    ModeSTableDataFormat = TPGEUtilities.eFieldFormats.H;
                    break;
            }
        }

        public void SetSDXDefaultSubMode(byte submode)
        {
            // Instruments other than ATCRBS and MODES are ignored.
            switch (_instrument)
            {
                case TPGEUtilities.eSDXInstruments.ATCRBS:
                    // The setter runs when the new value differs from the stored one, or when the
                    // stored value is 0, even if 0 is passed again.
                    if ((_atcrbssubmode == 0) || (_atcrbssubmode != submode))
                    {
                        _atcrbssubmode = submode;
                        SetSDXATCRBSSubMode();
                    }
                    break;
                case TPGEUtilities.eSDXInstruments.MODES:
                    if ((_modessubmode == 0) || (_modessubmode != submode))
                    {
                        _modessubmode = submode;
                        SetSDXModeSSubMode();
                    }
                    break;
            }
        }
	}
}
