// frmTMain's UAT, PELRIZA (MLat) and multi-receiver menus' screens: each made as the code makes it when its menu first opens, its data set made current, a field-detail menu's keys built from its frame.
using System.Collections;
using System.Windows.Forms;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// The screen of a UAT, PELRIZA or multi-receiver menu (null when display is none of
        /// theirs), made when first needed, with currentDataSet pointed at its data set; a
        /// field-detail menu also gets its keys from the frame of the screen that opens it.
        /// </summary>
        private Control MLatMenuScreen(string menu, string display, string cmdname, ref ArrayList keys)
        {
            // The display string alone picks the screen. The menu argument only decides whether
            // the interrogation keys are built in the last case, and cmdname is never read here.
            // Every matched branch sets currentDataSet before it returns, so the caller always
            // gets the shown screen's data set as the current one.
            switch (display)
            {
                case "tpgeUAT":
                    // This runs on every visit, unlike the null-guarded cases below. The next line
                    // reads tpgeUAT, so this call must leave that field set.
                    CreateTTGUATMainPage();
                    currentDataSet = tpgeUAT.datasetUAT;
                    return tpgeUAT;
                case "uatSettingScreen":
                    // The UAT settings screen's data set has the same name, datasetTCASMenu, as
                    // the other areas' settings screens, and it becomes current on every visit.
                    CreateTTGUATSettingsPage();
                    currentDataSet = uatSettingScreen.datasetTCASMenu;
                    return uatSettingScreen;
                case "tpgeUATScenario":
                    // This runs only on the first visit. The initialize call must assign
                    // tpgeUATScenario, because the next line passes it on. Later visits keep the
                    // rows and values already entered.
                    if (tpgeUATScenario == null)
                    {
                        InitializeTTGUATScenarioControlEvents();
                        CreateScenarioInitialRows(tpgeUATScenario);
                    }
                    CreateTCASDisplayPage(); // the scenario's send resets the traffic display
                    // currentScenario is set before currentDataSet because the data set is read
                    // through it. Other screens read currentScenario too: the receiver screen's
                    // set-up takes its fruit check box from it.
                    currentScenario = tpgeUATScenario;
                    currentDataSet = currentScenario.dataSetScenario;
                    return currentScenario;
                case "TPGEMLatUATADSBFields":
                    // The guard tests the frame screen tpgeMLatUATADSB, yet the fields screen
                    // TPGEMLatUATADSBFields is returned. Both screens are set up together in this
                    // block, each with its own first row, so the fields screen is relied on to
                    // exist whenever the frame screen does.
                    if (tpgeMLatUATADSB == null)
                    {
                        InitializeTPGEMLatUATADSBControlEvents();
                        CreateInitialRow(tpgeMLatUATADSB.dataSetUATADSB);
                        InitializeMLatUATADSBFieldsScreenControlEvents();
                        CreateInitialRow(TPGEMLatUATADSBFields.dataSetTxFields);
                    }
                    currentDataSet = TPGEMLatUATADSBFields.dataSetTxFields;
                    // The keys are rebuilt on every visit, not only the first, so they follow the
                    // frame selected now. Assigning through ref replaces whatever list the caller
                    // passed in.
                    keys = CreateMLatUATADSBFrameFieldsDetailSoftkeys();
                    return TPGEMLatUATADSBFields;
                case "TPGEMLatDUATADSBFields":
                    // This is the same two-screen set-up as the UAT ADS-B case, for the DUAT frame
                    // screen and its fields screen. The frame field is named tpgeMlatDUATADSB,
                    // with a lower-case l.
                    if (tpgeMlatDUATADSB == null)
                    {
                        InitializeTPGEMLatDUATADSBControlEvents();
                        CreateInitialRow(tpgeMlatDUATADSB.dataSetDUATADSB);
                        InitializeMLatDUATADSBFieldsScreenControlEvents();
                        CreateInitialRow(TPGEMLatDUATADSBFields.dataSetTxFields);
                    }
                    currentDataSet = TPGEMLatDUATADSBFields.dataSetTxFields;
                    keys = CreateMLatDUATADSBFrameFieldsDetailSoftkeys();
                    return TPGEMLatDUATADSBFields;
                case "tpgeUATGUplinkHeaderFields":
                    // The uplink screen's data set is named dataSetUATADSB. Its header fields
                    // screen gets its own first row and, on every visit, its own keys.
                    if (tpgeUATGUpLink == null)
                    {
                        InitializeTPGEUATGUpLinkControlEvents();
                        CreateInitialRow(tpgeUATGUpLink.dataSetUATADSB);
                        InitializeUATGUplinkHeaderFieldsScreenControlEvents();
                        CreateInitialRow(tpgeUATGUplinkHeaderFields.dataSetTxFields);
                    }
                    currentDataSet = tpgeUATGUplinkHeaderFields.dataSetTxFields;
                    keys = CreateUATGUplinkHeaderFrameFieldsDetailSoftkeys();
                    return tpgeUATGUplinkHeaderFields;
                case "tpgeUATUPLinkAD":
                    // This is a single screen with no frame screen above it and no keys. Its own
                    // fields-screen initialize call must create tpgeUATUPLinkAD, which the next
                    // line reads.
                    if (tpgeUATUPLinkAD == null)
                    {
                        InitializeUATGUplinkADFieldsScreenControlEvents();
                        CreateInitialRow(tpgeUATUPLinkAD.dataSetUATGUplink);
                    }
                    currentDataSet = tpgeUATUPLinkAD.dataSetUATGUplink;
                    return tpgeUATUPLinkAD;
                case "tpgemlat":
                    // The PELRIZA main and settings pages are made by create calls on every visit,
                    // as the UAT ones are, and each call must leave its field set.
                    CreateTTGSELEXMainPage();
                    currentDataSet = tpgemlat.datasetMLAT;
                    return tpgemlat;
                case "pelrizaSettingScreen":
                    CreateTTGSELEXSettingsPage();
                    currentDataSet = pelrizaSettingScreen.datasetTCASMenu;
                    return pelrizaSettingScreen;
                case "tmlatSettingScreen":
                    if (tmlatSettingScreen == null)
                    {
                        // Unlike the other settings screens, this one is constructed here directly
                        // as a TPGETCASSettings, with no control events hooked up, and is then
                        // given its first row.
                        tmlatSettingScreen = new TPGETCASSettings();
                        CreateInitialRow(tmlatSettingScreen.datasetTCASMenu);
                    }
                    currentDataSet = tmlatSettingScreen.datasetTCASMenu;
                    return tmlatSettingScreen;
                case "ttgMultilaterationScenario":
                    // This follows the UAT scenario case, except that no traffic display is
                    // created for this scenario.
                    if (ttgMultilaterationScenario == null)
                    {
                        InitializeTTGMultilaterationScenarioControlEvents();
                        CreateScenarioInitialRows(ttgMultilaterationScenario);
                    }
                    currentScenario = ttgMultilaterationScenario;
                    currentDataSet = currentScenario.dataSetScenario;
                    return currentScenario;
                case "tpgeSMLat":
                    // A single screen: it is set up once and its data set is made current on every
                    // visit.
                    if (tpgeSMLat == null)
                    {
                        InitializeTPGESMLatControlEvents();
                        CreateInitialRow(tpgeSMLat.dataSetSMLat);
                    }
                    currentDataSet = tpgeSMLat.dataSetSMLat;
                    return tpgeSMLat;
                case "tpgeSMLatB":
                    if (tpgeSMLatB == null)
                    {
                        InitializeTPGESMLatBControlEvents();
                        CreateInitialRow(tpgeSMLatB.dataSetSMLatBlock);
                    }
                    currentDataSet = tpgeSMLatB.dataSetSMLatBlock;
                    return tpgeSMLatB;
                case "tpgeSMLatBFields":
                    // The block fields screen is guarded by its own field, not by the block
                    // screen's, and its keys are rebuilt on every visit.
                    if (tpgeSMLatBFields == null)
                    {
                        InitializeTPGESMLatBFieldsControlEvents();
                        CreateInitialRow(tpgeSMLatBFields.dataSetTxFields);
                    }
                    currentDataSet = tpgeSMLatBFields.dataSetTxFields;
                    keys = CreateSMLatBFieldsDetailSoftkeys();
                    return tpgeSMLatBFields;
                case "tpgeMLatMSSquitterDetails":
                    // The guard is on the squitter screen, while the details screen is returned.
                    // The squitter frame's data set is dataSetSelMSSquitter.
                    if (tpgeMLatSquitters == null)
                    {
                        InitializeTPGEMLatModeSSquitterControlEvents();
                        CreateInitialRow(tpgeMLatSquitters.dataSetSelMSSquitter);
                        InitializeMLatMSSquitterFrameFieldsScreenControlEvents();
                        CreateInitialRow(tpgeMLatMSSquitterDetails.dataSetTxFields);
                    }
                    currentDataSet = tpgeMLatMSSquitterDetails.dataSetTxFields;
                    keys = CreateMLatMSSquitterFrameFieldsDetailSoftkeys();
                    return tpgeMLatMSSquitterDetails;
                case "tpgeMLatOtherMSDetails":
                    // The other Mode S frame screen's data set is also named dataSetSelMSSquitter,
                    // but it belongs to a separate screen, tpgeMLatOtherMS.
                    if (tpgeMLatOtherMS == null)
                    {
                        InitializeTPGEMLatOtherModeSControlEvents();
                        CreateInitialRow(tpgeMLatOtherMS.dataSetSelMSSquitter);
                        InitializeMLatOtherMSFrameFieldsScreenControlEvents();
                        CreateInitialRow(tpgeMLatOtherMSDetails.dataSetTxFields);
                    }
                    currentDataSet = tpgeMLatOtherMSDetails.dataSetTxFields;
                    keys = CreateMLatOtherMSFrameFieldsDetailSoftkeys();
                    return tpgeMLatOtherMSDetails;
                case "tpgeMLatOneShotMsg":
                    if (tpgeMLatOneShotMsg == null)
                    {
                        InitializeMLatOneShotMsgScreenControlEvents();
                        KeepMessageFields(tpgeMLatOneShotMsg);
                        CreateInitialRow(tpgeMLatOneShotMsg.dataSetTransmitter);
                    }
                    currentDataSet = tpgeMLatOneShotMsg.dataSetTransmitter;
                    return tpgeMLatOneShotMsg;
                case "tpgeMLatOneShotFrameDetails":
                    if (tpgeMLatOneShotFrameDetails == null)
                    {
                        InitializeMLatOneShotFrameFieldsScreenControlEvents();
                        CreateInitialRow(tpgeMLatOneShotFrameDetails.dataSetTxFields);
                    }
                    currentDataSet = tpgeMLatOneShotFrameDetails.dataSetTxFields;
                    // The one-shot frame details screen has no frame screen in its guard. Its keys
                    // are built on every visit.
                    keys = CreateMLatOneShotFrameFieldsDetailSoftkeys();
                    return tpgeMLatOneShotFrameDetails;
                case "tpgeMLat1030BlockMsg":
                    if (tpgeMLat1030BlockMsg == null)
                    {
                        InitializeMLat1030BlockMsgScreenControlEvents();
                        KeepMessageFields(tpgeMLat1030BlockMsg);
                        // nor to these (the 1090 individual message screen's handlers of them read that screen)
                        tpgeMLat1030BlockMsg.EventTimeOnAfterChangeValue += (s, e) => WriteTaggedValue(s);
                        // Time, Tx Start and Tx Stop each pass their sender to WriteTaggedValue,
                        // so the same lambda form serves all three fields without touching the
                        // 1090 individual screen.
                        tpgeMLat1030BlockMsg.EventTxStartOnAfterChangeValue += (s, e) => WriteTaggedValue(s);
                        tpgeMLat1030BlockMsg.EventTxStopOnAfterChangeValue += (s, e) => WriteTaggedValue(s);
                        // The first row is made only after every handler for this screen has been
                        // attached.
                        CreateInitialRow(tpgeMLat1030BlockMsg.dataSetTransmitter);
                    }
                    currentDataSet = tpgeMLat1030BlockMsg.dataSetTransmitter;
                    return tpgeMLat1030BlockMsg;
                case "tpgemulti":
                    // The multi-receiver pages follow the same split: the main and settings pages
                    // are made by create calls on every visit, and the rest are guarded by null.
                    CreateTTGMRMainPage();
                    currentDataSet = tpgemulti.datasetMultiRx;
                    return tpgemulti;
                case "tpgemultiSettingScreen":
                    CreateTTGMRSettingsPage();
                    currentDataSet = tpgemultiSettingScreen.datasetTCASMenu;
                    return tpgemultiSettingScreen;
                case "tpgemultiscenario":
                    if (tpgemultiscenario == null)
                    {
                        InitializeTPGEMultiScenarioControlEvents();
                        CreateScenarioInitialRows(tpgemultiscenario);
                    }
                    CreateTCASDisplayPage(); // the scenario's send resets the traffic display
                    // The multi-receiver scenario becomes currentScenario, just as the UAT and
                    // multilateration scenarios do.
                    currentScenario = tpgemultiscenario;
                    currentDataSet = currentScenario.dataSetScenario;
                    return currentScenario;
                case "tpgemultiBlockFrameFields":
                    // A two-screen set-up again: the block screen guards the set-up of its frame
                    // fields screen, and the fields screen is the one returned.
                    if (tpgemultiBlock == null)
                    {
                        InitializeMultiBlockScreenControlEvents();
                        CreateInitialRow(tpgemultiBlock.dataSetMultiBlock);
                        InitializeMultiBlockFrameFieldsScreenControlEvents();
                        CreateInitialRow(tpgemultiBlockFrameFields.dataSetTxFields);
                    }
                    currentDataSet = tpgemultiBlockFrameFields.dataSetTxFields;
                    keys = CreateMultiBFieldsDetailSoftkeys();
                    return tpgemultiBlockFrameFields;
                case "tpgemulti1030":
                    // The 1030 screen and its interrogation fields screen are created together.
                    // Here, though, the 1030 screen's own data set is made current and that screen
                    // is returned, not the fields screen.
                    if (tpgemulti1030 == null)
                    {
                        InitializeEVMENIAMulti1030ControlEvents();
                        CreateInitialRow(tpgemulti1030.dataset1030);
                        InitializeEVMENIAMulti1030IntrFieldsScreenControlEvents();
                        CreateInitialRow(tpgemulti1030IntrFields.dataSetTxFields);
                    }
                    currentDataSet = tpgemulti1030.dataset1030;
                    if (menu == "Multi-Receiver Interrogation Menu")
                        keys = CreateMulti1030IntrFieldsDetailSoftkeys();
                    return tpgemulti1030;
            }
            // Any display not matched above returns null and leaves currentDataSet and keys
            // untouched.
            return null;
        }

        /// <summary>
        /// The fields of a PELRIZA message screen (1090 individual, 1030) its set-up subscribes no handler to, so a value
        /// entered there is written to its binding and kept: Phase, RF Switch, WS1, WS2 and Transmissions by the transmitter
        /// screen's handlers, which do only that; No Limit and Start|Stop, whose transmitter screen handlers act on that
        /// screen, as the scenario screens' plain fields are (Start|Stop starts nothing here, as before).
        /// </summary>
        private void KeepMessageFields(TPGETransmitter screen)
        {
            // The first five fields reuse the transmitter screen's named handlers. The last two
            // are lambdas that write the sender's checked state. Each call adds every handler
            // again, so a second call on the same screen would run each one twice per change. That
            // is why the callers run this only inside their null guards.
            screen.EventPhaseOnAfterChangeValue += HandleEventPhaseOnAfterChangeValue;
            screen.EventRFSwitchOnSelectedIndexChanged += HandleEventRFSwitchOnSelectedIndexChanged;
            screen.EventWS1OnAfterChangeValue += HandleEventWS1OnAfterChangeValue;
            screen.EventWS2OnAfterChangeValue += HandleEventWS2OnAfterChangeValue;
            screen.EventTxBNTxOnAfterChangeValue += HandleEventTxBNTxOnAfterChangeValue;
            screen.EventTxBNoLimitOnCheckedChanged += (s, e) => WriteTaggedChecked(s);
            screen.EventTxStartStopOnCheckedChanged += (s, e) => WriteTaggedChecked(s);
        }
    }
}
