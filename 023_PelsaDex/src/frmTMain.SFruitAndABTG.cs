/*
 * Handles the touch-screen events of the SFruit table mode and the helpers of the ABTG traffic
 * generator mode on the main form. Reset, Load and Save buttons do their work when their caption
 * is switched to a transient "…ing" text, then put the idle caption back both on the button and in
 * row 0 of currentDataSet; the Start/Stop checkbox sends the table or stops the scenario, and five
 * numeric edits react according to tpgeSFruitTable.actionEvent. CopyVCOMXMLFiles places the three
 * VCOM XML files under the startup folder, where DoVCOMMessagesList reads them to set up the
 * MTGCOUNTER/MTGPARAM1 link. The remaining methods copy values between the datasets of the main
 * screen, the TG mode and the IP dialog, and keep the own-aircraft row of dgdIntruders,
 * myIntruderIDList and the summary grid in step.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using TPGEUtilities;
using AlvaLor;
using TalsaVex;
using TPGEMessage;
using SYTATIX;

namespace PelsaDex
{
    // Description résumée de frmTMain.
    public partial class frmTMain : Form
    {
        #region Méthodes Evènementielles Touch Screen - SFruit Table Mode

        // Example d'événement d'interface utilisateur pour une commande qui a changée dans l'UI utilisateur.
        // 1 - HandleEventRow_XOnTextChanged( Sender, e) : pour Button Text value = {Resetting, Loading, Saving}
        // 2 - HandleEventRow_XOnCheckedChanged(Sender, e) : pour checkBox {Start, Stop}
        // 3 - HandleEventRow_XOnAfterChangeValue(Sender, e) : pour Numeric Value entry = {Mode, ExValid, Operation, FruitNumber, Fruit Type}

        private void HandleEventSFruitResetOnTextChanged(System.Object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if this handler is ever attached to a control
            // that is not a Button.
            Button The_Object = (Button)sender;
            
            try
            {
                // Setting Text below raises TextChanged again, but "Reset" does not contain
                // "Resetting", so the second call does nothing and there is no loop.
                if (The_Object.Text.ToString().Contains("Resetting"))
                {
                    tpgeSFruitTable.ResetFruitTable();
                    The_Object.Text = "Reset";
                    // Column 5 of row 0 holds the Reset caption in the dataset; writing it too
                    // keeps the data source from pushing the "Resetting" text back onto the
                    // button.
                    currentDataSet.Tables[0].Rows[0][5] = "Reset";
                }
            }
            catch (Exception Ex)
            {
                // The exception is otherwise dropped; the only recovery is putting the idle
                // caption back on the button and in the dataset, so the button can be pressed
                // again.
                Ex.ToString();
                The_Object.Text = "Reset";
                currentDataSet.Tables[0].Rows[0][5] = "Reset";
            }
        }

        /// <summary>
        /// Same pattern as the Reset handler: work only on the "Loading" caption, then restore
        /// "Load" in the button and in column 3 of dataset row 0.
        /// </summary>
        private void HandleEventSFruitLoadOnTextChanged(object sender, System.EventArgs e)
        {
            Button The_Object = (Button)sender;
            try
            {
                if (The_Object.Text.ToString().Contains("Loading"))
                {
                    // Opens the file browser for a .CSV file with the LoadSFruitTable action; the
                    // caption is restored only after this call returns or throws.
                    ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadSFruitTable, ".CSV");
                    The_Object.Text = "Load";
                    currentDataSet.Tables[0].Rows[0][3] = "Load";
                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
                The_Object.Text = "Load";
                currentDataSet.Tables[0].Rows[0][3] = "Load";
            }
        }

        /// <summary>
        /// Same pattern as Load, keyed on "Saving", with the idle caption "Save" kept in column 4
        /// of dataset row 0.
        /// </summary>
        private void HandleEventSFruitSaveOnTextChanged(object sender, System.EventArgs e)
        {
            Button The_Object = (Button)sender;
            
            try
            {
                if (The_Object.Text.ToString().Contains("Saving"))
                {
                    // Uses the SaveSFruitTable action with a "Save File As" title; the chosen
                    // action, not this handler, decides what is written.
                    ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveSFruitTable, ".CSV");
                    The_Object.Text = "Save";
                    currentDataSet.Tables[0].Rows[0][4] = "Save";
                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
                The_Object.Text = "Save";
                currentDataSet.Tables[0].Rows[0][4] = "Save";
            }
        }

        //Gestion dans le cas de SFruits Tables des boutons Start & StopSelected Scenario
        private void HandleEventSFruitStartStopOnCheckedChanged(object sender, System.EventArgs e)
        {
            // The Tag must hold at least three comma-separated parts; part 1 is read as an index
            // and part 2 as a name, and a shorter Tag throws IndexOutOfRangeException.
            CheckBox The_Object = (CheckBox)sender;
            string[] BindingSourceTag = The_Object.Tag.ToString().Split(',');
            // Convert.ToInt16 throws on text that is not a number or lies outside −32768..32767,
            // so a Tag such as "x,abc,Start" fails here before any check.
            int Tag_idx = Convert.ToInt16(BindingSourceTag[1]);
            string Tag_Name = BindingSourceTag[2];

            // A negative index or an empty name makes the handler ignore the change completely,
            // including the scenario flags.
            if ((Tag_idx >= 0) && (Tag_Name.Length > 0))
            {
                if (The_Object.DataBindings["Checked"].IsBinding)
                {
                    // Pushes the new Checked state into the bound column at once instead of
                    // waiting for validation; AcceptChanges then marks every row of the whole
                    // dataset unchanged.
                    The_Object.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                IsScenarioRunning = The_Object.Checked;
                // scenarioRunning follows the checkbox, but scenarioTypeSelected is only set when
                // starting and keeps its last value on stop.
                scenarioRunning = (IsScenarioRunning == true) ? eScenarioType.ScenarioRunning : eScenarioType.ScenarioStopped;

                if ( IsScenarioRunning == true )
                {
                    scenarioTypeSelected = eScenarioType.ScenarioSFruitTable;
                }
                
                if (The_Object.Checked == true)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // The wait cursor covers the send; afterwards the cursor goes back to Hand
                    // when touch controls are active, otherwise Default.
                    DoSendingFruitTableDatatoDSP();

                    this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
                else 
                {
                    // On stop all four DoTTG7000…Mode flags are raised before the kernel is told
                    // to stop and the mode is set to idle.
                    DoTTG7000TCASMode = true;
                    DoTTG7000PELRIZAMode = true;
                    DoTTG7000UATMode = true;
                    DoTTG7000MRMode = true;

                    FromUIToKernel.Scenario_Stop();
                    ScenarioMode = eTTGScenarioMode.ScenarioModeIdle;
                    // The background thread is only signalled when doBackProcessWaitOne says it is
                    // waiting.
                    if (this.doBackProcessWaitOne == true)
                    {
                        this.doBackProcess.Set();// Signe le Thread en attente
                    }
                } // The_Object.Checked != true
            }
        }

        /// <summary>
        /// The DF4, DF5, DF17, DF20 and DF21 handlers have identical bodies and share the Tag rules
        /// of the Start/Stop handler.
        /// </summary>
        private void HandleEventSFruitDF4OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit The_Object = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] BindingSourceTag = The_Object.Tag.ToString().Split(',');
            int Tag_idx = Convert.ToInt16(BindingSourceTag[1]);
            string Tag_Name = BindingSourceTag[2];
            
            if ((Tag_idx >= 0) && (Tag_Name.Length > 0))
            {
                // to_do refreshes the split collection buttons at once; authorized only raises
                // AuthorizedRefreshPages for later; any other state does nothing here.
                switch (tpgeSFruitTable.actionEvent)
                {
                    case eActionEvent.to_do :
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;

                    case eActionEvent.authorized:
                        AuthorizedRefreshPages =  true;
                        break;
                }
                // Whatever state was found, actionEvent is left at UI_event, so the next change
                // takes neither branch unless other code sets to_do or authorized again.
                tpgeSFruitTable.actionEvent = eActionEvent.UI_event;
            }
        }

        private void HandleEventSFruitDF5OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit The_Object = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] BindingSourceTag = The_Object.Tag.ToString().Split(',');
            int Tag_idx = Convert.ToInt16(BindingSourceTag[1]);
            string Tag_Name = BindingSourceTag[2];

            if ((Tag_idx >= 0) && (Tag_Name.Length > 0))
            {
                switch (tpgeSFruitTable.actionEvent)
                {
                    case eActionEvent.to_do :
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;

                    case eActionEvent.authorized:
                        AuthorizedRefreshPages =  true;
                        break;
                }
                tpgeSFruitTable.actionEvent = eActionEvent.UI_event;
            }
        }

        private void HandleEventSFruitDF17OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit The_Object = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] BindingSourceTag = The_Object.Tag.ToString().Split(',');
            int Tag_idx = Convert.ToInt16(BindingSourceTag[1]);
            string Tag_Name = BindingSourceTag[2];

            if ((Tag_idx >= 0) && (Tag_Name.Length > 0))
            {
                switch (tpgeSFruitTable.actionEvent)
                {
                    case eActionEvent.to_do :
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;

                    case eActionEvent.authorized:
                        AuthorizedRefreshPages =  true;
                        break;
                }
                tpgeSFruitTable.actionEvent = eActionEvent.UI_event;
            }
        }

        private void HandleEventSFruitDF20OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit The_Object = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] BindingSourceTag = The_Object.Tag.ToString().Split(',');
            int Tag_idx = Convert.ToInt16(BindingSourceTag[1]);
            string Tag_Name = BindingSourceTag[2];

            if ((Tag_idx >= 0) && (Tag_Name.Length > 0))
            {
                switch (tpgeSFruitTable.actionEvent)
                {
                    case eActionEvent.to_do :
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;

                    case eActionEvent.authorized:
                        AuthorizedRefreshPages =  true;
                        break;
                }
                tpgeSFruitTable.actionEvent = eActionEvent.UI_event;
            }
        }

        private void HandleEventSFruitDF21OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit The_Object = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] BindingSourceTag = The_Object.Tag.ToString().Split(',');
            int Tag_idx = Convert.ToInt16(BindingSourceTag[1]);
            string Tag_Name = BindingSourceTag[2];

            if ((Tag_idx >= 0) && (Tag_Name.Length > 0))
            {
                switch (tpgeSFruitTable.actionEvent)
                {
                    case eActionEvent.to_do :
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;

                    case eActionEvent.authorized:
                        AuthorizedRefreshPages =  true;
                        break;
                }
                tpgeSFruitTable.actionEvent = eActionEvent.UI_event;
            }
        }

        private void HandleEventSFruitTableOnCellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Any cell change in the SFruit table only re-evaluates which soft keys are enabled;
            // the edited value itself is not read here.
            ThruCollectionForEnablingSoftKeys();
        }
        #endregion
        #region Méthodes internes Super Traffic Generator

        // ************************************Mode STG - Methodes
        private void UpdateMainScreenFromABTG()
        {
            this.Cursor = Cursors.WaitCursor;
            
            // Table 3 row 0 column 9 of the main screen dataset and table 0 row 0 column 0 of the
            // TG mode dataset hold the same value; this method and the next copy it in opposite
            // directions.
            DataRow dr = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0];
            dr.BeginEdit();
            // The TG mode value is turned into text and parsed as Int16, so e.g. "3" becomes 3,
            // while non-numeric or out-of-range text throws and leaves the row in edit mode.
            dr[9] = Convert.ToInt16(tcasATGMode.dataSetTGMode.Tables[0].Rows[0][0].ToString());
            dr.EndEdit();

            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        private void UpdateABTGFromMainScreen()
        {
            this.Cursor = Cursors.WaitCursor;

            DataRow dr = tcasATGMode.dataSetTGMode.Tables[0].Rows[0];
            dr.BeginEdit();
            // This direction copies the cell object as it is, without conversion.
            dr[0] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][9];
            dr.EndEdit();

            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }



        /// <summary>
        /// Takes the path of any file in the source folder and copies Applications.xml,
        /// Machines.xml and Messages.xml from that folder; returns true only when all three were
        /// copied.
        /// </summary>
        public bool CopyVCOMXMLFiles(string sourcepathname)
        {
            bool bcopy = false;
            try
            {
                // Create Directory if doesn't exist
                if (Directory.Exists(Application.StartupPath + "\\VCOM XML Files") == false)
                {
                    // The target folder is created before the source files are checked, so it can
                    // exist even when nothing is copied.
                    Directory.CreateDirectory(Application.StartupPath + "\\VCOM XML Files");
                }

                // Get presence of the three files
                bool Exist0 = File.Exists(sourcepathname.Substring(0, sourcepathname.LastIndexOf('\\') + 1) + "Applications.xml");
                // The folder is the text up to and including the last backslash, e.g.
                // "D:\Data\setup.xml" gives "D:\Data\"; with no backslash LastIndexOf gives -1,
                // the prefix is empty and the names are looked up in the current directory.
                bool Exist1 = File.Exists(sourcepathname.Substring(0, sourcepathname.LastIndexOf('\\') + 1) + "Machines.xml");
                bool Exist2 = File.Exists(sourcepathname.Substring(0, sourcepathname.LastIndexOf('\\') + 1) + "Messages.xml");

                // Copy them
                if (Exist0 && Exist1 != false && Exist2 != false)
                {
                    // Copies overwrite existing targets; if one copy throws, files already copied
                    // stay and the method returns false.
                    File.Copy(sourcepathname.Substring(0, sourcepathname.LastIndexOf('\\') + 1) + "Applications.xml",
                            Application.StartupPath + "\\VCOM XML Files\\Applications.xml", true);

                    File.Copy(sourcepathname.Substring(0, sourcepathname.LastIndexOf('\\') + 1) + "Machines.xml",
                            Application.StartupPath + "\\VCOM XML Files\\Machines.xml", true);

                    File.Copy(sourcepathname.Substring(0, sourcepathname.LastIndexOf('\\') + 1) + "Messages.xml",
                            Application.StartupPath + "\\VCOM XML Files\\Messages.xml", true);

                    bcopy = true;
                }
                else
                {
                    // Builds the list of missing names: e.g. all three missing gives
                    // "Applications.xml,Machines.xml and Messages.xml", while only the first and
                    // last missing gives "Applications.xml and Messages.xml".
                    StringBuilder filenames = new StringBuilder();
                    if (Exist0 == false)
                    {
                        filenames.Append("Applications.xml");
                    }
                    if (Exist1 == false)
                    {
                        if (filenames.Length > 0) { filenames.Append(","); };
                        filenames.Append("Machines.xml");
                    }
                    if (Exist2 == false)
                    {
                        if (filenames.Length > 0) { filenames.Append(" and "); };
                        filenames.Append("Messages.xml");
                    }
                    //Error message
                    int missingCount = (Exist0 ? 0 : 1) + (Exist1 ? 0 : 1) + (Exist2 ? 0 : 1);

                    // missingCount picks the plural wording, e.g. two missing files give
                    // "Inexistent files : ".
                    string mymessage = ((missingCount > 1)?"Inexistent files : ":"Inexistent file : ") + filenames.ToString();

                    // The message is stamped with the local time and passed with true to
                    // TTGInterface_Messages; the method then returns false.
                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + mymessage, true);
                }


            }
            catch (System.Exception ex)
            {
                // Any exception, such as an access error on copy, is reported the same way and the
                // method returns false.
                TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + ex.Message, true);
            }
            return bcopy;
        }

        #endregion
        #region Méthodes interne Mode Traffic Generator

        /// <summary>
        /// Do parsing VCOM messages to get information for Mode Traffic Generator
        /// </summary>
        public void DoVCOMMessagesList()
        {
            // Variables issues de la lecture des messages MTGCOUNTER et MTGPARAM1
            string m_MTGCOUNTER_producerUrl = "";
            // These defaults are used whenever a message is not found or a field cannot be parsed:
            // port 2000, and for MTGCOUNTER a header of 4 and length of 15.
            Int16 m_MTGCOUNTER_producerPort = 2000;
            int m_MTGCOUNTER_Header = 4;
            int m_MTGCOUNTER_MsgLength = 15;
            bool m_MTGCOUNTER_UDP = false;
            bool m_MTGCOUNTER_Client = true;

            string m_MTGPARAM1_producerUrl = "";
            Int16 m_MTGPARAM1_producerPort = 2000;
            int m_MTGPARAM1_Header = 5;
            // MTGPARAM1 defaults: header 5 and length 277.
            int m_MTGPARAM1_MsgLength = 277;
            bool m_MTGPARAM1_UDP = false;
            bool m_MTGPARAM1_Client = true;

            //Variables issues de conversion de chaine
            Int16 x = 0;
            // x and y are only out targets for the TryParse calls below.
            int y = 0;

            //Check Exist VCOM files
            if ((System.IO.File.Exists(Application.StartupPath + "\\VCOM XML Files\\Applications.xml") == true) &&
                (System.IO.File.Exists(Application.StartupPath + "\\VCOM XML Files\\Machines.xml") == true) &&
                (System.IO.File.Exists(Application.StartupPath + "\\VCOM XML Files\\Messages.xml") == true))
            {
                //Generate the MessagesList
                myVCOMInfo.CreateVMessagesList(Application.StartupPath);

                //Make sure MTGCOUNTER and MTGPARAM1 are definded in VMessagesList
                if (myVCOMInfo.LVMessages.Count > 0)
                {
                    //Limit the use of timer in Refresh method
                    tcasATGMode.LoadingVCOMXML = true;

                    //MTGCOUNTER message if exists in VCOM Configuration files
                    int i = myVCOMInfo.LVMessages.FindIndex(vm => vm.Name == "MTGCOUNTER");
                    // Producer entries are read by position: 0 URL, 1 port, 2 protocol text, 3
                    // role text; fewer than four entries throws here.
                    if (i >= 0)
                    {
                        //Get Producer Info
                        tcasATGMode.RePlayingRate = myVCOMInfo.LVMessages[i].CommunicationPeriod;
                        m_MTGCOUNTER_producerUrl = (string)myVCOMInfo.LVMessages[i].Producer[0];
                        // A port that does not parse as Int16, e.g. "70000" or "abc", falls back
                        // to 2000.
                        m_MTGCOUNTER_producerPort = (Int16.TryParse(myVCOMInfo.LVMessages[i].Producer[1].ToString(), out x)) ? x : (Int16)2000;
                        // Any protocol text that does not contain "TCP" (case ignored) counts as
                        // UDP.
                        m_MTGCOUNTER_UDP = !myVCOMInfo.LVMessages[i].Producer[2].ToString().ToUpper().Contains("TCP");
                        // The Client flag is true only when the role text contains "SERVER", case
                        // ignored.
                        m_MTGCOUNTER_Client = myVCOMInfo.LVMessages[i].Producer[3].ToString().ToUpper().Contains("SERVER");

                        //Get header length from headers declaration
                        if (myVCOMInfo.LVMessages[i].Headers.Count >= 2)
                        {
                            foreach (ArrayList hdr in myVCOMInfo.LVMessages[i].Headers)
                            {
                                if (hdr.Contains("Identifier"))
                                {
                                    // The header value comes from element 3 of the header list
                                    // that contains "Identifier"; if it does not parse, the
                                    // fallback is 4 for TCP and 24 otherwise.
                                    m_MTGCOUNTER_Header = int.TryParse(hdr[3].ToString(), out y) ? y : (myVCOMInfo.LVMessages[i].Producer[2].ToString().ToUpper().Contains("TCP") ? 4 : 24);
                                }
                                if (hdr.Contains("Length"))
                                {
                                    // Headers are only scanned when there are at least two; a
                                    // later matching header overwrites an earlier one.
                                    m_MTGCOUNTER_MsgLength = int.TryParse(hdr[3].ToString(), out y) ? y : 15;
                                }
                            }
                        }
                    }

                    //MTGPARAM1 message if exists in VCOM Configuration files
                    i = myVCOMInfo.LVMessages.FindIndex(vm => vm.Name == "MTGPARAM1");
                    // i is reused, so from here it refers to MTGPARAM1, and the check below looks
                    // MTGCOUNTER up again.
                    if (i >= 0)
                    {
                        //Get Producer Info
                        m_MTGPARAM1_producerUrl = (string)myVCOMInfo.LVMessages[i].Producer[0];
                        m_MTGPARAM1_producerPort = (Int16.TryParse(myVCOMInfo.LVMessages[i].Producer[1].ToString(), out x)) ? x : (Int16)2000;
                        m_MTGPARAM1_UDP = !myVCOMInfo.LVMessages[i].Producer[2].ToString().ToUpper().Contains("TCP");
                        m_MTGPARAM1_Client = myVCOMInfo.LVMessages[i].Producer[3].ToString().ToUpper().Contains("SERVER");

                        //Get header length from headers declaration
                        if (myVCOMInfo.LVMessages[i].Headers.Count >= 2)
                        {
                            foreach (ArrayList hdr in myVCOMInfo.LVMessages[i].Headers)
                            {
                                if (hdr.Contains("Identifier"))
                                {
                                    // Same rules as for MTGCOUNTER, with fallbacks 5 for TCP and
                                    // 25 otherwise, and 277 for the length.
                                    m_MTGPARAM1_Header = int.TryParse(hdr[3].ToString(), out y) ? y : (myVCOMInfo.LVMessages[i].Producer[2].ToString().ToUpper().Contains("TCP") ? 5 : 25);
                                }
                                if (hdr.Contains("Length"))
                                {
                                    m_MTGPARAM1_MsgLength = int.TryParse(hdr[3].ToString(), out y) ? y : 277;
                                }
                            }
                        }
                    }

                    //if MTGCOUNTER and MTGPARAM1 producers are consistants
                    if ((i >= 0 || myVCOMInfo.LVMessages.FindIndex(vm => vm.Name == "MTGCOUNTER") >= 0) &&
                        (m_MTGCOUNTER_producerUrl == m_MTGPARAM1_producerUrl) &&
                        (m_MTGCOUNTER_producerPort == m_MTGPARAM1_producerPort) &&
                        (m_MTGCOUNTER_UDP == m_MTGPARAM1_UDP) &&
                        (m_MTGCOUNTER_Client == m_MTGPARAM1_Client))
                    {
                        // Even with matching producers, setup goes on only for UDP or when the
                        // Client flag is set; a TCP link whose role text lacks "SERVER" ends in
                        // the inconsistency message.
                        if (m_MTGCOUNTER_UDP == true || m_MTGCOUNTER_Client == true)
                        {
                            // The TG mode dialog gets protocol, address and port from MTGCOUNTER;
                            // because of the check above they equal those of MTGPARAM1.
                            tcasATGMode.swhProtocolType.Value = m_MTGCOUNTER_UDP;
                            tcasATGMode.txtTGIP.Text = m_MTGCOUNTER_producerUrl;
                            tcasATGMode.numTPPort.Value = m_MTGCOUNTER_producerPort;
                            tcasATGMode.SetHeadersID(m_MTGCOUNTER_Header, m_MTGCOUNTER_MsgLength, m_MTGPARAM1_Header, m_MTGPARAM1_MsgLength);

                            // The same four lengths go to the kernel; the early return skips the
                            // error message.
                            FromUIToKernel.MelriTixTrafficGenerator_SetMTGCounterMTGPARAM(m_MTGCOUNTER_Header, m_MTGCOUNTER_MsgLength, m_MTGPARAM1_Header, m_MTGPARAM1_MsgLength);
                            return;
                        }
                    }

                    // Reached when neither message is found, when producers differ, or when the
                    // TCP/role rule fails; nothing is reported when the message list is empty or a
                    // VCOM file is missing.
                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Traffic Generator Mode - Inconsistent definition between messages MTGCOUNTER and MTGPARAM1.", true);
                }
            }
        }

        private void UpdateIPDialogFromTGMode()
        {
            // Only the TG mode dialog is checked for null; tcasIPDialog and the row 0 of both
            // tables must exist.
            if (tcasATGMode != null)
            {
                this.Cursor = Cursors.WaitCursor;

                DataRow dr = tcasIPDialog.dataSetIPDialog.Tables[0].Rows[0];
                dr.BeginEdit();
                // The IP dialog columns are filled from TG mode row 0 by a fixed index map, e.g.
                // dialog column 0 from TG column 9 and dialog columns 12 and 13 from TG columns 25
                // and 26.
                dr[0] = tcasATGMode.dataSetTGMode.Tables[0].Rows[0][9];
                dr[1] = tcasATGMode.dataSetTGMode.Tables[0].Rows[0][3];
                dr[2] = tcasATGMode.dataSetTGMode.Tables[0].Rows[0][7];
                dr[12] = tcasATGMode.dataSetTGMode.Tables[0].Rows[0][25];
                dr[13] = tcasATGMode.dataSetTGMode.Tables[0].Rows[0][26];
                dr[3] = tcasATGMode.dataSetTGMode.Tables[0].Rows[0][4];
                dr[4] = tcasATGMode.dataSetTGMode.Tables[0].Rows[0][8];
                // Column 7 comes from the "Bind" key of the "SocketOptions" section of the TG
                // settings file instead of the TG dataset; Convert.ToBoolean throws unless the
                // text is "True" or "False" in any case, and a null value gives false.
                dr[7] = Convert.ToBoolean(GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000TGSettingsFile, "SocketOptions", "Bind"));
                dr[8] = tcasATGMode.dataSetTGMode.Tables[0].Rows[0][21];
                dr[9] = tcasATGMode.dataSetTGMode.Tables[0].Rows[0][22];
                dr[10] = tcasATGMode.dataSetTGMode.Tables[0].Rows[0][23];
                dr[11] = tcasATGMode.dataSetTGMode.Tables[0].Rows[0][24];
                dr.EndEdit();

                this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Builds one text cell per grid column, fills the own-aircraft values and appends the row;
        /// cells not set here stay null.
        /// </summary>
        private void ABTG_AddOwnRow()
        {
            //Setup cell values
            string[] my_cells = new string[tcasATGMode.dgdIntruders.Columns.Count];
            
            // Own source 4 takes the ID from cboOwnID, which must have a selected item; any other
            // source uses "OWN".
            if (tcasATGMode.numOwnSource.Value != 4)
            {
                my_cells[(int)eTPGEATGModeIntruderGrid.IntruderID] = "OWN";
            }
            else
            {
                my_cells[(int)eTPGEATGModeIntruderGrid.IntruderID] = tcasATGMode.cboOwnID.SelectedItem.ToString();
            }
            // The Mode S address is shown either as upper-case hex padded to 6, e.g. 0xABC gives
            // "000ABC", or as octal padded to 8, e.g. 255 gives "00000377".
            my_cells[(int)eTPGEATGModeIntruderGrid.Mode_S_SourceAddress] = (MSAddressHexFormat == true) ? mytools.OwnModeSAA.ToString("X").PadLeft(6, '0') : Convert.ToString(mytools.OwnModeSAA, 8).PadLeft(8, '0');
            my_cells[(int)eTPGEATGModeIntruderGrid.AircraftType] = "TCAS Only";
            my_cells[(int)eTPGEATGModeIntruderGrid.Mode_S_SourceActive] = "Active";
            my_cells[(int)eTPGEATGModeIntruderGrid.MonitorMode] = "N/A";
            my_cells[(int)eTPGEATGModeIntruderGrid.WeightClass] = "Airborne";

            // Position cells are fixed-point invariant text right-aligned in 11 characters, e.g.
            // 48.5 gives "  48.500000"; ADSBEntry−1 holds altitude and ADSBEntry+2..+5 hold
            // heading, EW and NS velocity and vertical rate.
            my_cells[(int)eTPGEATGModeIntruderGrid.ADSBEntry] = mytools.OwnLatitude.ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
            my_cells[(int)eTPGEATGModeIntruderGrid.ADSBEntry + 1] = mytools.OwnLongitude.ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
            my_cells[(int)eTPGEATGModeIntruderGrid.ADSBEntry - 1] = mytools.OwnAltitude.ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);
            my_cells[(int)eTPGEATGModeIntruderGrid.ADSBEntry + 2] = mytools.AdjustTrackTo180Interval(mytools.OwnHeading).ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
            my_cells[(int)eTPGEATGModeIntruderGrid.ADSBEntry + 3] = mytools.OwnEWVelocity.ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
            my_cells[(int)eTPGEATGModeIntruderGrid.ADSBEntry + 4] = mytools.OwnNSVelocity.ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
            my_cells[(int)eTPGEATGModeIntruderGrid.ADSBEntry + 5] = mytools.OwnVerticalRate.ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);
            my_cells[(int)eTPGEATGModeIntruderGrid.UATTargetAddress] = "N/A";
            //Create row and colors 
            ownRowNumber = tcasATGMode.dgdIntruders.Rows.Add(my_cells);
            tcasATGMode.dgdIntruders.Rows[ownRowNumber].DefaultCellStyle.ForeColor = Color.Red;
            tcasATGMode.dgdIntruders.Rows[ownRowNumber].DefaultCellStyle.BackColor = Color.White;

            //Update Intruders list and Summary
            myIntruderIDList.Add(my_cells[(int)eTPGEATGModeIntruderGrid.IntruderID]);
            // Counts the own row under "TCAS Only" and sets the total to the length of
            // myIntruderIDList.
            ABTG_UpdateTypeSummary(my_cells[(int)eTPGEATGModeIntruderGrid.AircraftType], 1);
            tcasATGMode.dgdISummary[(int)eTPGEATGModeGridIndex.SummaryTable, (int)eISummaryIndex.TotalTargetsValue].Value = myIntruderIDList.Count.ToString();
        }
        private void ABTG_SetOwnAircraft()
        {
            //Set TGEngine a new own aircraft source  
            FromUIToKernel.MelriTixTrafficGenerator_OwnAircraftSource((Byte)tcasATGMode.numOwnSource.Value);

            FromUIToKernel.MelriTixTrafficGenerator_LongTimeNoSee((Byte)tcasATGMode.numLongTimeNoSee.Value);

            //Set own aircraft source information FromUIToKernel & Tools
            SetOwnAircraftSource((Byte)tcasATGMode.numOwnSource.Value);

            //Set TACS own aircraft ID (Assumilated in the Mode S address)
            if (tcasATGMode.numOwnSource.Value != 4)
            {
                // Any source other than 4 sends the fixed number 16777215 as own ID; source 4
                // sends the ID chosen in cboOwnID.
                FromUIToKernel.OwnAircraft_OwnID(16777215.ToString());
            }
            else
            {
                FromUIToKernel.OwnAircraft_OwnID(tcasATGMode.cboOwnID.SelectedItem.ToString());
            }

            // An empty grid gets a fresh own row; with source 0 only address, latitude, longitude,
            // altitude and heading of the existing row are refreshed, and other sources leave the
            // row as it is.
            if (tcasATGMode.dgdIntruders.Rows.Count <= 0)
            {
                //First create own if targetlist does not exist
                ABTG_AddOwnRow();
            }
            else if (tcasATGMode.numOwnSource.Value == 0)
            {
                //if selected, update only Own aircraft internal fields in Intruders list
                ABTG_UpdateOwnRow(eTPGEATGModeIntruderGrid.Mode_S_SourceAddress, (UInt32)mytools.OwnModeSAA);
                ABTG_UpdateOwnRow(eTPGEATGModeIntruderGrid.ADSBEntry, mytools.OwnLatitude);
                ABTG_UpdateOwnRow(eTPGEATGModeIntruderGrid.ADSBEntry + 1, mytools.OwnLongitude);
                ABTG_UpdateOwnRow(eTPGEATGModeIntruderGrid.ADSBEntry - 1, mytools.OwnAltitude);
                ABTG_UpdateOwnRow(eTPGEATGModeIntruderGrid.ADSBEntry + 2, mytools.AdjustTrackTo180Interval(mytools.OwnHeading));
            }

            //Set TCAS Own aircraft Mode, Altitude and Heading to TGEngine
            FromUIToKernel.Scenario_OwnReport(Convert.ToDouble(tcasATGMode.dgdIntruders[(int)eTPGEATGModeIntruderGrid.ADSBEntry, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                              Convert.ToDouble(tcasATGMode.dgdIntruders[(int)eTPGEATGModeIntruderGrid.ADSBEntry + 1, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                              Convert.ToDouble(tcasATGMode.dgdIntruders[(int)eTPGEATGModeIntruderGrid.ADSBEntry - 1, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                              Convert.ToDouble(tcasATGMode.dgdIntruders[(int)eTPGEATGModeIntruderGrid.ADSBEntry + 2, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture));

        }

        /// <summary>
        /// Adds sign to the count in column 1 of any summary row 0..2 whose column 0 equals name
        /// exactly, e.g. name "TCAS Only" with count "3" and sign 1 gives 4; a name matching no row
        /// changes nothing.
        /// </summary>
        private void ABTG_UpdateTypeSummary(string name, short sign)
        {
            //Update the Summary tab for the target aircraft types
            if (tcasATGMode.dgdISummary[0, 0].Value.ToString().CompareTo(name) == 0)
            {
                tcasATGMode.dgdISummary[1, 0].Value = Convert.ToInt32(tcasATGMode.dgdISummary[1, 0].Value.ToString()) + sign;
            }
            if (tcasATGMode.dgdISummary[0, 2].Value.ToString().CompareTo(name) == 0)
            {
                tcasATGMode.dgdISummary[1, 2].Value = Convert.ToInt32(tcasATGMode.dgdISummary[1, 2].Value.ToString()) + sign;
            }
            if (tcasATGMode.dgdISummary[0, 1].Value.ToString().CompareTo(name) == 0)
            {
                tcasATGMode.dgdISummary[1, 1].Value = Convert.ToInt32(tcasATGMode.dgdISummary[1, 1].Value.ToString()) + sign;
            }
        }

        /// <summary>
        /// Resets the three per-type counters to 0; the total targets cell is not touched here.
        /// </summary>
        private void ABTG_ClearTypeSummary()
        {
            //Clear the Summary tab for the target aircraft types
            tcasATGMode.dgdISummary[(int)eISummaryIndex.TargetsValue, (int)eISummaryIndex.FixedValue].Value = 0;
            tcasATGMode.dgdISummary[(int)eISummaryIndex.TargetsValue, (int)eISummaryIndex.RotorValue].Value = 0;
            tcasATGMode.dgdISummary[(int)eISummaryIndex.TargetsValue, (int)eISummaryIndex.FixedAndRotorValue].Value = 0;
        }

        /// <summary>
        /// Clears the rows, the ID list and the type counters, then adds the own row back when the
        /// grid is empty, so the own aircraft stays in the grid.
        /// </summary>
        private void ABTG_ClearIntruderGrid()
        {
            tcasATGMode.dgdIntruders.Rows.Clear();
            myIntruderIDList.Clear();
            ABTG_ClearTypeSummary();

            //Own aircraft as part of the Intruder Grid
            if (tcasATGMode.dgdIntruders.Rows.Count <= 0)
            {
                ABTG_AddOwnRow();
            }
        }
        #endregion
    }
}
