/*
 * Restores the transponder menu's saved settings, and writes the user's changes back to the
 * datasets, the hardware and the settings file. XPDRLastState copies values from
 * TTG7000XPDRSettingFile into row 0 of each datasetXPDRMenu table. When an entry fails to parse or
 * validate, it uses the value the matching control currently holds. The control handlers run the
 * other way. Each reads a generator index and two guard fields from the control's comma-separated
 * Tag, updates datasetXPDRMenu and dataSetXPDRMain and commits them. It then calls the matching
 * Set method (for modulation, only outside factory setting) and saves the value. Three handlers
 * save directly under the section and key that XPDRLastState reads back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TPGEMessage;
using SoltaVel;
using AlvaLor;
using TPGEReedSol;
using DorbeVan;
using SYTATIX;
using TPGEFruitPower;
using TPGEUtilities;
using CYVIDOR;
using GarneVik;
using TalsaVex;

namespace PelsaDex
{
    partial class frmTMain
    {
        #region Methods defining

        #region Methods to SET/GET Last State
        /// <summary>
        /// Reloads every menu row from the settings file. Table 0 row 0 gets the receiver path,
        /// suppression and antenna power switch. Tables 1 to 6 each get one signal generator, A
        /// through F, in the same column layout. Each generator value is read as a string, then
        /// parsed or checked by mytools before it is stored. On failure the current value of the
        /// matching control on tpgeXPDRSettings is stored instead, so a bad or missing generator
        /// entry never blanks a column. Columns 2 and 3 of table 0 and column 4 of the generator
        /// tables are left untouched.
        /// </summary>
        private void XPDRLastState()
        {
            // Scratch targets for the TryParse calls. Each one is reused for every field and is
            // only read right after the TryParse that filled it succeeded.
            Int16 i16ValParse;
            double dValue;
            bool zValue;
            string strValue;
            DataRow dtRow;

            // Each table must already hold a row, because Rows[0] throws on an empty table. Any
            // such exception surfaces in the catch of HandleEventXPDRLastStateOnTextChanged.
            dtRow = tpgeXPDRSettings.datasetXPDRMenu.Tables[0].Rows[0];
            // get settings for Transponder Debug
            dtRow.BeginEdit();
            // The receiver path is stored exactly as read, with no parse, no validity check and no
            // fallback. Whatever string the config call returns lands in column 0.
            dtRow[0] = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "ReceiverPath", "Path");
            // Suppression is stored only when the entry is "true" or "false" (case ignored); an
            // empty or missing entry leaves the value the switch already shows.
            if (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SuppressionOut", "Suppression"), out zValue))
                dtRow[1] = zValue;
            // The antenna power switch is also copied unchecked, into column 4. This is the same
            // column HandleEventAntennaPwrSwitchOnSelectedIndexChanged writes when its binding is
            // inactive.
            dtRow[4] = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "AntennaPowerSwitch", "Path");
            // Ends the edit opened by BeginEdit. Row-change notifications that DataRow defers
            // during an edit are raised here once, so bound controls see all three columns updated
            // together.
            dtRow.EndEdit();

            // get settings for Signal Generator A
            dtRow = tpgeXPDRSettings.datasetXPDRMenu.Tables[1].Rows[0];
            // Generator A lives in table 1. The same block repeats for B to F in tables 2 to 6,
            // with only the section name and the fallback controls changing, so a new column has
            // to be added to all six blocks.
            dtRow.BeginEdit();
            // Frequency must parse as a 16-bit integer. "1090" stores 1090, but "1090.5" or
            // "40000" (above 32767) fail, and the numeric control's value cast to Int16 is stored
            // instead.
            dtRow[0] = (Int16.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorA", "Frequency"),
                        out i16ValParse)) ? i16ValParse : (Int16)tpgeXPDRSettings.numSignalAFreq.Value;
            // bool.TryParse only accepts true/false text, so "True", as written by bool.ToString,
            // round-trips. "1" or "on" fall back to the switch's current value.
            dtRow[1] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorA", "Modulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalAModulation.Value;
            // The path string is kept in strValue because it is used twice: once for the ValidPath
            // check and again as the stored value.
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorA", "Path");
            // If ValidPath rejects the entry, the combo box's SelectedItem text is used. With
            // nothing selected SelectedItem is null, ToString throws, and the reload stops in the
            // caller's catch.
            dtRow[2] = mytools.ValidPath(strValue) ? strValue : tpgeXPDRSettings.cboSignalAPath.SelectedItem.ToString();
            // Power accepts any double the current culture can parse, including decimals. Unlike
            // frequency, a fractional entry such as "-12.5" is kept as -12.5.
            dtRow[3] = (Double.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorA", "Power"),
                        out dValue)) ? dValue : tpgeXPDRSettings.numSignalAPower.Value;
            // Column 5 holds external modulation. Column 4 is skipped in every generator block and
            // keeps whatever value it had before.
            dtRow[5] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorA", "EModulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalAExtMod.Value;
            // Rise/fall text is validated the same way as the path, through mytools.ValidRiseFall,
            // with the rise/fall combo box as the fallback.
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorA", "RiseFall");
            dtRow[6] = mytools.ValidRiseFall(strValue) ? strValue : tpgeXPDRSettings.cboSignalARiseFall.SelectedItem.ToString();
            dtRow.EndEdit();

            // get settings for Signal Generator B
            dtRow = tpgeXPDRSettings.datasetXPDRMenu.Tables[2].Rows[0];
            // Generator B follows exactly the same rules as A, with the SignalGeneratorB section
            // and the B controls.
            dtRow.BeginEdit();
            dtRow[0] = (Int16.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorB", "Frequency"),
                        out i16ValParse)) ? i16ValParse : (Int16)tpgeXPDRSettings.numSignalBFreq.Value;
            dtRow[1] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorB", "Modulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalBModulation.Value;
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorB", "Path");
            dtRow[2] = mytools.ValidPath(strValue) ? strValue : tpgeXPDRSettings.cboSignalBPath.SelectedItem.ToString();
            dtRow[3] = (Double.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorB", "Power"),
                        out dValue)) ? dValue : tpgeXPDRSettings.numSignalBPower.Value;
            dtRow[5] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorB", "EModulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalBExtMod.Value;
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorB", "RiseFall");
            dtRow[6] = mytools.ValidRiseFall(strValue) ? strValue : tpgeXPDRSettings.cboSignalBRiseFall.SelectedItem.ToString();
            dtRow.EndEdit();

            // get settings for Signal Generator C
            dtRow = tpgeXPDRSettings.datasetXPDRMenu.Tables[3].Rows[0];
            // Generator C uses table 3. The table index is the handler Tag value 2 plus one, the
            // same mapping the frequency and modulation handlers use.
            dtRow.BeginEdit();
            dtRow[0] = (Int16.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorC", "Frequency"),
                        out i16ValParse)) ? i16ValParse : (Int16)tpgeXPDRSettings.numSignalCFreq.Value;
            dtRow[1] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorC", "Modulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalCModulation.Value;
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorC", "Path");
            dtRow[2] = mytools.ValidPath(strValue) ? strValue : tpgeXPDRSettings.cboSignalCPath.SelectedItem.ToString();
            dtRow[3] = (Double.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorC", "Power"),
                        out dValue)) ? dValue : tpgeXPDRSettings.numSignalCPower.Value;
            dtRow[5] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorC", "EModulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalCExtMod.Value;
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorC", "RiseFall");
            dtRow[6] = mytools.ValidRiseFall(strValue) ? strValue : tpgeXPDRSettings.cboSignalCRiseFall.SelectedItem.ToString();
            dtRow.EndEdit();

            // get settings for Signal Generator D
            dtRow = tpgeXPDRSettings.datasetXPDRMenu.Tables[4].Rows[0];
            // Generator D uses table 4, which matches Tag value 3 in the handlers.
            dtRow.BeginEdit();
            dtRow[0] = (Int16.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorD", "Frequency"),
                        out i16ValParse)) ? i16ValParse : (Int16)tpgeXPDRSettings.numSignalDFreq.Value;
            dtRow[1] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorD", "Modulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalDModulation.Value;
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorD", "Path");
            dtRow[2] = mytools.ValidPath(strValue) ? strValue : tpgeXPDRSettings.cboSignalDPath.SelectedItem.ToString();
            dtRow[3] = (Double.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorD", "Power"),
                        out dValue)) ? dValue : tpgeXPDRSettings.numSignalDPower.Value;
            dtRow[5] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorD", "EModulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalDExtMod.Value;
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorD", "RiseFall");
            dtRow[6] = mytools.ValidRiseFall(strValue) ? strValue : tpgeXPDRSettings.cboSignalDRiseFall.SelectedItem.ToString();
            dtRow.EndEdit();

            // get settings for Signal Generator E
            dtRow = tpgeXPDRSettings.datasetXPDRMenu.Tables[5].Rows[0];
            // Generator E uses table 5, which matches Tag value 4 in the handlers.
            dtRow.BeginEdit();
            dtRow[0] = (Int16.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorE", "Frequency"),
                        out i16ValParse)) ? i16ValParse : (Int16)tpgeXPDRSettings.numSignalEFreq.Value;
            dtRow[1] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorE", "Modulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalEModulation.Value;
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorE", "Path");
            dtRow[2] = mytools.ValidPath(strValue) ? strValue : tpgeXPDRSettings.cboSignalEPath.SelectedItem.ToString();
            dtRow[3] = (Double.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorE", "Power"),
                        out dValue)) ? dValue : tpgeXPDRSettings.numSignalEPower.Value;
            dtRow[5] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorE", "EModulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalEExtMod.Value;
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorE", "RiseFall");
            dtRow[6] = mytools.ValidRiseFall(strValue) ? strValue : tpgeXPDRSettings.cboSignalERiseFall.SelectedItem.ToString();
            dtRow.EndEdit();

            // get settings for Signal Generator F
            dtRow = tpgeXPDRSettings.datasetXPDRMenu.Tables[6].Rows[0];
            // Generator F uses table 6, which matches Tag value 5 in the handlers.
            dtRow.BeginEdit();
            dtRow[0] = (Int16.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorF", "Frequency"),
                        out i16ValParse)) ? i16ValParse : (Int16)tpgeXPDRSettings.numSignalFFreq.Value;
            dtRow[1] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorF", "Modulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalFModulation.Value;
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorF", "Path");
            dtRow[2] = mytools.ValidPath(strValue) ? strValue : tpgeXPDRSettings.cboSignalFPath.SelectedItem.ToString();
            dtRow[3] = (Double.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorF", "Power"),
                        out dValue)) ? dValue : tpgeXPDRSettings.numSignalFPower.Value;
            dtRow[5] = (bool.TryParse(GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorF", "EModulation"),
                        out zValue)) ? zValue : tpgeXPDRSettings.swhSignalFExtMod.Value;
            strValue = GarneVik.ApplicationConfig.GetConfigValueFromPathName
                        (TTG7000XPDRSettingFile, "SignalGeneratorF", "RiseFall");
            dtRow[6] = mytools.ValidRiseFall(strValue) ? strValue : tpgeXPDRSettings.cboSignalFRiseFall.SelectedItem.ToString();
            // After this, row 0 of every menu table holds either the file value or its fallback.
            // Nothing in this method writes to dataSetXPDRMain, the hardware or the config file.
            dtRow.EndEdit();
        }

        #endregion

        #region Events Handle

        /// <summary>
        /// Reloads the last saved state, then relabels the sender button "Last State". Column 2 of
        /// currentDataSet's first table is set to the same label. If this runs on the button's
        /// TextChanged, setting the new label raises it again, but "Last State" fails the test
        /// below, so the reload happens only once. An exception from XPDRLastState is caught and
        /// the label is still reset.
        /// </summary>
        public void HandleEventXPDRLastStateOnTextChanged(Object sender, System.EventArgs e)
        {
            // The sender must be a Button. Any other control makes this cast throw before the
            // cursor is changed.
            Button myValue = (Button)sender;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Contains is an ordinal, case-sensitive test, so a label reading "resettings"
                // does nothing.
                if (myValue.Text.ToString().Contains("Resettings"))
                {
                    XPDRLastState();
                    myValue.Text = "Last State";
                    currentDataSet.Tables[0].Rows[0][2] = "Last State";
                }
            }
            catch (Exception eText)
            {
                string sText = eText.Message;
                // The catch sets the same label and cell as the success path, so the button and
                // currentDataSet agree after a failed reload.
                myValue.Text = "Last State";
                currentDataSet.Tables[0].Rows[0][2] = "Last State";
            }
            // Runs after both the success and the exception path. It picks the hand cursor when
            // touch controls are active and the default cursor otherwise.
            this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Applies a new receiver path choice. It updates column 0 of table 0 in both datasets and
        /// sends the selected index to SetReceiverPath. The text is saved under ReceiverPath/Path,
        /// which XPDRLastState reads back into the same menu column.
        /// </summary>
        private void HandleEventXPDRRcvrPathOnSelectedIndexChanged(Object sender, System.EventArgs e)
        {
            ComboBox myCbo = (ComboBox)sender;
            // The Tag needs at least three comma-separated fields. Fewer fields throw
            // IndexOutOfRangeException, and a non-numeric field 1 throws FormatException. With
            // "0,2,abc" the guard passes, while "0,-1,abc" or "0,2," skip the update.
            string[] strTag = myCbo.Tag.ToString().Split(',');
            int iFromLog = Convert.ToInt16(strTag[1]);
            string strSplitPath = strTag[2];

            // While the settings page is loading, nothing is applied. Values placed on the
            // controls during loading therefore do not reach the datasets, the receiver or the
            // config file.
            if (iFromLog >= 0 && strSplitPath.Length > 0 && !tpgeXPDRSettings.LoadingPage)
            {
                // With an active SelectedItem binding, WriteValue pushes the selection into the
                // bound source. Otherwise the cell is set directly.
                if (myCbo.DataBindings["SelectedItem"].IsBinding)
                    myCbo.DataBindings["SelectedItem"].WriteValue();
                else
                    tpgeXPDRSettings.datasetXPDRMenu.Tables[0].Rows[0][0] = myCbo.SelectedItem.ToString();
                // AcceptChanges on the dataset commits every table, not just table 0. All pending
                // rows become Unchanged.
                tpgeXPDRSettings.datasetXPDRMenu.AcceptChanges();
                tpgeTransponder.dataSetXPDRMain.Tables[0].Rows[0][0] = myCbo.SelectedItem.ToString();
                tpgeTransponder.dataSetXPDRMain.Tables[0].AcceptChanges();

                // The hardware receives the zero-based index of the selection, while the config
                // file stores its text.
                SetReceiverPath((byte)myCbo.SelectedIndex);
                GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000XPDRSettingFile, "ReceiverPath",
                    "Path", myCbo.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Follows the receiver path handler's flow for the antenna power switch, writing menu
        /// column 4 and main column 7. In addition, if the Transponder Settings Menu page is on the
        /// menu stack but is not the current page, it navigates there before sending the setting.
        /// </summary>
        private void HandleEventAntennaPwrSwitchOnSelectedIndexChanged(Object sender, System.EventArgs e)
        {
            ComboBox myCbo = (ComboBox)sender;
            string[] strTag = myCbo.Tag.ToString().Split(',');
            int iFromLog = Convert.ToInt16(strTag[1]);
            string strSplitPath = strTag[2];

            if (iFromLog >= 0 && strSplitPath.Length > 0 && !tpgeXPDRSettings.LoadingPage)
            {
                if (myCbo.DataBindings["SelectedItem"].IsBinding)
                    myCbo.DataBindings["SelectedItem"].WriteValue();
                else
                    tpgeXPDRSettings.datasetXPDRMenu.Tables[0].Rows[0][4] = myCbo.SelectedItem.ToString();
                tpgeXPDRSettings.datasetXPDRMenu.AcceptChanges();
                // The main dataset keeps this setting in column 7, not column 4 as in the menu
                // dataset, so the two table-0 layouts differ.
                tpgeTransponder.dataSetXPDRMain.Tables[0].Rows[0][7] = myCbo.SelectedItem.ToString();
                tpgeTransponder.dataSetXPDRMain.Tables[0].AcceptChanges();

                // The currentMenu >= 0 test comes before collectionMenus[currentMenu], and &&
                // stops early, so a negative index is never used for the lookup.
                if (QueueLIFO_currentMenu.Contains((byte)collectionMenus.IndexOf("Transponder Settings Menu"))
                      && currentMenu >= 0 &&
                    collectionMenus[currentMenu].ToString().CompareTo("Transponder Settings Menu") != 0)
                {
                    // Navigation is requested before SetAntennaPowerSwitch and the config write.
                    GoToPageName("Transponder Settings Menu");
                }

                SetAntennaPowerSwitch((byte)myCbo.SelectedIndex);
                GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000XPDRSettingFile, "AntennaPowerSwitch",
                    "Path", myCbo.SelectedItem.ToString());

            }
        }

        /// <summary>
        /// Applies the suppression switch. It writes the switch value through its binding, commits
        /// the menu dataset, sends the value to SetTransmissionSuppressionOut and saves it under
        /// SuppressionOut/Suppression.
        /// </summary>
        private void HandleEventXPDRSuppressionOutOnStateChanged(Object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch mySwh = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] strTag = mySwh.Tag.ToString().Split(',');
            int iFromLog = Convert.ToInt16(strTag[1]);
            string strSplitPath = strTag[2];

            if (iFromLog >= 0 && strSplitPath.Length > 0 && !tpgeXPDRSettings.LoadingPage)
            {
                // There is no IsBinding check and no direct-write fallback here, so the switch
                // relies on having a "Value" binding.
                mySwh.DataBindings["Value"].WriteValue();
                tpgeXPDRSettings.datasetXPDRMenu.AcceptChanges();
                SetTransmissionSuppressionOut(mySwh.Value, 100);
                // bool.ToString yields "True" or "False". bool.TryParse accepts both, so
                // XPDRLastState can read the saved state back.
                GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000XPDRSettingFile, "SuppressionOut",
                    "Suppression", mySwh.Value.ToString());
            }
        }

        /// <summary>
        /// Applies a new frequency for one of six signal generators. Tag field 0 picks the
        /// generator, 0 to 5 for A to F, and the table is that number plus one in both datasets.
        /// For example, "3,..." updates table 4, generator D. The value then goes to
        /// SetSinalFrequency and WriteFrequencyToConfig with the same index.
        /// </summary>
        private void HandleEventXPDRSignalFreqOnValueChanged(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit myNum = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] strTag = myNum.Tag.ToString().Split(',');
            int iFromLog = Convert.ToInt16(strTag[1]);
            string strSplitPath = strTag[2];

            if (iFromLog >= 0 && strSplitPath.Length > 0 && !tpgeXPDRSettings.LoadingPage)
            {
                // The direct writes to column 0 below run only when the Value binding is inactive.
                if (myNum.DataBindings["Value"].IsBinding)
                    myNum.DataBindings["Value"].WriteValue();
                else
                    switch (Convert.ToByte(strTag[0]))
                    {
                        case 0:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[1].Rows[0][0] = myNum.Value;
                            break;
                        case 1:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[2].Rows[0][0] = myNum.Value;
                            break;
                        case 2:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[3].Rows[0][0] = myNum.Value;
                            break;
                        case 3:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[4].Rows[0][0] = myNum.Value;
                            break;
                        case 4:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[5].Rows[0][0] = myNum.Value;
                            break;
                        case 5:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[6].Rows[0][0] = myNum.Value;
                            break;
                    }

                // This second switch runs whether or not a binding was active. It commits only the
                // selected generator's menu table and copies the value into column 0 of the
                // same-numbered main table. A Tag index above 5 matches no case, so neither
                // dataset changes, but the hardware and config calls below still run with that
                // index.
                switch (Convert.ToByte(strTag[0]))
                {
                    case 0:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[1].AcceptChanges();
                        tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][0] = myNum.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[1].AcceptChanges();
                        break;
                    case 1:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[2].AcceptChanges();
                        tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][0] = myNum.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[2].AcceptChanges();
                        break;
                    case 2:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[3].AcceptChanges();
                        tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][0] = myNum.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[3].AcceptChanges();
                        break;
                    case 3:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[4].AcceptChanges();
                        tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][0] = myNum.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[4].AcceptChanges();
                        break;
                    case 4:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[5].AcceptChanges();
                        tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][0] = myNum.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[5].AcceptChanges();
                        break;
                    case 5:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[6].AcceptChanges();
                        tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][0] = myNum.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[6].AcceptChanges();
                        break;
                }

                // Field 0 was already converted at the switch above. A value outside 0 to 255
                // would have thrown OverflowException there, so both calls here get a valid byte.
                SetSinalFrequency(Convert.ToByte(strTag[0]), myNum.Value);
                WriteFrequencyToConfig(TTG7000XPDRSettingFile, Convert.ToByte(strTag[0]), myNum.Value);
            }
        }

        /// <summary>
        /// Applies a modulation on/off change for one generator, using the frequency handler's Tag
        /// layout and table mapping. The cells are addressed through the eXPDR enums, while the
        /// commits use the literal table numbers 1 to 6. The enum values and the literals must name
        /// the same tables for each written cell to be committed.
        /// </summary>
        private void HandleEventXPDRSignalModulationOnStateChanged(Object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch mySwh = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] strTag = mySwh.Tag.ToString().Split(',');
            int iFromLog = Convert.ToInt16(strTag[1]);
            string strSplitPath = strTag[2];

            if (iFromLog >= 0 && strSplitPath.Length > 0 && !tpgeXPDRSettings.LoadingPage)
            {
                // As in the frequency handler, the cells are written directly only when there is
                // no active Value binding.
                if (mySwh.DataBindings["Value"].IsBinding)
                    mySwh.DataBindings["Value"].WriteValue();
                else
                    switch (Convert.ToByte(strTag[0]))
                    {
                        case 0:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                            break;
                        case 1:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                            break;
                        case 2:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                            break;
                        case 3:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                            break;
                        case 4:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                            break;
                        case 5:
                            tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                            break;
                    }

                switch (Convert.ToByte(strTag[0]))
                {
                    case 0:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[1].AcceptChanges();
                        // The main table is indexed with the menu's column enum, so the Modulation
                        // column must sit at the same position in both dataset layouts.
                        tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[1].AcceptChanges();
                        break;
                    case 1:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[2].AcceptChanges();
                        tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[2].AcceptChanges();
                        break;
                    case 2:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[3].AcceptChanges();
                        tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[3].AcceptChanges();
                        break;
                    case 3:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[4].AcceptChanges();
                        tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[4].AcceptChanges();
                        break;
                    case 4:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[5].AcceptChanges();
                        tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[5].AcceptChanges();
                        break;
                    case 5:
                        tpgeXPDRSettings.datasetXPDRMenu.Tables[6].AcceptChanges();
                        tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation] = mySwh.Value;
                        tpgeTransponder.dataSetXPDRMain.Tables[6].AcceptChanges();
                        break;
                }

                // In factory setting mode the hardware command is skipped, but both datasets and
                // the config file are still updated. The last argument tells SetSignalModulation
                // whether the change came from a mouse action.
                if (!tpgeXPDRSettings.FactorySetting)
                    SetSignalModulation(Convert.ToByte(strTag[0]),
                        mySwh.Value,
                        e.Action == NationalInstruments.UI.Action.Mouse);

                // The value is saved as "True" or "False" text, which bool.TryParse accepts
                // regardless of case.
                WriteModulationToConfig(TTG7000XPDRSettingFile, Convert.ToByte(strTag[0]),
                        mySwh.Value.ToString());
            }
        }
        #endregion

        #endregion

    }
}
