/*
 * Handles product-key, traffic-generator and transponder-test commands for the main form, turning
 * incoming byte payloads into feature flags, grid rows and control changes. A product-key update
 * flows through TTG_ProductKey, which sets validity and OEM state in TTG_PKeyOEM before
 * TTG_PKeyIncludes fills the feature table, so the two must run in that order. Most handlers end
 * with doScenarioMember.Set() so that whatever waits on that signal can go on. Handlers that reply
 * to a command source send a one-character status through FromUIToKernel and may also wake
 * doBackProcess when doBackProcessWaitOne is set.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Fills PKeyIncludeFunctionality, one entry per eTPGEPKeyIncludes value, by asking mytools
        /// about TTG7000ProductKey. When IsValidKey is false nothing is written, so entries keep
        /// whatever values they held before. IsValidKey must already be current, which TTG_PKeyOEM
        /// ensures when called first.
        /// </summary>
        public static void TTG_PKeyIncludes()
        {
            if (IsValidKey)
            {
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.HWEXEC] = mytools.IsHWEXECInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.ATC1400] = mytools.IsATC1400Include(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.S1403DL] = mytools.IsS1403DLInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.TPGTPL] = mytools.IsTPGTPLInclude(TTG7000ProductKey);
                // The TPGFFC slot is filled from IsMELRITIXInclude.
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.TPGFFC] = mytools.IsMELRITIXInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.ATG] = mytools.IsATGGTest(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.TTGDEMO] = mytools.IsTTGDemo(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.GNDSTATION] = mytools.IsGNDStationInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.TRUEMLAT] = mytools.IsTrueMLatInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.AVIDYNE] = mytools.IsAvidyneInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.MADEINATG] = mytools.IsMadeInATG(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.OEMOPTIONS] = mytools.IsOEMOptions(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.HONEYWELL] = mytools.IsHoneywellInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.COLLINSPHASE] = mytools.IsCollinsPhaseInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.COLLINSMAGNITUDE] = mytools.IsCollinsMagnitudeInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.ACSS] = mytools.IsACSSInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.GARMIN] = mytools.IsGarminInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.HONEYWELLTXD] = mytools.IsHoneywellTXDInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.TPU67] = mytools.IsTPU67Include(TTG7000ProductKey);
                // TCAS and XPDR also depend on TxReleaseNumber, not on the key alone.
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.TCAS] = mytools.IsTCASInclude(TxReleaseNumber,TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.XPDR] = mytools.IsXPDRInclude(TxReleaseNumber, TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.MULTISCE] = mytools.IsMULTISCEInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.UAT] = mytools.IsUATInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.MLAT] = mytools.IsMLatInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.DO260TEST] = mytools.IsDO260TESTInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.RTCA317] = mytools.IsRTCA317Include(TTG7000ProductKey);
                // The key check and the release-number check are ORed, so either one alone turns
                // these two entries on.
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.SDX2000] = mytools.IsSDX2000Include(TTG7000ProductKey) || mytools.IsATC5000NG(TxReleaseNumber);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.RGS2000] = mytools.IsRGS2000Include(TTG7000ProductKey)  || mytools.IsRGS2000NG(TxReleaseNumber);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.SIM] = mytools.IsSIMInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.TGMODE] = mytools.IsTGModeInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.LIVEDATA] = mytools.IsLiveDataInclude(TTG7000ProductKey);
                PKeyIncludeFunctionality[(int)eTPGEPKeyIncludes.DMEINCLUDE] = mytools.IsDMEInclude(TTG7000ProductKey);
            }
        }
        /// <summary>
        /// Recomputes the key-derived state (OEM list, demo, validity, ATG test and the Avidyne
        /// flag) from TTG7000ProductKey. With setoem true it also moves the selected OEM to the
        /// key's default and saves that OEM's name to the configuration.
        /// </summary>
        public static void TTG_PKeyOEM(bool setoem)
        {
            OEMPKeyList = mytools.GetOEMList(TTG7000ProductKey);
            IsDEMO = mytools.IsTTGDemo(TTG7000ProductKey);
            // A demo key is always valid. An empty key is invalid without calling ValidateHD. Any
            // other key is checked against the volume serial of the drive named by the first
            // character of the startup path, e.g. "C" for a path starting "C:\".
            IsValidKey = IsDEMO || ((TTG7000ProductKey.Length > 0) ? mytools.ValidateHD(TTG7000ProductKey, mytools.GetVolumeSerial(System.Windows.Forms.Application.StartupPath.Substring(0, 1))) : false);
            IsATGTest = mytools.IsATGGTest(TTG7000ProductKey);
            IsAvidyne = mytools.IsAvidyneInclude(TTG7000ProductKey);
            if (setoem)
            {
                // Acts only when the default differs from the current selection, so
                // ForceDoTTG7000OEMSelect is raised and the config written only on a real change.
                if (mytools.OEMSelectIndex != mytools.GetDefaultOEM(TTG7000ProductKey))
                {
                    mytools.OEMSelectIndex = mytools.GetDefaultOEM(TTG7000ProductKey);
                    ForceDoTTG7000OEMSelect = true;
                    GarneVik.ApplicationConfig.SetConfigValue("OEM", "Name", mytools.GetOEMName(mytools.OEMSelectIndex));
                }
            }
        }

        /// <summary>
        /// The payload is the whole key as ASCII. The false argument refreshes flags and validity
        /// without changing the selected OEM.
        /// </summary>
        private void TTG_ProductKey(byte[] data)
        {
            //Update Product Key
            TTG7000ProductKey = Encoding.ASCII.GetString(data);
            TTG_PKeyOEM(false);
            TTG_PKeyIncludes();
            doScenarioMember.Set();
        }

        /// <summary>
        /// Converts an address from hex text to an 8-digit octal string when MSAddressHexFormat is
        /// off. For example, "0000FF" parses to 255, which becomes "377" and then "00000377". Six
        /// hex digits at most reach FFFFFF, which is 77777777 in octal, so 8 digits always fit.
        /// Text that does not parse as hex is returned unchanged, and with the hex format on the
        /// input is returned as is.
        /// </summary>
        private string GetMSAddressFormatted(string svalue)
        {
            int integerSSRCode = 0;
            if (!MSAddressHexFormat)
            {
                if (!int.TryParse(svalue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out integerSSRCode))
                {
                    return svalue;
                }

                return (Convert.ToString(integerSSRCode, 8)).PadLeft(8, '0');
            }
            else return svalue;
        }
        /// <summary>
        /// Decodes one intruder record and inserts or updates its row in dgdIntruders. Bytes 0-3
        /// hold the id in native byte order, bytes 4-5 the address type high byte first, bytes 6-11
        /// an ASCII address, and bytes 12-13 a code high byte first. Byte 14 is air or ground,
        /// bytes 15-42 hold seven floats, byte 43 is a number, byte 44 an active flag, and bytes 45
        /// and 46 give the lengths of two ASCII strings starting at byte 47. Rows are matched by id
        /// through myIntruderIDList, whose index must equal the grid row index.
        /// </summary>
        private void MelriTixTG_IntruderContent(byte[] data)
        {
            if (tcasATGMode != null)
            {
                // Column indexes up to 15 are written, so the grid needs at least 16 columns.
                string[] intruderContents = new string[tcasATGMode.dgdIntruders.Columns.Count];
                byte[] floatVal = new byte[4];
                byte[] stmp = new byte[6];
                int intruderid;
                Buffer.BlockCopy(data, 0, floatVal, 0, 4);
                intruderid = BitConverter.ToInt32(floatVal, 0);
                short addresstype = (short)((data[4] << 8) | data[5]);
                // Records with an id outside 1..5000 or an address type outside the enum range are
                // ignored, but the connection watch and the signal below still run.
                if (intruderid >= 1 && intruderid <= 5000 && addresstype >= (short)eADDRESSTYPES.DUAL_ADDRESS && addresstype <= (short)eADDRESSTYPES.NO_ADDRESS)
                {
                    lastSimData = DateTime.Now;
                    intruderContents[0] = intruderid.ToString();
                    int idxID = myIntruderIDList.IndexOf(intruderContents[0]);
                    // For the default case column 3 is left null.
                    switch (addresstype)
                    {
                        case (short)eADDRESSTYPES.DUAL_ADDRESS:
                        case (short)eADDRESSTYPES.NO_ADDRESS:
                            intruderContents[1] = "Dual";
                            Buffer.BlockCopy(data, 6, stmp, 0, 6);
                            intruderContents[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(stmp));
                            break;
                        case (short)eADDRESSTYPES.TCAS_TYPE:
                            intruderContents[1] = "TCAS Only";
                            Buffer.BlockCopy(data, 6, stmp, 0, 6);
                            intruderContents[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(stmp));
                            break;
                        case (short)eADDRESSTYPES.ADSB_TYPE:
                            intruderContents[1] = "ADS-B Only";
                            Buffer.BlockCopy(data, 6, stmp, 0, 6);
                            intruderContents[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(stmp));
                            break;
                        default:
                            intruderContents[1] = "Undefined";
                            break;
                    }
                    // For example, bytes 0x0F,0xFF give 4095, which shows as "7777" in octal.
                    short SSRCode = (short)((data[12] << 8) | data[13]);
                    intruderContents[4] = Convert.ToString(SSRCode, 8).PadLeft(4, '0');
                    switch (data[14])
                    {
                        case 1:
                            intruderContents[6] = "Airborne";
                            break;
                        case 0:
                            intruderContents[6] = "Ground";
                            break;
                        default:
                            intruderContents[6] = "Undefined";
                            break;
                    }
                    Buffer.BlockCopy(data, 15, floatVal, 0, 4);
                    // The invariant culture keeps the decimal point independent of locale. For
                    // example, 12.5 formats as "12.500000" and is left-padded to 11 characters.
                    intruderContents[8] = BitConverter.ToSingle(floatVal, 0).ToString("F6", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
                    Buffer.BlockCopy(data, 19, floatVal, 0, 4);
                    intruderContents[9] = BitConverter.ToSingle(floatVal, 0).ToString("F6", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
                    Buffer.BlockCopy(data, 23, floatVal, 0, 4);
                    intruderContents[7] = BitConverter.ToSingle(floatVal, 0).ToString("F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                    Buffer.BlockCopy(data, 27, floatVal, 0, 4);
                    intruderContents[11] = BitConverter.ToSingle(floatVal, 0).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                    Buffer.BlockCopy(data, 31, floatVal, 0, 4);
                    intruderContents[12] = BitConverter.ToSingle(floatVal, 0).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                    Buffer.BlockCopy(data, 35, floatVal, 0, 4);
                    intruderContents[13] = BitConverter.ToSingle(floatVal, 0).ToString("F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                    Buffer.BlockCopy(data, 39, floatVal, 0, 4);
                    intruderContents[10] = BitConverter.ToSingle(floatVal, 0).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                    intruderContents[15] = data[43].ToString();
                    intruderContents[2] = data[44] != 0 ? "Active" : "Inactive";
                    // The first string's length is in byte 45 and the second's in byte 46. For
                    // example, with lengths 3 and 5 the first string is bytes 47-49 and the second
                    // is bytes 50-54, padded right to 8.
                    intruderContents[14] = Encoding.ASCII.GetString(data, 47, data[45]);
                    intruderContents[5] = Encoding.ASCII.GetString(data, data[45] + 47, data[46]).PadRight(8, ' ');
                    // A new id appends both a row and a list entry at the same position, keeping
                    // list index and row index aligned. It then adds one to its type count and
                    // refreshes the total in summary cell [1,3].
                    if (idxID == -1)
                    {
                        tcasATGMode.dgdIntruders.Rows.Add(intruderContents);
                        myIntruderIDList.Add(intruderContents[0]);
                        ABTG_UpdateTypeSummary(intruderContents[1], 1);
                        tcasATGMode.dgdISummary[1, 3].Value = myIntruderIDList.Count.ToString();
                    }
                    else
                    {
                        // When an intruder changes type, the old type's count goes down by one and
                        // the new type's count goes up by one, so the summary totals stay
                        // consistent.
                        if (tcasATGMode.dgdIntruders[1, idxID].Value.ToString().CompareTo(intruderContents[1]) != 0)
                        {
                            ABTG_UpdateTypeSummary(tcasATGMode.dgdIntruders[1, idxID].Value.ToString(), -1);
                            ABTG_UpdateTypeSummary(intruderContents[1], 1);
                        }
                        // Column 0 holds the id and is never rewritten. Every other column is
                        // overwritten with the new values.
                        tcasATGMode.dgdIntruders[1, idxID].Value = intruderContents[1];
                        tcasATGMode.dgdIntruders[2, idxID].Value = intruderContents[2];
                        tcasATGMode.dgdIntruders[3, idxID].Value = intruderContents[3];
                        tcasATGMode.dgdIntruders[4, idxID].Value = intruderContents[4];
                        tcasATGMode.dgdIntruders[5, idxID].Value = intruderContents[5];
                        tcasATGMode.dgdIntruders[6, idxID].Value = intruderContents[6];
                        tcasATGMode.dgdIntruders[7, idxID].Value = intruderContents[7];
                        tcasATGMode.dgdIntruders[8, idxID].Value = intruderContents[8];
                        tcasATGMode.dgdIntruders[9, idxID].Value = intruderContents[9];
                        tcasATGMode.dgdIntruders[10, idxID].Value = intruderContents[10];
                        tcasATGMode.dgdIntruders[11, idxID].Value = intruderContents[11];
                        tcasATGMode.dgdIntruders[12, idxID].Value = intruderContents[12];
                        tcasATGMode.dgdIntruders[13, idxID].Value = intruderContents[13];
                        tcasATGMode.dgdIntruders[14, idxID].Value = intruderContents[14];
                        tcasATGMode.dgdIntruders[15, idxID].Value = intruderContents[15];
                    }
                }
            }
            // Only while connected and not replaying does a packet mark the connection as status 2
            // and restart watchTGConnection, which then measures time since the last packet. The
            // status control is written only when it differs.
            if (tcasATGMode != null && tcasATGMode.IsConnected && !tcasATGMode.ledRePlaying.Value)
            {
                if (tcasATGMode.numConnectionStatus.Value != 2) tcasATGMode.numConnectionStatus.Value = 2;
                watchTGConnection.Reset();
                watchTGConnection.Start();
            }
            doScenarioMember.Set();
        }
        /// <summary>
        /// Any nonzero value enables the virtual link and stamps lastSimData. Zero disables it.
        /// </summary>
        private void MelriTixTG_ConnectOnViaExtApi(byte value)
        {
            if (Convert.ToBoolean(value))
            {
                this.VCOMStatus = TPGEUtilities.eRealSimStatus.Enable;
                lastSimData = DateTime.Now;
            }
            else
            {
                this.VCOMStatus = TPGEUtilities.eRealSimStatus.Disable;
            }
            doScenarioMember.Set();
        }

        /// <summary>
        /// The page has to be created before GoToPageName can select it by name, and the move is
        /// carried out only by ProceedMovetoPage.
        /// </summary>
        private void MoveToXPDRModeMenu()
        {
            CreateTTGXPDRMainPage();
            GoToPageName("Single Interrogation Mode Menu");
            ProceedMovetoPage();
        }
        /// <summary>
        /// Switches to the SDX2000 menu only when XPDR is included and a menu is current that is
        /// not already the transponder test menu. Otherwise it just proceeds with the pending page
        /// move.
        /// </summary>
        public void XPDRModeGoto()
        {
            if (mytools.IsXPDRInclude(TxReleaseNumber, TTG7000ProductKey) && currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") != 0)
            {
                MoveToSDX2000Menu();
            }
            else
            {
                ProceedMovetoPage();
            }
        }
        /// <summary>
        /// The payload is a decimal index as ASCII text. A non-numeric payload or a missing test
        /// page leaves the mode unchanged, and the signal is sent either way.
        /// </summary>
        private void XPDRDBL_SetTestType(byte[] data)
        {
            int idx = 0;
            string sdata = Encoding.ASCII.GetString(data, 0, data.Length);
            if (tpgeXPDRSDX != null && int.TryParse(sdata, out idx))
                tpgeXPDRSDX.cboTestMode.SelectedIndex = idx;
            doScenarioMember.Set();
        }
        
        /// <summary>
        /// Starts an XPDR test on the transponder test page. If an XPDR scenario is already
        /// running, or the page does not exist, the caller gets "*" or "?" instead, and sourceACT
        /// is reset to TGP_EXTAPI after that reply. When the page exists but another menu is shown,
        /// nothing happens. Unlike the other handlers, this one does not signal doScenarioMember.
        /// </summary>
        private void XPDR_StartTest(byte source)

        {
            sourceACT = source;
            if (tpgeXPDRSDX != null)
            {
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                {
                    // Ticking chkStartStop starts the test only when no XPDR scenario is running.
                    if (!IsScenarioRunning || scenarioRunning != TPGEUtilities.eScenarioType.XPDR)
                    {
                        tpgeXPDRSDX.chkStartStop.Checked = true;
                    }
                    else
                    {
                        // Replies go only to sources other than TGP_EXTAPI.
                        if (sourceACT != (byte)eSourceOfCommand.TGP_EXTAPI)
                        {
                            FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                            sourceACT = (byte)eSourceOfCommand.TGP_EXTAPI;
                        }
                        // doBackProcess is set only when its waiter has flagged that it is
                        // waiting.
                        if (doBackProcessWaitOne)
                        {
                            doBackProcess.Set();
                        }
                    }
                }
            }
            else
            {
                if (sourceACT != (byte)eSourceOfCommand.TGP_EXTAPI)
                {
                    FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                    sourceACT = (byte)eSourceOfCommand.TGP_EXTAPI;
                }
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }
        }
        private void XPDR_StopTest()
        {
            if (tpgeXPDRSDX != null) tpgeXPDRSDX.chkStartStop.Checked = false;
            doScenarioMember.Set();
        }
        /// <summary>
        /// Loads a test file from the "Scripts\XPDR Tests" folder under the startup path. The
        /// outcome is reported to the source: "." for a success under the CSL OEM, "*" for other
        /// successes and "?" for failure. A load happens only on the transponder test menu, so on
        /// any other menu the reply is always "?".
        /// </summary>
        private void XPDR_LoadTest(byte source, byte[] data)
        {
            string defaultExtension = ".CSV";
            string fileLoad = Encoding.ASCII.GetString(data);
            // A name without a dot gets ".CSV". With dots, ".CSV" is added only when there are at
            // least two dots and the last part is not CSV in any case. For example, "test" becomes
            // "test.CSV" and "a.b.txt" becomes "a.b.txt.CSV", while "run.txt" is left as is.
            if (!fileLoad.Contains("."))
            {
                fileLoad += defaultExtension;
            }
            else
            {
                string[] xarr = fileLoad.Split('.');
                if (xarr.Length > 2 && xarr[xarr.Length - 1].ToUpper().CompareTo(defaultExtension.Substring(1).ToUpper()) != 0) fileLoad += defaultExtension;
            }
            string strAppPath = System.Windows.Forms.Application.StartupPath + "\\Scripts\\XPDR Tests\\" + fileLoad;
            bool success = false;
            if (tpgeXPDRSDX != null && collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
            {
                strAppPath = System.Windows.Forms.Application.StartupPath + "\\Scripts\\XPDR Tests\\" + fileLoad;
                success = DoLoadXPDRSDX(strAppPath);
                if (tpgeXPDRSDX.cboTestMode.SelectedIndex == (int)eXPDRTestMode.XPDRBLOCK) UpdateXPDRBlockTxFromXPDRSDX(); // if testmode is Transmitter block, need to update block to display recently loaded data
                RefreshSplitCollectionButtonOptionsInPages(true);
            }

            FromUIToKernel.Scenario_CSD(source, success ? mytools.OEMSelectIndex == (byte)eOEMSelect.CSL ? "." : "*" : "?");

            doScenarioMember.Set();
        }
        /// <summary>
        /// Applies the same name rules and folder as XPDR_LoadTest. The save runs only on the
        /// transponder test menu, and no reply is sent to the source.
        /// </summary>
        private void XPDR_SaveTest(byte[] data)
        {
            string defaultExtension = ".CSV";
            string fileSave = Encoding.ASCII.GetString(data);
            if (!fileSave.Contains("."))
            {
                fileSave += defaultExtension;
            }
            else
            {
                string[] xarr = fileSave.Split('.');
                if (xarr.Length>2 && xarr[xarr.Length-1].ToUpper().CompareTo(defaultExtension.Substring(1).ToUpper())!=0) fileSave += defaultExtension;
            }
            string strAppPath = System.Windows.Forms.Application.StartupPath + "\\Scripts\\XPDR Tests\\" + fileSave;
            if (tpgeXPDRSDX != null && collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
            {
                strAppPath = System.Windows.Forms.Application.StartupPath + "\\Scripts\\XPDR Tests\\" + fileSave;
                DoSaveXPDRSDX(strAppPath);
            }
            doScenarioMember.Set();
        }
        /// <summary>
        /// Reset also requires XPDR to be included by the key and release number, on top of the
        /// page and menu checks.
        /// </summary>
        private void XPDR_ResetTest()
        {
            if (mytools.IsXPDRInclude(TxReleaseNumber, TTG7000ProductKey) && tpgeXPDRSDX != null && collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
            {
                tpgeXPDRSDX.SetResetControl();
            }
            doScenarioMember.Set();
        }
        /// <summary>
        /// Copies the current syncSlot into restoresyncSlot, only on the transponder test menu.
        /// </summary>
        private void XPDR_RestoreSyncTo()
        {
            if (tpgeXPDRSDX != null && collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
            {
                tpgeXPDRSDX.restoresyncSlot = tpgeXPDRSDX.syncSlot;
            }
            doScenarioMember.Set();
        }
        /// <summary>
        /// Starts a sync in the given mode on the transponder test menu. When the page is missing
        /// it only wakes a waiting doBackProcess. When the page exists on another menu it does
        /// nothing, and it never signals doScenarioMember.
        /// </summary>
        private void XPDR_SetSyncTo(byte mode)
        {
            if (tpgeXPDRSDX != null)
            {
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                {
                    BeginXPDRSyncTo(mode);
                }
            }
            else if (doBackProcessWaitOne)
            {
                doBackProcess.Set();
            }
        }
    }
}
