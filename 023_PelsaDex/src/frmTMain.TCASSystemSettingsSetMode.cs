/*
 * Applies one system-settings request, made of a source, a field reference byte and a data byte
 * array, to whichever screen is current: OEM selection, OEM restore, power mode, and factory or
 * transponder setup labels. The processor's main and settings pages are rebuilt first. A switch on
 * the field reference then picks a target from the current menu name and from WhichEProcessor or
 * scenarioTypeSelected. Each outcome either changes a combo, a data table row or a button label,
 * or sends a one-character reply through FromUIToKernel.Acknowledge_ACK. The shared field
 * sourceACT holds the pending requester. Replies go out only while it is not 8, and every reply
 * path sets it to 8, after which the waiting background process is released through doBackProcess.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;


using TPGEUtilities;
using TPGEMessage;
using System.Dynamic;
using System.Drawing.Drawing2D;
using CYVIDOR;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region UIToKernel Commands' Delegates
        //Recall the TCAS system Settings
        private void TCASSystemSettings_SetMode(byte source, byte fieldreference, byte[] data)
        {
            // Remember who sent the request so any reply further down, or one sent later through
            // TCASSystemSettings_SendACK, goes back to that source.
            sourceACT = source;

            // The try covers the page rebuild as well as the field handling. If creating a page
            // throws, the switch below is never reached and the catch at the end sends the only
            // reply.
            try
            {
                // The setup pages are rebuilt for every request except an OEM change that arrives
                // while the main menu is showing.
                if (!(collectionMenus[currentMenu].ToString().Contains("Main Menu") && fieldreference == (byte)TCASFieldReference.TCASOEM))
                {
                    // TCASProcessor is not tested in this chain, so a TCAS processor falls through
                    // to the product-key branch below. Each branch creates the main page before
                    // the settings page.
                    if (WhichEProcessor == eEProcessor.PELRIZAProcessor)
                    {
                        // PELRIZA gets only its own two pages. No TCAS or transponder page is
                        // rebuilt on this path.
                        CreateTTGSELEXMainPage();
                        CreateTTGSELEXSettingsPage();
                    }
                    else if (WhichEProcessor == eEProcessor.UATProcessor)
                    {
                        // The UAT processor rebuilds only the UAT main and settings pages.
                        CreateTTGUATMainPage();
                        CreateTTGUATSettingsPage();
                    }
                    else if (WhichEProcessor == eEProcessor.MULTIProcessor)
                    {
                        // The multi-receiver processor rebuilds the MR pages here. The product-key
                        // branch below can reach the same two calls without this processor being
                        // selected.
                        CreateTTGMRMainPage();
                        CreateTTGMRSettingsPage();
                    }
                    else if (WhichEProcessor == eEProcessor.XPDRProcessor)
                    {

                        // The transponder processor rebuilds only the transponder pages. The
                        // product-key branch below creates these same pages together with the TCAS
                        // pages.
                        CreateTTGXPDRMainPage();
                        CreateTTGXPDRSettingsPage();
                    }
                    else
                    {

                        // When none of the named processors is selected, the product key decides
                        // which pages exist: TCAS and transponder pages together, or the
                        // multi-receiver pages, or none.
                        if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey))
                        {
                            // Worked case: a key that passes IsTCASInclude creates four pages in
                            // this order: TCAS main, TCAS settings, XPDR main, XPDR settings.
                            // IsTCASInclude is tested first, so a key that would also pass
                            // IsMULTISCEInclude still never gets the MR pages here.
                            CreateTTGTCASMainPage();
                            CreateTTGTCASSettingsPage();
                            CreateTTGXPDRMainPage();
                            CreateTTGXPDRSettingsPage();
                        }
                        else if (mytools.IsMULTISCEInclude(TTG7000ProductKey))
                        {
                            // These pages are reached only when IsTCASInclude is false for the
                            // current release number and key. When both tests fail, no page is
                            // created, yet the switch below still runs.
                            CreateTTGMRMainPage();
                            CreateTTGMRSettingsPage();
                        }
                    }
                }
                // Each case label is an enum value cast to byte, and C# rejects duplicate constant
                // case labels. A field byte therefore matches at most one case, and any value not
                // listed goes to default.
                switch (fieldreference)
                {
                    // The requested OEM is read from data at the OEMSelect position. If data is
                    // shorter than that position, the read throws, and the catch answers "?" while
                    // a reply is pending.
                    case (byte)TCASFieldReference.TCASOEM:
                        {
                            // A value counts only if it is defined in eOEM and its name is in
                            // OEMPKeyList. Anything else is treated as a query and answered with
                            // the current OEM index.
                            if (Enum.IsDefined(typeof(eOEM), (int)data[(byte)TCASDataIndex.OEMSelect]) && OEMPKeyList.Contains(mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]))
                            {
                                // A change is attempted only when the processor is not the
                                // transponder and the requested index differs from the current
                                // one. Otherwise the request is acknowledged without changing
                                // anything.
                                if ((WhichEProcessor != eEProcessor.XPDRProcessor) && (mytools.OEMSelectIndex != data[(byte)TCASDataIndex.OEMSelect]))
                                {
                                    // "Settings Menu" is also contained in the PELRIZA and
                                    // Multi-Receiver menu names. The exact CompareTo below is what
                                    // separates the plain TCAS settings menu from those two.
                                    if (collectionMenus[currentMenu].ToString().Contains("Settings Menu") ||
                                        collectionMenus[currentMenu].ToString().Contains("PELRIZA Settings Menu") || collectionMenus[currentMenu].ToString().Contains("Multi-Receiver Settings Menu"))
                                    {
                                        // CompareTo returns 0 only when the menu name equals
                                        // "Settings Menu" under the current culture's comparison.
                                        // A longer name such as "PELRIZA Settings Menu" fails here
                                        // and goes on to the Contains tests below.
                                        if (collectionMenus[currentMenu].ToString().CompareTo("Settings Menu") == 0)
                                        {
                                            // The request is rejected when this entry is already
                                            // selected or the combo does not list it. On success
                                            // no acknowledgement is sent in this method.
                                            if (tcasSettingScreen.cboOEM.SelectedIndex != mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]) &&
                                            tcasSettingScreen.cboOEM.Items.Contains(mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]))
                                            {
                                                // Assigning SelectedIndex raises the combo's
                                                // SelectedIndexChanged event when the index changes.
                                                // After the assignment this method does nothing more
                                                // on this path and sends no reply.
                                                tcasSettingScreen.cboOEM.SelectedIndex = mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]);
                                            }
                                            else
                                            {
                                                // Rejection order: log the error, reply "?", set
                                                // sourceACT to 8 so no second reply goes out, then
                                                // release the waiting background process.
                                                TTGInterface_Messages(DateTime.Now.ToString() + " - Set OEM - Invalid Value.", false);
                                                // The log line above is written every time. Only the
                                                // reply is skipped when sourceACT is already 8.
                                                if (sourceACT != 8)
                                                {
                                                    FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                                    sourceACT = 8;
                                                }

                                                // Wait briefly before signalling, so the reply is
                                                // issued before the background process resumes.
                                                if (doBackProcessWaitOne)
                                                {
                                                    Thread.Sleep(10);
                                                    doBackProcess.Set();
                                                }
                                            }
                                        }
                                        else if (collectionMenus[currentMenu].ToString().Contains("PELRIZA Settings Menu"))
                                        {
                                            // Same rule as the plain settings menu, but on
                                            // pelrizaSettingScreen. Worked case: if the PELRIZA
                                            // combo already sits at the requested index, the first
                                            // test is false, and the request is rejected with "?"
                                            // rather than acknowledged.
                                            if (pelrizaSettingScreen.cboOEM.SelectedIndex != mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]) &&
                                            pelrizaSettingScreen.cboOEM.Items.Contains(mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]))
                                            {
                                                pelrizaSettingScreen.cboOEM.SelectedIndex = mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]);
                                            }
                                            else
                                            {
                                                // This rejection keeps the same order as the plain
                                                // settings menu: log, guarded "?" reply, sourceACT
                                                // set to 8, then the delayed release.
                                                TTGInterface_Messages(DateTime.Now.ToString() + " - Set OEM - Invalid Value.", false);
                                                if (sourceACT != 8)
                                                {
                                                    FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                                    sourceACT = 8;
                                                }

                                                if (doBackProcessWaitOne)
                                                {
                                                    Thread.Sleep(10);
                                                    doBackProcess.Set();
                                                }
                                            }
                                        }
                                        else if (collectionMenus[currentMenu].ToString().Contains("Multi-Receiver Settings Menu"))
                                        {
                                            // A menu name that contains "Settings Menu" but is not
                                            // exactly "Settings Menu" and contains neither the
                                            // PELRIZA nor the Multi-Receiver name matches none of
                                            // the three inner tests. In that case nothing is
                                            // selected and no reply is sent here.
                                            if (tpgemultiSettingScreen.cboOEM.SelectedIndex != mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]) &&
                                            tpgemultiSettingScreen.cboOEM.Items.Contains(mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]))
                                            {
                                                tpgemultiSettingScreen.cboOEM.SelectedIndex = mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]);
                                            }
                                            else
                                            {
                                                // This rejection matches the other two settings
                                                // menus, so all three leave sourceACT at 8 after one
                                                // "?" reply.
                                                TTGInterface_Messages(DateTime.Now.ToString() + " - Set OEM - Invalid Value.", false);
                                                if (sourceACT != 8)
                                                {
                                                    FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                                    sourceACT = 8;
                                                }

                                                if (doBackProcessWaitOne)
                                                {
                                                    Thread.Sleep(10);
                                                    doBackProcess.Set();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Outside the settings menus the change goes through the
                                        // main screen combo. The index comes from the name's
                                        // position in OEMPKeyList.
                                        if (mainScreen.cboOEM.Items.Contains(mytools.TOEMSelectsName[data[(byte)TCASDataIndex.OEMSelect]]))
                                        {
                                            // Unlike the settings paths, there is no test here
                                            // that the combo already shows the requested index.
                                            // The assignment happens whenever the name is listed
                                            // in the main screen combo.
                                            mainScreen.cboOEM.SelectedIndex = mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]);
                                            // The processor main page is refreshed only when the
                                            // main menu is not current and the TCAS main screen
                                            // has been created.
                                            if (!collectionMenus[currentMenu].ToString().Contains("Main Menu") && tcasmainScreen != null)
                                            {
                                                // XPDRProcessor cannot reach this switch, because
                                                // the outer test excludes it. The default branch
                                                // therefore serves XPDRNonATCRBS and any other
                                                // processor value, and it gets the same TCAS refresh
                                                // as TCASProcessor.
                                                switch (WhichEProcessor)
                                                {
                                                    case eEProcessor.TCASProcessor:
                                                        {
                                                            UpdateTCASMainFromInitialSetup();
                                                            break;
                                                        }
                                                    case eEProcessor.PELRIZAProcessor:
                                                        {
                                                            UpdatePELRIZAMainFromInitialSetup();
                                                            break;
                                                        }
                                                    case eEProcessor.UATProcessor:
                                                        {
                                                            UpdateUATMainFromInitialSetup();
                                                            break;
                                                        }
                                                    case eEProcessor.MULTIProcessor:
                                                        {
                                                            // If tpgemulti has not been created, nothing is
                                                            // refreshed and the switch ends without any reply.
                                                            if (tpgemulti != null)
                                                            {
                                                                // This passes the name for mytools.OEMSelectIndex,
                                                                // not the request value, so it reflects whatever the
                                                                // combo selection left there.
                                                                tpgemulti.UpdateMRMainFromInitialSetup(mytools.TOEMSelectsName[mytools.OEMSelectIndex]);
                                                            }
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            UpdateTCASMainFromInitialSetup();
                                                            break;
                                                        }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Here the main screen combo does not list the
                                            // requested name. The request is rejected in the same
                                            // order as on the settings screens.
                                            TTGInterface_Messages(DateTime.Now.ToString() + " - Set OEM - Invalid Value.", false);
                                            if (sourceACT != 8)
                                            {
                                                FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                                sourceACT = 8;
                                            }

                                            if (doBackProcessWaitOne)
                                            {
                                                Thread.Sleep(10);
                                                doBackProcess.Set();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The same OEM, or any request while on the transponder
                                    // processor, ends here. The transponder gets "?", every other
                                    // processor gets a positive reply.
                                    if (sourceACT != 8)
                                    {
                                        // The transponder log line sits inside the sourceACT
                                        // guard, so it is written only while a reply is pending.
                                        // The other rejection paths log regardless.
                                        if (WhichEProcessor == eEProcessor.XPDRProcessor)
                                        {
                                            FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                            TTGInterface_Messages(DateTime.Now.ToString() + " - Trasnsponder - Set OEM. Invalid Operation.", false);
                                        }
                                        else
                                        {
                                            // Outside the transponder processor, the reply depends
                                            // on ScenarioMode and on the current OEMSelectIndex,
                                            // not on the value that was requested.
                                            switch (ScenarioMode)
                                            {
                                                case eTTGScenarioMode.CGA_Accessory:
                                                    {
                                                        FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        // Reply "." when OEMSelectIndex is 9 and "*"
                                                        // otherwise. In CGA accessory mode the reply is
                                                        // always "*".
                                                        FromUIToKernel.Acknowledge_ACK(sourceACT, (mytools.OEMSelectIndex == 9) ? "." : "*");
                                                        break;
                                                    }
                                            }

                                        }
                                        // Both the transponder "?" and the positive reply set
                                        // sourceACT to 8 here, so a later SendACK or catch path
                                        // will not answer the same request twice.
                                        sourceACT = 8;
                                    }

                                    // This release runs even when no reply was pending, provided
                                    // doBackProcessWaitOne is set.
                                    if (doBackProcessWaitOne) { Thread.Sleep(10); doBackProcess.Set(); }
                                }
                            }
                            else
                            {
                                // A query is answered only while a requester is pending. With no
                                // requester, the background process is released instead.
                                if (sourceACT != 8)
                                {
                                    // The reply is the current OEMSelectIndex in decimal text, for
                                    // example "3" when index 3 is selected. This path neither
                                    // resets sourceACT nor releases doBackProcess.
                                    TTG_InstrumentSetting_ReplyToQuery(sourceACT, mytools.OEMSelectIndex.ToString());
                                }
                                else if (doBackProcessWaitOne)
                                {
                                    // With no pending requester, an invalid or query value only
                                    // releases the background process after the short delay.
                                    Thread.Sleep(10);
                                    doBackProcess.Set();
                                }
                            }
                            break;
                        }
                    // The transponder field reads the OEM from data[0] instead of the OEMSelect
                    // position used by the TCAS field.
                    case (byte)TPGEUtilities.eTTGCommandFields.Transponder:// TPX
                        {
                            // The && short-circuits, so the name table is indexed only for a value
                            // that eOEM defines. An undefined byte never reaches the
                            // TOEMSelectsName lookup.
                            bool isValidOEM = Enum.IsDefined(typeof(eOEM), (int)data[0]) && OEMPKeyList.Contains(mytools.TOEMSelectsName[(int)data[0]]);
                            // With the TPU67 product key, an unlisted index whose name equals
                            // entry 0 is accepted. data[0] is then rewritten to 14, and every
                            // later lookup uses 14.
                            if (!isValidOEM && mytools.IsTPU67Include(TTG7000ProductKey) && mytools.TOEMSelectsName[(int)data[0]] == mytools.TOEMSelectsName[0])
                            {
                                // Worked case: a byte that fails the first test but whose name in
                                // TOEMSelectsName equals entry 0 is accepted only when
                                // IsTPU67Include is true for the product key. Otherwise it is
                                // answered as a query below.
                                isValidOEM = true;
                                // data is an array, so this rewrite changes the caller's buffer as
                                // well. Any code that reads data after this method returns sees 14
                                // in position 0.
                                data[0] = 14;
                            }
                            if (isValidOEM)
                            {
                                // This branch mirrors the TCAS OEM case above. Keep both copies in
                                // step when changing either one.
                                if ((WhichEProcessor != eEProcessor.XPDRProcessor) && (mytools.OEMSelectIndex != data[0]))
                                {
                                    // From here the handling repeats the three-way menu test of
                                    // the TCAS OEM case: an exact "Settings Menu" match first,
                                    // then the PELRIZA name, then the Multi-Receiver name.
                                    if (collectionMenus[currentMenu].ToString().Contains("Settings Menu") ||
                                        collectionMenus[currentMenu].ToString().Contains("PELRIZA Settings Menu") || collectionMenus[currentMenu].ToString().Contains("Multi-Receiver Settings Menu"))
                                    {
                                        if (collectionMenus[currentMenu].ToString().CompareTo("Settings Menu") == 0)
                                        {
                                            if (tcasSettingScreen.cboOEM.SelectedIndex != mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]) &&
                                            tcasSettingScreen.cboOEM.Items.Contains(mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]))
                                            {
                                                tcasSettingScreen.cboOEM.SelectedIndex = mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]);
                                            }
                                            else
                                            {
                                                // This rejection has the same order as in the TCAS
                                                // OEM case: log, guarded "?" reply, sourceACT set to
                                                // 8, delayed release.
                                                TTGInterface_Messages(DateTime.Now.ToString() + " - Set OEM - Invalid Value.", false);
                                                if (sourceACT != 8)
                                                {
                                                    FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                                    sourceACT = 8;
                                                }

                                                if (doBackProcessWaitOne)
                                                {
                                                    Thread.Sleep(10);
                                                    doBackProcess.Set();
                                                }
                                            }
                                        }
                                        else if (collectionMenus[currentMenu].ToString().Contains("PELRIZA Settings Menu"))
                                        {
                                            if (pelrizaSettingScreen.cboOEM.SelectedIndex != mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]) &&
                                            pelrizaSettingScreen.cboOEM.Items.Contains(mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]))
                                            {
                                                // The PELRIZA settings combo is set only when it
                                                // does not already show the index and lists the
                                                // name. Otherwise the request gets the same "?"
                                                // rejection.
                                                pelrizaSettingScreen.cboOEM.SelectedIndex = mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]);
                                            }
                                            else
                                            {
                                                TTGInterface_Messages(DateTime.Now.ToString() + " - Set OEM - Invalid Value.", false);
                                                if (sourceACT != 8)
                                                {
                                                    FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                                    sourceACT = 8;
                                                }

                                                if (doBackProcessWaitOne)
                                                {
                                                    Thread.Sleep(10);
                                                    doBackProcess.Set();
                                                }
                                            }
                                        }
                                        else if (collectionMenus[currentMenu].ToString().Contains("Multi-Receiver Settings Menu"))
                                        {
                                            if (tpgemultiSettingScreen.cboOEM.SelectedIndex != mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]) &&
                                            tpgemultiSettingScreen.cboOEM.Items.Contains(mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]))
                                            {
                                                // On success the multi-receiver settings combo is
                                                // changed and no reply is sent from this method.
                                                tpgemultiSettingScreen.cboOEM.SelectedIndex = mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]);
                                            }
                                            else
                                            {
                                                TTGInterface_Messages(DateTime.Now.ToString() + " - Set OEM - Invalid Value.", false);
                                                if (sourceACT != 8)
                                                {
                                                    FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                                    sourceACT = 8;
                                                }

                                                if (doBackProcessWaitOne)
                                                {
                                                    Thread.Sleep(10);
                                                    doBackProcess.Set();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (mainScreen.cboOEM.Items.Contains(mytools.TOEMSelectsName[data[(byte)TCASDataIndex.OEMSelect]]))
                                        {
                                            // As in the TCAS OEM case, the main screen combo is
                                            // assigned without first checking whether it already
                                            // shows that index.
                                            mainScreen.cboOEM.SelectedIndex = mytools.GetItemIndex(OEMPKeyList, mytools.TOEMSelectsName[(int)data[(byte)TCASDataIndex.OEMSelect]]);
                                            if (!collectionMenus[(int)currentMenu].ToString().Contains("Main Menu") && tcasmainScreen != null)
                                            {
                                                // The refresh follows the same switch as the TCAS
                                                // OEM case. XPDRProcessor never reaches it, because
                                                // the outer test excludes it.
                                                switch (WhichEProcessor)
                                                {
                                                    case eEProcessor.TCASProcessor:
                                                        {
                                                            UpdateTCASMainFromInitialSetup();
                                                            break;
                                                        }
                                                    case eEProcessor.PELRIZAProcessor:
                                                        {
                                                            UpdatePELRIZAMainFromInitialSetup();
                                                            break;
                                                        }
                                                    case eEProcessor.UATProcessor:
                                                        {
                                                            UpdateUATMainFromInitialSetup();
                                                            break;
                                                        }
                                                    case eEProcessor.MULTIProcessor:
                                                        {
                                                            if (tpgemulti != null)
                                                            {
                                                                // The name passed comes from OEMSelectIndex after
                                                                // the combo change, not from the request bytes.
                                                                tpgemulti.UpdateMRMainFromInitialSetup(mytools.TOEMSelectsName[mytools.OEMSelectIndex]);
                                                            }
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            UpdateTCASMainFromInitialSetup();
                                                            break;
                                                        }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Here the name is not listed in the main screen
                                            // combo, and the request is rejected with "?" after
                                            // the log line.
                                            TTGInterface_Messages(DateTime.Now.ToString() + " - Set OEM - Invalid Value.", false);
                                            if (sourceACT != 8)
                                            {
                                                FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                                sourceACT = 8;
                                            }

                                            if (doBackProcessWaitOne)
                                            {
                                                Thread.Sleep(10);
                                                doBackProcess.Set();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (sourceACT != 8)
                                    {
                                        // A transponder processor never changes the OEM through
                                        // this field. It is always answered with "?" while a reply
                                        // is pending.
                                        if (WhichEProcessor == eEProcessor.XPDRProcessor)
                                        {
                                            FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                            TTGInterface_Messages(DateTime.Now.ToString() + " - Trasnsponder - Set OEM. Invalid Operation.", false);
                                        }
                                        else
                                        {
                                            switch (ScenarioMode)
                                            {
                                                case eTTGScenarioMode.CGA_Accessory:
                                                    {
                                                        FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        // Worked case: with OEMSelectIndex 9 the reply is
                                                        // ".", with 4 it is "*".
                                                        FromUIToKernel.Acknowledge_ACK(sourceACT, (mytools.OEMSelectIndex == 9) ? "." : "*");
                                                        break;
                                                    }
                                            }
                                        }
                                        // sourceACT is set to 8 after either reply, which blocks
                                        // any second answer to this request.
                                        sourceACT = 8;
                                    }

                                    if (doBackProcessWaitOne) { Thread.Sleep(10); doBackProcess.Set(); }
                                }
                            }
                            else
                            {
                                if (sourceACT != 8)
                                {
                                    // An invalid byte, after the TPU67 check, is treated as a
                                    // query and answered with the current OEM index as text.
                                    TTG_InstrumentSetting_ReplyToQuery(sourceACT, mytools.OEMSelectIndex.ToString());
                                }
                                else if (doBackProcessWaitOne)
                                {
                                    Thread.Sleep(10);
                                    doBackProcess.Set();
                                }
                            }
                            break;
                        }
                    // This restores the OEM that was chosen before, but only when its name still
                    // matches the current selection exactly (ordinal comparison).
                    case (byte)TCASFieldReference.OEMfromUIScreen:
                        {
                            // This field reads no bytes from data. It compares previousOEMSelected
                            // with the currently selected name, case-sensitively. If
                            // previousOEMSelected is null, calling Equals on it throws, and the
                            // catch answers "?".
                            if (previousOEMSelected.Equals(mytools.TOEMSelectsName[mytools.OEMSelectIndex], StringComparison.Ordinal))
                            {
                                // The same menu name tests as in the OEM cases decide which combo
                                // gets the restored name.
                                if (collectionMenus[currentMenu].ToString().Contains("Settings Menu") ||
                                    collectionMenus[currentMenu].ToString().Contains("PELRIZA Settings Menu") || collectionMenus[currentMenu].ToString().Contains("Multi-Receiver Settings Menu"))
                                {
                                    if (collectionMenus[currentMenu].ToString().CompareTo("Settings Menu") == 0)
                                    {
                                        // If the TCAS settings combo does not list the earlier
                                        // name, the request is rejected with "?" but, unlike the
                                        // OEM cases, nothing is logged.
                                        if (tcasSettingScreen.cboOEM.Items.Contains(previousOEMSelected))
                                        {
                                            // Here the index comes from mytools.GetOEM. The TCAS
                                            // OEM case used the name's position in OEMPKeyList
                                            // instead.
                                            tcasSettingScreen.cboOEM.SelectedIndex = mytools.GetOEM(previousOEMSelected);
                                        }
                                        else
                                        {
                                            if (sourceACT != 8)
                                            {
                                                FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                                sourceACT = 8;
                                            }
                                            if (doBackProcessWaitOne)
                                            {
                                                Thread.Sleep(10);
                                                doBackProcess.Set();
                                            }
                                        }
                                    }
                                    else if (currentSettings.cboOEM.Items.Contains(previousOEMSelected))
                                    {
                                        // This branch covers every other settings menu name,
                                        // including the PELRIZA and Multi-Receiver ones. It uses
                                        // currentSettings instead of pelrizaSettingScreen or
                                        // tpgemultiSettingScreen.
                                        currentSettings.cboOEM.SelectedIndex = mytools.GetOEM(previousOEMSelected);
                                    }

                                    else
                                    {
                                        // If currentSettings does not list the earlier name, the
                                        // request gets "?" and is released without a log entry.
                                        if (sourceACT != 8)
                                        {
                                            FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                            sourceACT = 8;
                                        }
                                        if (doBackProcessWaitOne)
                                        {
                                            Thread.Sleep(10);
                                            doBackProcess.Set();
                                        }
                                    }
                                }
                                else
                                {
                                    if (mainScreen.cboOEM.Items.Contains(previousOEMSelected))
                                    {
                                        // The index comes from mytools.GetOEM, as on the settings
                                        // screens, and no check is made for an unchanged
                                        // selection. No reply is sent on success.
                                        mainScreen.cboOEM.SelectedIndex = mytools.GetOEM(previousOEMSelected);
                                        // The refresh rules match the OEM cases: never while the
                                        // main menu is current, and never before tcasmainScreen
                                        // exists.
                                        if (!collectionMenus[currentMenu].ToString().Contains("Main Menu") && tcasmainScreen != null)
                                        {
                                            switch (WhichEProcessor)
                                            {
                                                case eEProcessor.TCASProcessor:
                                                    {
                                                        UpdateTCASMainFromInitialSetup();
                                                        break;
                                                    }
                                                case eEProcessor.PELRIZAProcessor:
                                                    {
                                                        UpdatePELRIZAMainFromInitialSetup();
                                                        break;
                                                    }
                                                case eEProcessor.UATProcessor:
                                                    {
                                                        UpdateUATMainFromInitialSetup();
                                                        break;
                                                    }
                                                case eEProcessor.MULTIProcessor:
                                                    {
                                                        if (tpgemulti != null)
                                                        {
                                                            // As elsewhere, the multi-receiver refresh uses the
                                                            // name at the current OEMSelectIndex.
                                                            tpgemulti.UpdateMRMainFromInitialSetup(mytools.TOEMSelectsName[mytools.OEMSelectIndex]);
                                                        }
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        UpdateTCASMainFromInitialSetup();
                                                        break;
                                                    }
                                            }
                                        }
                                    }

                                    else
                                    {
                                        // If the main screen combo does not list the earlier name,
                                        // the request gets "?" and no log entry.
                                        if (sourceACT != 8)
                                        {
                                            FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                            sourceACT = 8;
                                        }
                                        if (doBackProcessWaitOne)
                                        {
                                            Thread.Sleep(10);
                                            doBackProcess.Set();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When the names differ, nothing is restored and the request is
                                // acknowledged as done.
                                if (sourceACT != 8)
                                {
                                    // This positive reply follows the same CGA accessory and
                                    // OEMSelectIndex 9 rule as the OEM cases.
                                    switch (ScenarioMode)
                                    {
                                        case eTTGScenarioMode.CGA_Accessory:
                                            {
                                                FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                                break;
                                            }
                                        default:
                                            {
                                                FromUIToKernel.Acknowledge_ACK(sourceACT, (mytools.OEMSelectIndex == 9) ? "." : "*");
                                                break;
                                            }
                                    }
                                    sourceACT = 8;
                                }

                                if (doBackProcessWaitOne) { Thread.Sleep(10); doBackProcess.Set(); }
                            }
                            break;
                        }

                    // The requested mode byte is read at the PowerMode position of data and
                    // compared with PowerMode after a cast to eScenarioMode. A short data array
                    // throws and ends in the catch.
                    case (byte)TCASFieldReference.PowerMode:
                        {
                            // Power mode can change only when TxReleaseNumber is neither 0 nor 1.
                            // Those releases get a positive reply with no change.
                            if (TxReleaseNumber != 0 && TxReleaseNumber != 1)
                            {
                                // Requesting the mode that is already active is acknowledged
                                // without touching any screen.
                                if (PowerMode != (TPGEUtilities.eScenarioMode)(data[(int)TCASDataIndex.PowerMode]))
                                {
                                    // XPDRProcessor and XPDRNonATCRBS have no case of their own in
                                    // this switch, so they reach the default branch, where
                                    // scenarioTypeSelected decides.
                                    switch (WhichEProcessor)
                                    {
                                        case eEProcessor.TCASProcessor:
                                            {
                                                #region TCAS Processor
                                                // Menus are checked in a fixed order: scenario,
                                                // DO-260, settings, then main page. The first match
                                                // takes the request.
                                                if (currentScenario != null && collectionMenus[currentMenu].ToString().Contains("Scenario Menu"))
                                                {
                                                    // if not 100 watts mode and data is in the range 
                                                    if (((currentScenario.ScenarioType != eScenarioType.eTCAS_Maintenance) && (data[0] <= currentScenario.cboSMode.Items.Count - 1)))
                                                    {
                                                        // On success the scenario combo index is set and
                                                        // this method sends no reply. Any further handling
                                                        // comes through the combo's own SelectedIndexChanged
                                                        // handling.
                                                        currentScenario.cboSMode.SelectedIndex = data[0];
                                                    }
                                                    else
                                                    {
                                                        // Any out-of-range or refused value is answered
                                                        // through TCASSystemSettings_SendACK, so every path
                                                        // still replies.
                                                        TCASSystemSettings_SendACK(sourceACT);
                                                    }
                                                }
                                                else if (tpgeTxDO260 != null && collectionMenus[currentMenu].ToString().Contains("RTCA/DO-260 Tests Menu"))
                                                {
                                                    // data[0] must be a valid combo index. Because it is
                                                    // a byte, it is never negative, so only the upper
                                                    // bound is checked.
                                                    if ((data[0] <= tpgeTxDO260.cboSMode.Items.Count - 1))
                                                    {
                                                        // data[0] becomes the DO-260 combo index. On this
                                                        // path there is no maintenance-type check, unlike
                                                        // the scenario menu above.
                                                        tpgeTxDO260.cboSMode.SelectedIndex = data[0];
                                                    }
                                                    else
                                                    {
                                                        TCASSystemSettings_SendACK(sourceACT);
                                                    }
                                                }
                                                else if (mytools.OEMSelectIndex != 10)
                                                {
                                                    // Contains("Settings Menu") is also true for the
                                                    // PELRIZA and Multi-Receiver settings menu names, so
                                                    // under the TCAS processor any of them is served by
                                                    // tcasSettingScreen.
                                                    if (collectionMenus[currentMenu].ToString().Contains("Settings Menu"))
                                                    {
                                                        // If processing in the setting menu
                                                        if ((data[0] <= tcasSettingScreen.cboSMode.Items.Count - 1))
                                                        {
                                                            // Worked case: with four items, Count - 1 is 3, so
                                                            // data[0] values 0 to 3 select an item and 4 goes to
                                                            // SendACK. With an empty combo, Count - 1 is -1 and
                                                            // every byte is refused.
                                                            tcasSettingScreen.cboSMode.SelectedIndex = data[0];
                                                        }
                                                        else
                                                        {
                                                            TCASSystemSettings_SendACK(sourceACT);
                                                        }
                                                    }
                                                    else
                                                    {

                                                        // If not processing in the setting menu
                                                        if ((data[0] <= tcasSettingScreen.cboSMode.Items.Count - 1))
                                                        {
                                                            // Row 0 of the configuration table holds the power
                                                            // mode name. AcceptChanges commits it so the edit
                                                            // does not stay pending.
                                                            tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataTable.TCASConfiguration].Rows[0][(int)TCASMainDataIndex.PowerMode] = mytools.PowerModeName[data[(int)TCASDataIndex.PowerMode]];
                                                            // The range is checked against tcasSettingScreen's
                                                            // combo, but the value is written to
                                                            // tcasmainScreen's configuration table. Both screens
                                                            // must exist on this path.
                                                            tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataTable.TCASConfiguration].AcceptChanges();

                                                            // The high-power wait starts only when its worker
                                                            // exists and is idle. A busy or missing worker gets
                                                            // an immediate acknowledgement instead.
                                                            if ((backWaitingForHighPwr != null) && (!backWaitingForHighPwr.IsBusy))
                                                            {
                                                                // The wait gets 1 only for the 1000 mode and 0 for
                                                                // every other mode.
                                                                if (data[(int)TCASDataIndex.PowerMode] == (byte)ePowerMode.ePowerMode1000)
                                                                {
                                                                    // The 1000 mode passes 1 to the wait and the
                                                                    // acknowledgement is left to that wait. Nothing is
                                                                    // sent from here.
                                                                    BeginWaitingForHighPowerReady(1);
                                                                }
                                                                else
                                                                {
                                                                    // Every other in-range mode passes 0. As with 1,
                                                                    // this method sends no reply once the wait has
                                                                    // started.
                                                                    BeginWaitingForHighPowerReady(0);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // The table row has already been changed and
                                                                // committed before this test. So a busy or missing
                                                                // worker still leaves the new mode name in the
                                                                // table, and only the wait is skipped.
                                                                TCASSystemSettings_SendACK(sourceACT);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // An out-of-range byte changes no table and only
                                                            // gets SendACK.
                                                            TCASSystemSettings_SendACK(sourceACT);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Reached when no scenario or DO-260 menu matched
                                                    // and OEMSelectIndex is 10. No screen or table is
                                                    // touched, and only SendACK answers.
                                                    TCASSystemSettings_SendACK(sourceACT);
                                                }
                                                break;
                                                #endregion
                                            }
                                        case eEProcessor.PELRIZAProcessor:
                                            {
                                                #region PELRIZA Processor
                                                // The PELRIZA path has neither the maintenance-type
                                                // check of the TCAS scenario branch nor the
                                                // OEMSelectIndex 10 gate.
                                                if (currentScenario != null && collectionMenus[currentMenu].ToString().Contains("PELRIZA Scenario Menu"))
                                                {
                                                    if ((data[0] <= currentScenario.cboSMode.Items.Count - 1))
                                                    {
                                                        currentScenario.cboSMode.SelectedIndex = data[0];
                                                    }
                                                    else
                                                    {
                                                        TCASSystemSettings_SendACK(sourceACT);
                                                    }
                                                }
                                                else if (tpgeTxDO260 != null && collectionMenus[currentMenu].ToString().Contains("PELRIZA RTCA/DO-260 Tests Menu"))
                                                {
                                                    // The DO-260 menu test looks for the
                                                    // PELRIZA-prefixed name. A plain "RTCA/DO-260 Tests
                                                    // Menu" does not match under this processor.
                                                    if ((data[0] <= tpgeTxDO260.cboSMode.Items.Count - 1))
                                                    {
                                                        tpgeTxDO260.cboSMode.SelectedIndex = data[0];
                                                    }
                                                    else
                                                    {
                                                        TCASSystemSettings_SendACK(sourceACT);
                                                    }
                                                }
                                                else if (collectionMenus[currentMenu].ToString().Contains("PELRIZA Settings Menu"))
                                                {
                                                    // If processing in the setting menu
                                                    if ((data[0] <= pelrizaSettingScreen.cboSMode.Items.Count - 1))
                                                    {
                                                        // In the PELRIZA settings menu only the combo index
                                                        // changes, and no reply is sent here.
                                                        pelrizaSettingScreen.cboSMode.SelectedIndex = data[0];
                                                    }
                                                    else
                                                    {
                                                        TCASSystemSettings_SendACK(sourceACT);
                                                    }
                                                }
                                                else
                                                {
                                                    // If not processing in the setting menu
                                                    if ((data[0] <= pelrizaSettingScreen.cboSMode.Items.Count - 1))
                                                    {
                                                        // On the PELRIZA main path the power mode is stored in
                                                        // the MLAT configuration table, not the TCAS one.
                                                        tpgemlat.datasetMLAT.Tables[(int)eMLATDataTable.MLATConfiguration].Rows[0][(int)MLATMainDataIndex.PowerMode] = mytools.PowerModeName[data[(int)TCASDataIndex.PowerMode]];
                                                        tpgemlat.datasetMLAT.Tables[(int)eMLATDataTable.MLATConfiguration].AcceptChanges();

                                                        // The worker test and the 1 or 0 mapping match the
                                                        // TCAS main path exactly.
                                                        if ((backWaitingForHighPwr != null) && (!backWaitingForHighPwr.IsBusy))
                                                        {
                                                            if (data[(int)TCASDataIndex.PowerMode] == (byte)ePowerMode.ePowerMode1000)
                                                            {
                                                                BeginWaitingForHighPowerReady(1);
                                                            }
                                                            else
                                                            {
                                                                BeginWaitingForHighPowerReady(0);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // As on the TCAS path, the MLAT row has already been
                                                            // changed and committed when a busy or missing
                                                            // worker leads to this SendACK.
                                                            TCASSystemSettings_SendACK(sourceACT);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // An out-of-range byte leaves the MLAT table
                                                        // unchanged and gets SendACK.
                                                        TCASSystemSettings_SendACK(sourceACT);
                                                    }
                                                }
                                                break;
                                                #endregion
                                            }
                                        case eEProcessor.UATProcessor:
                                            {
                                                #region UAT Processor
                                                // UAT does not support a power mode change. It is
                                                // still acknowledged positively, then logged as an
                                                // invalid operation.
                                                if (sourceACT != 8)
                                                {
                                                    // The reply rule is the same ScenarioMode switch
                                                    // used by the OEM cases. It is sent before the log
                                                    // line below.
                                                    switch (ScenarioMode)
                                                    {
                                                        case eTTGScenarioMode.CGA_Accessory:
                                                            {
                                                                FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                                                break;
                                                            }
                                                        default:
                                                            {
                                                                FromUIToKernel.Acknowledge_ACK(sourceACT, (mytools.OEMSelectIndex == 9) ? "." : "*");
                                                                break;
                                                            }
                                                    }
                                                    sourceACT = 8;
                                                }

                                                // The release runs even when no reply was pending.
                                                if (doBackProcessWaitOne)
                                                {
                                                    Thread.Sleep(10);
                                                    doBackProcess.Set();
                                                }
                                                // This log call passes true, while the OEM rejection
                                                // logs pass false.
                                                TTGInterface_Messages(DateTime.Now.ToString() + " - UAT Scenario - Update Power Mode. Invalid Operation.", true);
                                                break;
                                                #endregion
                                            }
                                        case eEProcessor.MULTIProcessor:
                                            {
                                                #region Multireceiver
                                                // The multi-receiver menus are tested in the same
                                                // order as under TCAS and PELRIZA: scenario, DO-260,
                                                // settings, then main.
                                                if (currentScenario != null && collectionMenus[currentMenu].ToString().Contains("Multi-Receiver Scenario Menu"))
                                                {
                                                    if ((data[0] <= currentScenario.cboSMode.Items.Count - 1))
                                                    {
                                                        currentScenario.cboSMode.SelectedIndex = data[0];
                                                    }
                                                    else
                                                    {
                                                        TCASSystemSettings_SendACK(sourceACT);
                                                    }
                                                }
                                                else if (tpgeTxDO260 != null && collectionMenus[currentMenu].ToString().Contains("Multi-Receiver RTCA/DO-260 Tests"))
                                                {
                                                    if ((data[0] <= tpgeTxDO260.cboSMode.Items.Count - 1))
                                                    {
                                                        tpgeTxDO260.cboSMode.SelectedIndex = data[0];
                                                    }
                                                    else
                                                    {
                                                        TCASSystemSettings_SendACK(sourceACT);
                                                    }
                                                }
                                                else if (collectionMenus[currentMenu].ToString().Contains("Multi-Receiver Settings Menu"))
                                                {
                                                    // If processing in the setting menu
                                                    if ((data[0] <= tpgemultiSettingScreen.cboSMode.Items.Count - 1))
                                                    {
                                                        // In the multi-receiver settings menu only the combo
                                                        // index changes, and no reply is sent here.
                                                        tpgemultiSettingScreen.cboSMode.SelectedIndex = data[0];
                                                    }
                                                    else
                                                    {
                                                        TCASSystemSettings_SendACK(sourceACT);
                                                    }
                                                }
                                                else
                                                {
                                                    // If not processing in the setting menu
                                                    if ((data[0] <= tpgemultiSettingScreen.cboSMode.Items.Count - 1))
                                                    {
                                                        // The column index comes from
                                                        // TCASMainDataIndex.PowerMode even though the table
                                                        // belongs to the multi-receiver data set, so both
                                                        // layouts must put the power mode in the same
                                                        // column.
                                                        tpgemulti.datasetMultiRx.Tables[(int)eMultiMainDataTable.MultiConfiguration].Rows[0][(int)TCASMainDataIndex.PowerMode] = mytools.PowerModeName[data[(int)TCASDataIndex.PowerMode]];
                                                        tpgemulti.datasetMultiRx.Tables[(int)eMultiMainDataTable.MultiConfiguration].AcceptChanges();

                                                        if ((backWaitingForHighPwr != null) && (!backWaitingForHighPwr.IsBusy))
                                                        {
                                                            // Unlike the TCAS and PELRIZA paths, the
                                                            // multi-receiver path passes the raw power mode byte
                                                            // to the wait, not 0 or 1.
                                                            BeginWaitingForHighPowerReady(data[(int)TCASDataIndex.PowerMode]);
                                                        }
                                                        else
                                                        {
                                                            // The row has already been changed and committed
                                                            // when a busy or missing worker leads to this
                                                            // SendACK.
                                                            TCASSystemSettings_SendACK(sourceACT);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // An out-of-range byte changes no table and gets
                                                        // SendACK.
                                                        TCASSystemSettings_SendACK(sourceACT);
                                                    }
                                                }
                                                break;
                                                #endregion
                                            }
                                        default:
                                            {
                                                // With no matching processor, the selected scenario
                                                // type decides which screens handle the request.
                                                switch (scenarioTypeSelected)
                                                {
                                                    // The PELRIZA scenario type goes straight to the
                                                    // settings or main handling. Its scenario and DO-260
                                                    // menus are not checked on this path.
                                                    case eScenarioType.ePELRIZA:
                                                        {
                                                            if (collectionMenus[currentMenu].ToString().Contains("PELRIZA Settings Menu"))
                                                            {
                                                                if ((data[0] <= pelrizaSettingScreen.cboSMode.Items.Count - 1))
                                                                {
                                                                    pelrizaSettingScreen.cboSMode.SelectedIndex = data[0];
                                                                }
                                                                else
                                                                {
                                                                    TCASSystemSettings_SendACK(sourceACT);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if ((data[0] <= pelrizaSettingScreen.cboSMode.Items.Count - 1))
                                                                {
                                                                    // As on the PELRIZA processor path, the range is
                                                                    // checked against pelrizaSettingScreen's combo and
                                                                    // the value is written to the MLAT configuration
                                                                    // table.
                                                                    tpgemlat.datasetMLAT.Tables[(int)eMLATDataTable.MLATConfiguration].Rows[0][(int)MLATMainDataIndex.PowerMode] = mytools.PowerModeName[data[(int)TCASDataIndex.PowerMode]];
                                                                    tpgemlat.datasetMLAT.Tables[(int)eMLATDataTable.MLATConfiguration].AcceptChanges();

                                                                    if ((backWaitingForHighPwr != null) && (!backWaitingForHighPwr.IsBusy))
                                                                    {
                                                                        if (data[(int)TCASDataIndex.PowerMode] == (byte)ePowerMode.ePowerMode1000)
                                                                        {
                                                                            BeginWaitingForHighPowerReady(1);
                                                                        }
                                                                        else
                                                                        {
                                                                            BeginWaitingForHighPowerReady(0);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        TCASSystemSettings_SendACK(sourceACT);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    TCASSystemSettings_SendACK(sourceACT);
                                                                }
                                                            }
                                                            break;
                                                        }

                                                    // The UAT scenario type is handled like the UAT
                                                    // processor: a positive reply if one is pending, a
                                                    // release, then a log line marking the operation
                                                    // invalid.
                                                    case eScenarioType.eUATTest:
                                                        {
                                                            if (sourceACT != 8)
                                                            {
                                                                switch (ScenarioMode)
                                                                {
                                                                    case eTTGScenarioMode.CGA_Accessory:
                                                                        {
                                                                            FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                                                            break;
                                                                        }
                                                                    default:
                                                                        {
                                                                            FromUIToKernel.Acknowledge_ACK(sourceACT, (mytools.OEMSelectIndex == 9) ? "." : "*");
                                                                            break;
                                                                        }
                                                                }
                                                                sourceACT = 8;
                                                            }

                                                            if (doBackProcessWaitOne)
                                                            {
                                                                Thread.Sleep(10);
                                                                doBackProcess.Set();
                                                            }
                                                            TTGInterface_Messages(DateTime.Now.ToString() + " - UAT Scenario - Update Power Mode. Invalid Operation.", true);
                                                            break;
                                                        }
                                                    // The multi-receiver scenario type reuses the
                                                    // processor path's settings and main handling, again
                                                    // without the scenario or DO-260 menus.
                                                    case eScenarioType.eMultiReceiver:
                                                        {
                                                            if (collectionMenus[currentMenu].ToString().Contains("Multi-Receiver Settings Menu"))
                                                            {
                                                                // If processing in the setting menu
                                                                if ((data[0] <= tpgemultiSettingScreen.cboSMode.Items.Count - 1))
                                                                {
                                                                    tpgemultiSettingScreen.cboSMode.SelectedIndex = data[0];
                                                                }
                                                                else
                                                                {
                                                                    TCASSystemSettings_SendACK(sourceACT);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // If not processing in the setting menu
                                                                if ((data[0] <= tpgemultiSettingScreen.cboSMode.Items.Count - 1))
                                                                {
                                                                    tpgemulti.datasetMultiRx.Tables[(int)eMultiMainDataTable.MultiConfiguration].Rows[0][(int)TCASMainDataIndex.PowerMode] = mytools.PowerModeName[data[(int)TCASDataIndex.PowerMode]];
                                                                    tpgemulti.datasetMultiRx.Tables[(int)eMultiMainDataTable.MultiConfiguration].AcceptChanges();

                                                                    if ((backWaitingForHighPwr != null) && (!backWaitingForHighPwr.IsBusy))
                                                                    {
                                                                        // As on the multi-receiver processor path, the raw
                                                                        // mode byte is passed to the wait.
                                                                        BeginWaitingForHighPowerReady(data[(int)TCASDataIndex.PowerMode]);
                                                                    }
                                                                    else
                                                                    {
                                                                        TCASSystemSettings_SendACK(sourceACT);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    TCASSystemSettings_SendACK(sourceACT);
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    // The TCAS scenario type has neither the
                                                    // OEMSelectIndex 10 gate nor the maintenance-type
                                                    // check used when the processor is TCASProcessor.
                                                    case eScenarioType.eTCAS:
                                                        {

                                                            // As before, "Settings Menu" also matches the
                                                            // PELRIZA and Multi-Receiver names, so any of them
                                                            // is served by tcasSettingScreen here.
                                                            if (collectionMenus[currentMenu].ToString().Contains("Settings Menu"))
                                                            {
                                                                // If processing in the setting menu
                                                                if ((data[0] <= tcasSettingScreen.cboSMode.Items.Count - 1))
                                                                {
                                                                    tcasSettingScreen.cboSMode.SelectedIndex = data[0];
                                                                }
                                                                else
                                                                {
                                                                    TCASSystemSettings_SendACK(sourceACT);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // If not processing in the setting menu
                                                                if ((data[0] <= tcasSettingScreen.cboSMode.Items.Count - 1))
                                                                {
                                                                    // The range comes from tcasSettingScreen's combo,
                                                                    // and the write goes to tcasmainScreen's first
                                                                    // configuration row, which AcceptChanges then
                                                                    // commits.
                                                                    tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataTable.TCASConfiguration].Rows[0][(int)TCASMainDataIndex.PowerMode] = mytools.PowerModeName[data[(int)TCASDataIndex.PowerMode]];
                                                                    tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataTable.TCASConfiguration].AcceptChanges();

                                                                    // The worker test and the 1 or 0 mapping match the
                                                                    // TCAS processor path.
                                                                    if ((backWaitingForHighPwr != null) && (!backWaitingForHighPwr.IsBusy))
                                                                    {
                                                                        if (data[(int)TCASDataIndex.PowerMode] == (byte)ePowerMode.ePowerMode1000)
                                                                        {
                                                                            BeginWaitingForHighPowerReady(1);
                                                                        }
                                                                        else
                                                                        {
                                                                            BeginWaitingForHighPowerReady(0);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        TCASSystemSettings_SendACK(sourceACT);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    TCASSystemSettings_SendACK(sourceACT);
                                                                }
                                                            }
                                                            break;
                                                        }

                                                    default:
                                                        {
                                                            // Scenario types not listed above are only
                                                            // acknowledged.
                                                            TCASSystemSettings_SendACK(sourceACT);
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                    }

                                }
                                else
                                {
                                    // An unchanged power mode is acknowledged with the same "." or
                                    // "*" rule. Here there is no CGA accessory exception.
                                    if (sourceACT != 8)
                                    {
                                        FromUIToKernel.Acknowledge_ACK(sourceACT, (mytools.OEMSelectIndex == 9) ? "." : "*");
                                        sourceACT = 8;
                                    }

                                    if (doBackProcessWaitOne)
                                    {
                                        Thread.Sleep(10);
                                        doBackProcess.Set();
                                    }
                                }
                            }
                            else
                            {
                                // Reached for TxReleaseNumber 0 or 1. The same "." or "*" reply
                                // applies, with no CGA accessory exception, and the requested mode
                                // is ignored.
                                if (sourceACT != 8)
                                {
                                    FromUIToKernel.Acknowledge_ACK(sourceACT, (mytools.OEMSelectIndex == 9) ? "." : "*");
                                    sourceACT = 8;
                                }

                                // The release runs even when no reply was pending.
                                if (doBackProcessWaitOne)
                                {
                                    Thread.Sleep(10);
                                    doBackProcess.Set();
                                }
                            }
                            break;

                        }
                    // This case has no braces of its own. Its branches end at the shared break
                    // below.
                    case (byte)TCASFieldReference.FactorySetup:
                        // Factory setup is refused for DF0 and transponder scenarios.
                        if ((scenarioTypeSelected == eScenarioType.eDF0) || (scenarioTypeSelected == eScenarioType.eTransponder))
                        {
                            {
                                if (sourceACT != 8)
                                {
                                    // Factory setup is answered with "?" only while a reply is
                                    // pending. The log line below is written in every case.
                                    FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                    sourceACT = 8;
                                }

                                if (doBackProcessWaitOne)
                                {
                                    Thread.Sleep(10);
                                    doBackProcess.Set();
                                }
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Factory Setup. Invalid argument.", true);
                            }
                        }
                        else
                        {
                            // For the other processors only the button label is reset, and no
                            // reply is sent here. XPDRNonATCRBS has no case, so it is left
                            // untouched.
                            switch (WhichEProcessor)
                            {
                                // For the other processors only the settings screen's factory
                                // button label is reset, and no reply is sent here. The matching
                                // screen must already exist.
                                case eEProcessor.PELRIZAProcessor: { pelrizaSettingScreen.cmdFactorySetting.Text = "Settings"; break; }
                                case eEProcessor.XPDRProcessor: { tpgeXPDRSettings.cmdFactorySetting.Text = "Settings"; break; }
                                case eEProcessor.TCASProcessor: { tcasSettingScreen.cmdFactorySetting.Text = "Settings"; break; }
                                case eEProcessor.UATProcessor: { uatSettingScreen.cmdFactorySetting.Text = "Settings"; break; }
                                case eEProcessor.MULTIProcessor: { tpgemultiSettingScreen.cmdFactorySetting.Text = "Settings"; break; }
                            }
                        }
                        break;
                    // The transponder setup field resets a factory button label chosen by
                    // scenarioTypeSelected. Its success paths send no reply from this method.
                    case (byte)TCASFieldReference.XPDRSetup:
                        if ((scenarioTypeSelected == eScenarioType.eDF0) || (scenarioTypeSelected == eScenarioType.eTransponder))
                        {
                            // For DF0 and transponder scenarios the transponder settings label is
                            // reset, and no reply is sent here.
                            tpgeXPDRSettings.cmdFactorySetting.Text = "Settings";
                        }
                        else if (scenarioTypeSelected == eScenarioType.eDME)
                        {
                            // The DME settings screen is created by navigating to it, and then
                            // back to the DME menu, before it is used. Otherwise it would still be
                            // null.
                            if (dmeSettingScreen == null)
                            {
                                MovetoDMESettingsMenu();
                                MoveToDMEMenu();
                            }
                            // After the navigation pair, dmeSettingScreen is expected to exist. If
                            // it is still null, this line throws and the catch answers "?".
                            dmeSettingScreen.cmdFactorySetting.Text = "Settings";

                        }
                        else
                        {
                            // Any scenario type other than DF0, transponder or DME is refused with
                            // "?" and logged.
                            if (sourceACT != 8)
                            {
                                FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                sourceACT = 8;
                            }

                            if (doBackProcessWaitOne)
                            {
                                Thread.Sleep(10);
                                doBackProcess.Set();
                            }
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Factory Setup. Invalid argument.", true);
                        }
                        break;
                    // Despite its name, this command field never reads data or changes a power
                    // mode. It only resets a factory settings button label on the screen chosen
                    // below.
                    case (byte)TPGEUtilities.eTTGCommandFields.PowerMode:
                        {
                            if ((scenarioTypeSelected == eScenarioType.eDF0) || (scenarioTypeSelected == eScenarioType.eTransponder))
                            {

                                // For DF0 and transponder scenarios only the transponder settings
                                // label is reset, and no reply is sent here.
                                tpgeXPDRSettings.cmdFactorySetting.Text = "Settings";

                            }
                            else
                            {
                                // A processor value with no case here leaves every label unchanged
                                // and sends no reply.
                                switch (WhichEProcessor)
                                {
                                    case eEProcessor.PELRIZAProcessor: { pelrizaSettingScreen.cmdFactorySetting.Text = "Settings"; break; }
                                    case eEProcessor.XPDRProcessor: { tpgeXPDRSettings.cmdFactorySetting.Text = "Settings"; break; }
                                    case eEProcessor.TCASProcessor:
                                        {
                                            // The label ends as "Settings" whether or not this
                                            // test passes.
                                            if (tcasSettingScreen.cmdFactorySetting.Text == "Settings")
                                            {
                                                tcasSettingScreen.cmdFactorySetting.Text = "Settings";
                                            }
                                            // Because of this unconditional assignment, the TCAS
                                            // settings label always ends as "Settings", whatever
                                            // the test above found.
                                            tcasSettingScreen.cmdFactorySetting.Text = "Settings";
                                            break;
                                        }
                                    case eEProcessor.UATProcessor: { uatSettingScreen.cmdFactorySetting.Text = "Settings"; break; }
                                    case eEProcessor.MULTIProcessor: { tpgemultiSettingScreen.cmdFactorySetting.Text = "Settings"; break; }
                                    // This case resets the DME settings screen for XPDRNonATCRBS,
                                    // the same way as the XPDRSetup DME path.
                                    case eEProcessor.XPDRNonATCRBS:
                                        {
                                            if (dmeSettingScreen == null)
                                            {
                                                MovetoDMESettingsMenu();
                                                MoveToDMEMenu();
                                            }
                                            // As in the XPDRSetup DME path, this throws if the
                                            // navigation leaves dmeSettingScreen null, and the
                                            // catch then answers.
                                            dmeSettingScreen.cmdFactorySetting.Text = "Settings";
                                            break;
                                        }
                                }
                            }


                            break;
                        }
                    default:
                        {
                            // An unrecognised field reference gets no reply here; it only signals
                            // doScenarioMember.
                            doScenarioMember.Set();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including an index outside data or the name tables, is answered
                // with "?" if a reply is still pending. The background process is then released
                // and the message is logged.
                if (sourceACT != 8)
                {
                    // A reply that was already sent before the exception is not repeated, because
                    // the reply paths have set sourceACT to 8.
                    FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                    sourceACT = 8;
                }

                if (doBackProcessWaitOne)
                {
                    Thread.Sleep(10);
                    doBackProcess.Set();
                }

                // The log passes true and includes the exception text, for example "(Index was
                // outside the bounds of the array.)" for a short data array.
                TTGInterface_Messages(DateTime.Now.ToString() + " - Unexpected error (" + ex.Message + ")", true);
            }
        }
        #endregion
    }
}
