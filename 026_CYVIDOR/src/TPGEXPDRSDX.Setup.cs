// The SDX screen's setup data set (tables and columns as Enumerations.cs names them), its lists, bindings and layout.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        // Column enum of each table, in eXPDRSDXDataSetTables order.
        private static readonly Type[] SetupTableColumns =
        {
            typeof(eXPDRSDXDisplaytableCols), typeof(eXPDRSDXDefaultsTableCols), typeof(eXPDRSDXEnableTableCols), typeof(eXPDRSDXRangesTableCols),
            typeof(eXPDRSDXModeATableCols), typeof(eXPDRSDXModeAAllCallTableCols), typeof(eXPDRSDXModeAModeSTableCols), typeof(eXPDRSDXModeCTableCols),
            typeof(eXPDRSDXModeCAllCallTableCols), typeof(eXPDRSDXModeCModeSTableCols), typeof(eXPDRSDXModeSTableCols), typeof(eXPDRSDXMasksTableCols),
            typeof(eXPDRSDXVisibleTableCols), typeof(eXPDRSDXDBLInterrTableCols), typeof(eXPDRSDXBlockTableCols), typeof(eXPDRSDXBlockTxTableCols),
            typeof(eXPDRSDXInterfPulseTableCols), typeof(eXPDRSDXInterrTblTableCols), typeof(eXPDRSDXAlternateTableCols), typeof(eSDXSummaryFilterTableCols),
            typeof(eSDXRateDataTableCols)
        };

        /// <summary>
        /// Names that become bool columns defaulting to false in AddSetupTable. This list is tested
        /// right after the flags rule and before every other rule, so putting a name here overrides
        /// the type any later list or rule would give it.
        /// </summary>
        private static readonly string[] SetupBoolColumns = { "Suppression", "SLS", "Default", "StartStop", "Load", "Save", "Capture", "Sync", "Enable",
            "Interlaced", "InterfPulse", "Burst", "BurstStart", "DoubleI", "BurstSquitter", "ScopeTrigger", "Synchronized", "Trap", "IsPosition", "Selected",
            "Continuous", "NoLimit", "Alternating", "ParityB", "P2", "PulseSync", "Antenna" };

        /// <summary>
        /// Names that become int columns defaulting to 0. Contains compares case-sensitively, which
        /// is why both MaskID and MaskId are listed. Number in InterrTable never gets here, because
        /// an earlier rule gives it 1 instead.
        /// </summary>
        private static readonly string[] SetupIntColumns = { "MaskID", "MaskId", "MessageId", "GroupId", "FPGAIndex", "Number", "Length", "RowIndex",
            "TopBot", "SendingNumber", "MissingNumber", "NTransmissions", "Quantity", "FSize", "AAOrig", "AAInt" };

        /// <summary>
        /// Names that become text columns defaulting to "". Data is listed here, but the RateData
        /// table's Data columns become byte[] through an earlier rule. Any name matching no list
        /// and no rule falls through to a double column defaulting to 0.
        /// </summary>
        private static readonly string[] SetupTextColumns = { "Mode", "InterrogationMode", "TestMode", "DIPMode", "DBLInterrogationMode", "MaskName",
            "Name", "Frame", "Pattern", "Type", "UF", "RL", "AQ", "BDS", "MSAddress", "ElementaryEnhanced", "ElemEnhanced", "IIS",
            "PulseChar", "TriggerSource", "Quadrant", "PortSource", "TXChannel", "Phase", "RFSwitch", "AC", "Message", "GroupName", "Data",
            "DataExtra", "PMode", "Remove", "Add", "SelectAll", "UnselectAll", "Defaults" };

        /// <summary>
        /// The setup tables, one row each, the double interrogation's two.
        /// </summary>
        private void CreateSetupDataSet()
        {
            // The index t is both the eXPDRSDXDataSetTables value whose name becomes the table
            // name and the index into SetupTableColumns, so the two must stay in the same order.
            // Enable and Visible pass flags, so all their columns are bool. onerow is false for
            // every table here.
            for (int t = 0; t < SetupTableColumns.Length; t++)
                AddSetupTable(dataSetSDX, Enum.GetName(typeof(eXPDRSDXDataSetTables), t), SetupTableColumns[t],
                    t == (int)eXPDRSDXDataSetTables.Enable || t == (int)eXPDRSDXDataSetTables.Visible, false);
            // DBLInterr must already hold one row after this call, because the steps below add
            // just one more row and then write Rows[1].
            CreateInitialRow(dataSetSDX);
            // the double interrogation's two rows, the first interrogator (TopBot 0) and the second (1), the default pair of Mode A
            DataTable dbl = dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr];
            // The new row takes the column defaults, TopBot 0 among them, so only the second row
            // needs its TopBot changed.
            dbl.Rows.Add(dbl.NewRow());
            // Row 0 keeps TopBot 0 for the first interrogator and row 1 gets 1 for the second.
            dbl.Rows[1]["TopBot"] = 1;
            // Both rows take the first interrogation type name, which is also the item
            // cboInterrType is seeded with in PlaceControls.
            foreach (DataRow row in dbl.Rows)
                row["Mode"] = mytools.SDXInterrogationTypeName[0];
        }

        /// <summary>
        /// A setup table whose columns the enum names: flags tables (Enable, Visible) hold flags, pulse levels start OFF,
        /// the PRF of the double-interrogation and interrogation tables is an Int16, the interrogation table's entries are
        /// numbered from 1, the rate data's messages are bytes; with onerow, its one row.
        /// </summary>
        internal static void AddSetupTable(DataSet dataset, string tablename, Type columns, bool flags, bool onerow)
        {
            // DataTableCollection.Add throws DuplicateNameException if the data set already has a
            // table of this name, so each table can be added only once per data set.
            DataTable table = dataset.Tables.Add(tablename);
            // Columns are added in the order Enum.GetNames returns, which is the enum's value
            // order.
            foreach (string name in Enum.GetNames(columns))
            {
                // Each column gets the type and default of the first matching test below. For
                // example, PRF in DBLInterr becomes short 100, while PRF in the Display table
                // matches nothing and becomes double 0. Number in InterrTable becomes int 1, and
                // elsewhere int 0.
                DataColumn column;
                // flags makes every column bool, whatever lists or rules would otherwise apply to
                // its name.
                if (flags || SetupBoolColumns.Contains(name))
                    column = new DataColumn(name, typeof(bool)) { DefaultValue = false };
                else if (name == "PRF" && (tablename == "DBLInterr" || tablename == "InterrTable"))
                    column = new DataColumn(name, typeof(short)) { DefaultValue = (short)100 };
                else if (tablename == "RateData" && name.StartsWith("Data"))
                    column = new DataColumn(name, typeof(byte[]));
                else if (name == "Number" && tablename == "InterrTable")
                    column = new DataColumn(name, typeof(int)) { DefaultValue = 1 };
                else if (SetupIntColumns.Contains(name))
                    column = new DataColumn(name, typeof(int)) { DefaultValue = 0 };
                else if (name.EndsWith("Level") && name.StartsWith("PL"))
                    column = new DataColumn(name, typeof(string)) { DefaultValue = "OFF" };
                else if (SetupTextColumns.Contains(name))
                    column = new DataColumn(name, typeof(string)) { DefaultValue = "" };
                else
                    column = new DataColumn(name, typeof(double)) { DefaultValue = 0d };
                // The byte[] Data columns of RateData carry no default, so a new row holds DBNull
                // there. A name such as PL1Level, starting with PL and ending with Level, gets the
                // string "OFF". PLP1PwrDev does not end with Level, so it becomes a double.
                table.Columns.Add(column);
            }
            // With onerow, the single row is created from the defaults set above.
            if (onerow)
                table.Rows.Add(table.NewRow());
        }

        /// <summary>
        /// Puts a label before each field of a screen's flow that shows no name of its own (a key or check box shows its
        /// text or its text's column; a label, group, grid or a control holding others needs none): the caption of the
        /// column its tag ("name,table,column") names in the data set, else the field's name.
        /// </summary>
        internal static void LabelFields(Control flow, DataSet dataset)
        {
            // The loop walks a copy of the children because it adds labels to the same collection
            // while it runs.
            foreach (Control field in flow.Controls.Cast<Control>().ToArray())
            {
                // Because && binds tighter than ||, the text-or-Text-binding test applies only to
                // ButtonBase controls such as buttons and check boxes. Labels, group boxes, grids
                // and ContainerControl descendants are always skipped.
                if (field is ButtonBase && (field.Text.Length > 0 || field.DataBindings["Text"] != null) || field is Label || field is GroupBox
                    || field is DataGridView || field is ContainerControl)
                    continue;
                // A null Tag converts to "", which splits into one part, so the field's Name
                // becomes the label text. Only a tag with exactly three parts is looked up in the
                // data set.
                string[] tag = Convert.ToString(field.Tag).Split(',');
                // tag[1] is parsed as the table index and tag[2] is the column name. For example,
                // "numCabLoss,0,CableLoss" yields the caption of CableLoss in table 0. If the
                // column is missing, the lookup returns null and reading Caption throws.
                Label label = new Label { Text = tag.Length == 3 ? dataset.Tables[int.Parse(tag[1])].Columns[tag[2]].Caption : field.Name };
                // Add appends the label at the end of the flow.
                flow.Controls.Add(label);
                // The label then takes the field's current index, which pushes the field one place
                // later. A field at index 3 ends up with its label at 3 and the field at 4.
                flow.Controls.SetChildIndex(label, flow.Controls.GetChildIndex(field));
            }
        }

        /// <summary>
        /// Lists of the screen's combo boxes, the bindings its handlers write back, every control placed on the screen, and its handlers wired.
        /// </summary>
        private void PlaceControls()
        {
            // The combo lists come from mytools arrays, and the bindings below select among these
            // items.
            cboTestMode.Items.AddRange(mytools.SDXTestModes);
            cboInterrType.Items.AddRange(mytools.SDXInterrogationTypeName);
            cboPMode.Items.AddRange(mytools.PowerModeName);
            cboPulseChar.Items.AddRange(mytools.SDXScopePulseChar);
            cboQuad.Items.AddRange(mytools.IReplyQuadrant);
            // the trigger and the port are the scope's, whose list position each copies into the scope's
            cboTrigger.Items.AddRange(measScope.sourcesTrig.Items.Cast<object>().ToArray());
            // Port takes the scope port list item for item, so its positions line up with the
            // scope's own list.
            Port.Items.AddRange(measScope.Port.Items.Cast<object>().ToArray());
            // DropDownList allows only list items to be chosen, so the SelectedItem bindings
            // always carry one of the items added above.
            foreach (ComboBox cbo in new[] { cboTestMode, cboInterrType, cboPMode, cboPulseChar, cboTrigger, cboQuad, Port })
                cbo.DropDownStyle = ComboBoxStyle.DropDownList;

            // Each list starts on its first item, as the code starts from it: the test mode the transponder main page takes
            // while this screen is not made (0), the reply info of interrogation type 0 (TypeTableEntry), the power mode an
            // unset one falls back to (0), the pulse a Mode A reply keeps, and the scope's own trigger, port and quadrant.
            DataTable display = dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display];
            // This writes into row 0 of Display, so CreateSetupDataSet must run first. Items[0]
            // throws if any of these lists is empty. The values are seeded before the bindings are
            // added, so each binding starts on the first item.
            foreach (KeyValuePair<ComboBox, string> start in new Dictionary<ComboBox, string> { { cboTestMode, "TestMode" }, { cboInterrType, "Mode" },
                { cboPMode, "DIPMode" }, { cboPulseChar, "PulseChar" }, { cboTrigger, "TriggerSource" }, { cboQuad, "Quadrant" }, { Port, "PortSource" } })
                display.Rows[0][start.Value] = start.Key.Items[0];
            // Each SelectedItem binding ties a combo box to the matching column of Display's
            // single row, so a change in either one shows in the other.
            cboInterrType.DataBindings.Add("SelectedItem", display, "Mode");
            cboTestMode.DataBindings.Add("SelectedItem", display, "TestMode");
            cboPMode.DataBindings.Add("SelectedItem", display, "DIPMode");
            cboPulseChar.DataBindings.Add("SelectedItem", display, "PulseChar");
            cboTrigger.DataBindings.Add("SelectedItem", display, "TriggerSource");
            cboQuad.DataBindings.Add("SelectedItem", display, "Quadrant");
            Port.DataBindings.Add("SelectedItem", display, "PortSource");
            // The check boxes are bound to columns in the bool list, which default to false.
            chkBurst.DataBindings.Add("Checked", display, "Burst");
            chkDouble.DataBindings.Add("Checked", display, "DoubleI");
            // swTopBottom's Value is bound to Antenna, which is a bool column.
            swTopBottom.DataBindings.Add("Value", display, "Antenna");
            chkInterference.DataBindings.Add("Checked", display, "InterfPulse");
            chkInterlace.DataBindings.Add("Checked", display, "Interlaced");
            chkMSBurstSquitter.DataBindings.Add("Checked", display, "BurstSquitter");
            chkScopeTrigger.DataBindings.Add("Checked", display, "ScopeTrigger");
            chkStartStop.DataBindings.Add("Checked", display, "StartStop");
            chkSuppressionOut.DataBindings.Add("Checked", display, "Suppression");
            // Columns such as BurstNSquitter, CableLoss and Frequency are in no list, so they are
            // double columns defaulting to 0. PRF in Display is also a double, since the Int16
            // rule covers only DBLInterr and InterrTable.
            numBurstNSquitter.DataBindings.Add("Value", display, "BurstNSquitter");
            numBurstSpacing.DataBindings.Add("Value", display, "BurstSpacing");
            numCabLoss.DataBindings.Add("Value", display, "CableLoss");
            numCabLossBot.DataBindings.Add("Value", display, "CableLossBot");
            numDBLSpacing.DataBindings.Add("Value", display, "DoubleSpacing");
            numIRatio.DataBindings.Add("Value", display, "IRatio");
            numPLP1.DataBindings.Add("Value", display, "PLP1PwrDev");
            numPLP2.DataBindings.Add("Value", display, "PLP2PwrDev");
            numPLP3.DataBindings.Add("Value", display, "PLP3PwrDev");
            numPLP4.DataBindings.Add("Value", display, "PLP4PwrDev");
            numPower.DataBindings.Add("Value", display, "Power");
            numPRF.DataBindings.Add("Value", display, "PRF");
            numFreq.DataBindings.Add("Value", display, "Frequency");
            numSuppresionPerc.DataBindings.Add("Value", display, "SuppressionPerc");
            numInterrTriggerOffset.DataBindings.Add("Value", display, "InterrTriggerOffset");
            numIPerBurst.DataBindings.Add("Value", display, "IPerBurst");
            numWS.DataBindings.Add("Value", display, "WS");

            // Each setting control's tag names its display column ("control,table,column"), as the front end reads it.
            foreach (System.Reflection.FieldInfo field in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                if (typeof(Control).IsAssignableFrom(field.FieldType) && field.GetValue(this) is Control named && named.Name.Length == 0)
                    named.Name = field.Name;
            // Every tag is built as Name, then ",0,", then the column, so it relies on the names
            // set by the loop just above. Table 0 is the table the name eXPDRSDXDataSetTables
            // gives to value 0. LabelFields later reads these tags for its captions, so each
            // column named here must exist in that table. A repeated key would make the dictionary
            // initializer throw.
            foreach (KeyValuePair<Control, string> tag in new Dictionary<Control, string> {
                { cboInterrType, "Mode" }, { cboTestMode, "TestMode" }, { cboTrigger, "TriggerSource" }, { cboPulseChar, "PulseChar" },
                { cboPMode, "DIPMode" }, { swTopBottom, "Antenna" }, { numWS, "WS" }, { numAA, "AA" }, { triggerLevel, "TriggerLevel" },
                { cboQuad, "Quadrant" }, { Port, "PortSource" }, { SPR, "SPR" }, { chkStartStop, "StartStop" }, { numPRF, "PRF" },
                { numSuppresionPerc, "SuppressionPerc" }, { chkScopeTrigger, "ScopeTrigger" }, { numInterrTriggerOffset, "InterrTriggerOffset" },
                { numCabLoss, "CableLoss" }, { numCabLossBot, "CableLossBot" }, { cmdDefault, "Default" }, { cmdLoad, "Load" },
                { chkDouble, "DoubleI" }, { chkInterference, "InterfPulse" }, { numIPerBurst, "IPerBurst" }, { chkBurst, "Burst" },
                { swhBurst, "BurstStart" }, { numPower, "Power" }, { chkSuppressionOut, "Suppression" }, { numBurstSpacing, "BurstSpacing" },
                { numFreq, "Frequency" }, { numDBLSpacing, "DoubleSpacing" }, { numIRatio, "IRatio" }, { chkInterlace, "Interlaced" },
                { chkMSBurstSquitter, "BurstSquitter" }, { numBurstNSquitter, "BurstNSquitter" }, { numPLP1, "PLP1PwrDev" },
                { numPLP2, "PLP2PwrDev" }, { numPLP3, "PLP3PwrDev" }, { numPLP4, "PLP4PwrDev" } })
                tag.Key.Tag = tag.Key.Name + ",0," + tag.Value;
            // This tag has two parts, so LabelFields never looks it up in the data set.
            cmdReplyFields.Tag = "Hyperlink,Reply Frame Details Menu";

            // The grids' columns as Enumerations.cs names them.
            foreach (var grid in new[] { Tuple.Create(dgdTransmitter, typeof(eXPDRSDXDBLInterrGridCols)), Tuple.Create(dgdInterrTable, typeof(eXPDRSDXInterrTableDataGrid)),
                Tuple.Create(dgdBlockTx, typeof(eXPDRSDXBlockTxDataGrid)) })
                foreach (string name in Enum.GetNames(grid.Item2))
                    grid.Item1.Columns.Add(name, name);
            // With adding rows turned off, the grids show no blank new-row line, and rows come
            // only from code.
            foreach (DataGridView grid in new[] { dgdTransmitter, dgdInterrTable, dgdBlockTx, dgdReply, dgdDBLReply })
                grid.AllowUserToAddRows = false;

            // The controls' flow lies below the designer's fields (715 x 178), the screen's size holding both.
            FlowLayoutPanel screen = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 2112, AutoScroll = true };
            // The order of this array is the order of the flow. Adding a control to the flow takes
            // it out of its previous parent.
            screen.Controls.AddRange(new Control[] { grpTestMode, cboTestMode, cboInterrType, cboPMode, cboPulseChar, cboQuad, cboTrigger, Port,
                lblAA, numAA, numAAInt, numAAOrig, lblWS, numWS, lblQuadrant, numPRF, numPower, numPwrBottom, numFreq, numCabLoss, numCabLossBot, SPR,
                numPLP1, numPLP2, numPLP3, numPLP4, swTopBottom, chkStartStop, chkDouble, chkInterference, chkInterlace, chkSuppressionOut, numSuppresionPerc,
                chkScopeTrigger, triggerLevel, numInterrTriggerOffset, chkBurst, swhBurst, numIPerBurst, numBurstSpacing, chkMSBurstSquitter, numBurstNSquitter,
                numIRatio, numDBLSpacing, numDBLInterrMC, numDBLInterrMS, numDBLRplyMC, numDBLRplyMS, cmdDefault, cmdLoad, cmdReplyFields,
                grpNormal, grpDBLInterr, dgdTransmitter, grpInterrTable, dgdInterrTable, grpBlockTx, dgdBlockTx,
                grpIReplyInfo, grpIReplyInfoSync, dgdReply, txtReplyContent, txtReplyModeACode, txtRCModeACode, txtReplyAltitude, txtReplayDelay, txtReplyJitter,
                txtReplyDelayMS, txtReplyJitterMS, txtIReplyDelay, txtIReplyJitter, txtTopInterr, txtBottomInterr,
                numMCTopPercReply, numMCBottomPercReply, numMSTopPercReply, numMSBottomPercReply, txtMCTopPercReply, txtMCBottomPercReply, txtMSTopPercReply,
                txtMSBottomPercReply, numReplyTModeC, numReplyBModeC, numReplyTModeS, numReplyBModeS, numReplyTPRF, numReplyBPRF, numReplyMSTPRF, numReplyMSBPRF,
                numReplyMSTPerc, numReplyMSBPerc, txtReplyTModeC, txtReplyBModeC, txtReplyTModeS, txtReplyBModeS, txtReplyTPRF, txtReplyBPRF,
                grpDBLReplyInfo, dgdDBLReply, txtDBLReplyDelay, txtDBLReplyJitter, measScope, splitMain });
            // Labels are inserted only after every control is in the flow, because LabelFields
            // works on the flow's current children.
            LabelFields(screen, dataSetSDX);
            // The flow is docked to the bottom with a fixed height of 2112.
            Controls.Add(screen);
            // BringToFront moves the flow to the front of the z-order, so it draws above any
            // control it overlaps.
            screen.BringToFront();
            // The height 2290 is the designer area's 178 plus the flow's 2112, and the width stays
            // 715.
            Size = new System.Drawing.Size(715, 2290);

            // Each control's handler in the files, on its event.
            cboInterrType.SelectedIndexChanged += cboInterrType_SelectedIndexChanged;
            // The handlers are attached only after the seeding and bindings above, so those steps
            // run before any handler is hooked up.
            cboTrigger.SelectedIndexChanged += cboTrigger_SelectedIndexChanged; cboTestMode.SelectedIndexChanged += cboTestMode_SelectedIndexChanged;
            // swTopBottom and swhBurst report changes through StateChanged, while the numeric
            // fields use AfterChangeValue.
            cboPulseChar.SelectedIndexChanged += cboPulseChar_SelectedIndexChanged; swTopBottom.StateChanged += swTopBottom_StateChanged;
            Port.SelectedIndexChanged += Port_SelectedIndexChanged; numWS.AfterChangeValue += numWS_AfterChangeValue;
            numAA.AfterChangeValue += numAA_AfterChangeValue; triggerLevel.AfterChangeValue += triggerLevel_AfterChangeValue;
            // VisibleChanged and EnabledChanged handlers are wired alongside the value handlers,
            // so showing, hiding, enabling or disabling these controls also runs code.
            cboQuad.SelectedIndexChanged += cboQuad_SelectedIndexChanged; triggerLevel.VisibleChanged += triggerLevel_VisibleChanged;
            numWS.VisibleChanged += numWS_VisibleChanged; numAA.VisibleChanged += numAA_VisibleChanged;
            cboQuad.VisibleChanged += cboQuad_VisibleChanged; SPR.AfterChangeValue += SPR_AfterChangeValue; SPR.VisibleChanged += SPR_VisibleChanged;
            chkStartStop.CheckedChanged += chkStartStop_CheckedChanged; chkStartStop.EnabledChanged += chkStartStop_EnabledChanged;
            numPRF.AfterChangeValue += numPRF_AfterChangeValue; grpTestMode.EnabledChanged += grpTestMode_EnabledChanged;
            grpNormal.EnabledChanged += grpNormal_EnabledChanged; grpBlockTx.EnabledChanged += grpBlockTx_EnabledChanged;
            grpDBLInterr.EnabledChanged += grpDBLInterr_EnabledChanged; cboPMode.SelectedIndexChanged += cboPMode_SelectedIndexChanged;
            // BackgroundWorker runs DoWork on a pool thread. RunWorkerCompleted is raised on the
            // synchronization context current when RunWorkerAsync was called.
            cmdLoad.EnabledChanged += cmdLoad_EnabledChanged; backRateData.DoWork += backRateData_DoWork;
            backRateData.RunWorkerCompleted += backRateData_RunWorkerCompleted; backBurstOneShot.DoWork += backBurstOneShot_DoWork;
            backBurstOneShot.RunWorkerCompleted += backBurstOneShot_RunWorkerCompleted;
            backBurstOneShotCounters.DoWork += backBurstOneShotCounters_DoWork;
            backBurstOneShotCounters.RunWorkerCompleted += backBurstOneShotCounters_RunWorkerCompleted;
            cmdDefault.EnabledChanged += cmdDefault_EnabledChanged; numSuppresionPerc.AfterChangeValue += numSuppresionPerc_AfterChangeValue;
            numSuppresionPerc.VisibleChanged += numSuppresionPerc_VisibleChanged; numPwrBottom.AfterChangeValue += numPwrBottom_AfterChangeValue;
            chkScopeTrigger.CheckedChanged += chkScopeTrigger_CheckedChanged;
            numInterrTriggerOffset.AfterChangeValue += numInterrTriggerOffset_AfterChangeValue;
            numPower.AfterChangeValue += numPower_AfterChangeValue; numPLP1.AfterChangeValue += numPLP1_AfterChangeValue;
            numPLP2.AfterChangeValue += numPLP2_AfterChangeValue; numPLP3.AfterChangeValue += numPLP3_AfterChangeValue;
            // The reply grid reacts to a cell double click rather than to a change of value.
            numPLP4.AfterChangeValue += numPLP4_AfterChangeValue; dgdReply.CellDoubleClick += dgdReply_CellDoubleClick;
            cmdLoad.TextChanged += cmdLoad_TextChanged; numCabLoss.AfterChangeValue += numCabLoss_AfterChangeValue;
            numCabLossBot.AfterChangeValue += numCabLossBot_AfterChangeValue; numDBLSpacing.AfterChangeValue += numDBLSpacing_AfterChangeValue;
            chkMSBurstSquitter.CheckedChanged += chkMSBurstSquitter_CheckedChanged;
            numBurstNSquitter.AfterChangeValue += numBurstNSquitter_AfterChangeValue; cmdDefault.TextChanged += cmdDefault_TextChanged;
            // The group boxes get VisibleChanged handlers as well as EnabledChanged ones.
            grpBlockTx.VisibleChanged += grpBlockTx_VisibleChanged; grpDBLInterr.VisibleChanged += grpDBLInterr_VisibleChanged;
            grpNormal.VisibleChanged += grpNormal_VisibleChanged; chkInterference.CheckedChanged += chkInterference_CheckedChanged;
            chkInterference.EnabledChanged += chkInterference_EnabledChanged; grpInterrTable.EnabledChanged += grpInterrTable_EnabledChanged;
            grpInterrTable.VisibleChanged += grpInterrTable_VisibleChanged; numIPerBurst.AfterChangeValue += numIPerBurst_AfterChangeValue;
            numBurstSpacing.AfterChangeValue += numBurstSpacing_AfterChangeValue; numFreq.AfterChangeValue += numFreq_AfterChangeValue;
            chkBurst.CheckedChanged += chkBurst_CheckedChanged; chkBurst.EnabledChanged += chkBurst_EnabledChanged;
            swhBurst.StateChanged += swhBurst_StateChanged; chkDouble.CheckedChanged += chkDouble_CheckedChanged;
            chkInterlace.CheckedChanged += chkInterlace_CheckedChanged; numIRatio.AfterChangeValue += numIRatio_AfterChangeValue;
            // swhBurst has three handlers in all: StateChanged, InteractionModeChanged and,
            // further up, its place among the tagged controls.
            swhBurst.InteractionModeChanged += swhBurst_InteractionModeChanged; numAAInt.AfterChangeValue += numAAInt_AfterChangeValue;
            chkSuppressionOut.CheckedChanged += chkSuppressionOut_CheckedChanged;
            // chkSuppressionOut is wired on both CheckedChanged and EnabledChanged, as
            // chkStartStop, chkBurst and chkInterference are.
            chkSuppressionOut.EnabledChanged += chkSuppressionOut_EnabledChanged;
        }
    }
}
