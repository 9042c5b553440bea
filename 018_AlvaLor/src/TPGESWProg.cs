/*
 * Lists firmware components in a grid and fills each row's new version, image file and programming
 * tick from a script file named in a text box. Which script keys are read depends on a release
 * number and a chip size passed in through InitializeSWProg. Load builds the rows with blank
 * cells. A change to the path text re-reads the script when the file exists, or clears those cells
 * when it does not. It then sets the Execute flag in the Enable table and raises
 * EventScriptFileOnTextChanged. The other handlers pass button, text box and background worker
 * events on to public events, and the public fields hold working state for the code that
 * subscribes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using TalsaVex;
using TPGEFruitPower;
using GarneVik;

namespace AlvaLor
{
    /// <summary>
    /// Each delegate has the (sender, EventArgs) shape of a standard event handler, so any method
    /// written for the matching control event can be attached. The public events further down are
    /// declared with these types and receive the original control as sender.
    /// </summary>
    public delegate void cmdSWUpdRefresh_OnTextChanged(object sender, System.EventArgs e);
    public delegate void cmdOpenScript_OnClick(object sender, System.EventArgs e);
    public delegate void cmdOpenScript_OnTextChanged(object sender, System.EventArgs e);
    public delegate void cmdExecute_OnClick(object sender, System.EventArgs e);
    public delegate void cmdExecute_OnTextChanged(object sender, System.EventArgs e);
    public delegate void cmdSWAssign_OnClick(object sender, System.EventArgs e);
    public delegate void cmdCancel_OnTextChanged(object sender, System.EventArgs e);
    public delegate void txtScriptFile_OnTextChanged(object sender, System.EventArgs e);
    /// <summary>
    /// This one carries ProgressChangedEventArgs, so subscribers get the ProgressPercentage and
    /// UserState passed to the worker's ReportProgress call.
    /// </summary>
    public delegate void backProgramming_OnProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e);
    public delegate void txtScriptFile_OnReadOnlyChanged(object sender, System.EventArgs e);

    public partial class TPGESWProg : UserControl
    {
        /// <summary>
        /// Public lists kept on the control so subscribing code can store data next to the grid.
        /// ArrayList holds untyped objects, so every item read back must be cast to the type that
        /// was stored.
        /// </summary>
        public ArrayList LImageFiles = new ArrayList();
        public ArrayList LFirmwareIndex = new ArrayList();
        /// <summary>
        /// posLImageFiles starts at 0 and currentImageFiles at -1. Both are short, so by default an
        /// unchecked increment past 32767 wraps to -32768 instead of throwing.
        /// </summary>
        public short posLImageFiles = 0;
        public short currentImageFiles = -1;
        /// <summary>
        /// Both strings start empty rather than null, so subscribers can call string members on
        /// them without a null check until some code assigns null.
        /// </summary>
        public string actionName = "";
        public string actionResult = "";
        /// <summary>
        /// Enum fields start at the underlying value 0 until assigned; nothing in this class sets
        /// them.
        /// </summary>
        public eProgrammingStates primaryprgState;
        public eProgrammingStates secondaryprgState;
        /// <summary>
        /// Both page counters are ints starting at 0 and are set only by code outside this class.
        /// </summary>
        public int numberPages;
        public int currentPage;
        /// <summary>
        /// Release number that selects which numbered script keys txtScriptFile_TextChanged reads
        /// for every firmware group. It stays at the default 2 until InitializeSWProg replaces it.
        /// With release 2, the DSP, IO, receiver module, transmitter module and chamber rows read
        /// their 01 keys, and the switch row reads Version02 and ImageFile02.
        /// </summary>
        private byte myrelease = 2;
        /// <summary>
        /// Chip size used only for releases 20, 21, 80 and 85. There, 0 keeps the switch row
        /// unticked and exactly 128 selects its higher-numbered keys. The default 4 falls into the
        /// other-size branch.
        /// </summary>
        private byte myaseepromsize = 4;

        /// <summary>
        /// The designer part builds every child control, wires the private handlers below and
        /// creates the Display and Enable tables. Grid rows are not created here; Load adds them.
        /// </summary>
        public TPGESWProg() { InitializeComponent(); }

        /// <summary>
        /// Stores the release and chip size without touching the grid. The values are used only
        /// when the script path text changes, so call this before the path is set. A call made
        /// afterwards takes effect on the next text change.
        /// </summary>
        public void InitializeSWProg(byte release, byte aschipsize)
        {
            myrelease = release;
            myaseepromsize = aschipsize;
        }

        /// <summary>
        /// Runs once when the control loads. Adds the grid rows, adjusts the first four column
        /// widths, and writes a display name, empty version, image and status strings and an
        /// unticked box into each row. The later handlers rely on these empty strings.
        /// </summary>
        private void TPGESWProg_Load(object sender, EventArgs e)
        {
            // Adds (int)RxDSP - (int)IORX + 1 rows. Rows are then indexed by each eFirmWareRows
            // member's integer value, so every member used below must lie between IORX and RxDSP,
            // and IORX must map to row 0.
            for (eFirmWareRows i = eFirmWareRows.IORX; i <= eFirmWareRows.RxDSP; i++)
                dgdFirmWare.Rows.Add();
            // Shifts width toward the name column. Column 0 gains 20 pixels, and columns 1 to 3
            // lose 10, 15 and 20. In the designer's order these are Firmware, Current Version,
            // Programming and New Version, so the Image File and Status columns are not changed
            // here.
            dgdFirmWare.Columns[0].Width = dgdFirmWare.Columns[0].Width + 20;
            dgdFirmWare.Columns[1].Width = dgdFirmWare.Columns[1].Width - 10;
            dgdFirmWare.Columns[2].Width = dgdFirmWare.Columns[2].Width - 15;
            dgdFirmWare.Columns[3].Width = dgdFirmWare.Columns[3].Width - 20;
            // Each row gets its label, and its text cells get empty strings instead of null. That
            // lets dgdFirmWare_CellValueChanged and the script loader call ToString and Length on
            // these cells.
            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.SWFirmware].Value = "Receiver DSP";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.CurrentVersion].Value = "";
            // Setting a cell in code raises CellValueChanged for the Programming column.
            // CurrentVersion was set to an empty string on the line above, so the handler's first
            // test is false. Because of the short-circuit, it never reads NewVersion, which this
            // row has not yet set. Keep CurrentVersion assigned before Programming.
            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.Programming].Value = false;
            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.Status].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.SWFirmware].Value = "Transmitter DSP";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.CurrentVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.Programming].Value = false;
            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.Status].Value = "";
            // Rows are written out of enum order. Each block picks its row by enum value, so the
            // order of the blocks does not change the result.
            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.SWFirmware].Value = "IO Receiver";
            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.CurrentVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.Programming].Value = false;
            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.Status].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.SWFirmware].Value = "IO Transmitter";
            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.CurrentVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.Programming].Value = false;
            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.Status].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.SWFirmware].Value = "Receiver Module #1";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.CurrentVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.Programming].Value = false;
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.Status].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.SWFirmware].Value = "Receiver Module #2";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.CurrentVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.Programming].Value = false;
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.Status].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.SWFirmware].Value = "Transmitter Module #1";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.CurrentVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.Programming].Value = false;
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.Status].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.SWFirmware].Value = "Transmitter Module #2";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.CurrentVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.Programming].Value = false;
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.Status].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.SWFirmware].Value = "Transmitter Module #3";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.CurrentVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.Programming].Value = false;
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.Status].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.SWFirmware].Value = "Antenna&Switch";
            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.CurrentVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.Programming].Value = false;
            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.Status].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.SWFirmware].Value = "Chamber";
            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.CurrentVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.Programming].Value = false;
            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.Status].Value = "";        
            // Removes the grid's default selection of the first cell, so no row shows highlighted
            // after loading.
            dgdFirmWare.ClearSelection();
        }

        /// <summary>
        /// Forwarding pattern used by every public event in this class. The designer wires a
        /// private handler to the child control, and that handler passes the original sender and
        /// arguments on only when something has subscribed, because invoking a null event would
        /// throw.
        /// </summary>
        public event cmdOpenScript_OnClick EventOpenScriptOnClick;
        private void cmdOpenScript_Click(object sender, EventArgs e)
        {
            if (EventOpenScriptOnClick != null) EventOpenScriptOnClick(sender, e);
        }

        /// <summary>
        /// Clicking Execute only raises this event. Whether the Execute flag in the Enable table is
        /// honoured is left to subscribers and to whatever binds that table.
        /// </summary>
        public event cmdExecute_OnClick EventExecuteOnClick;
        private void cmdExecute_Click(object sender, EventArgs e)
        {
            if (EventExecuteOnClick != null) EventExecuteOnClick(sender, e);
        }

        /// <summary>
        /// cmdOpenScript's Text is bound to the Select column of the Display table. A change to
        /// that column's value updates the button text and then reaches subscribers through this
        /// event.
        /// </summary>
        public event cmdOpenScript_OnTextChanged EventOpenScriptOnTextChanged;
        private void cmdOpenScript_TextChanged(object sender, EventArgs e)
        {
            if (EventOpenScriptOnTextChanged != null) EventOpenScriptOnTextChanged(sender, e);
        }

        /// <summary>
        /// cmdExecute's Text is bound to the Execute column of the Display table, so relabelling
        /// through that table arrives here as a text change.
        /// </summary>
        public event cmdExecute_OnTextChanged EventExecuteOnTextChanged;
        private void cmdExecute_TextChanged(object sender, EventArgs e)
        {
            if (EventExecuteOnTextChanged != null) EventExecuteOnTextChanged(sender, e);
        }

        /// <summary>
        /// Reloads the grid's new-version data from the script every time the path text changes,
        /// whether by typing or by assignment in code.
        /// </summary>
        public event txtScriptFile_OnTextChanged EventScriptFileOnTextChanged;
        private void txtScriptFile_TextChanged(object sender, EventArgs e)
        {
            // With no subscriber the method returns before any grid or Enable work. Nothing is
            // loaded or cleared until owning code attaches to EventScriptFileOnTextChanged.
            if (EventScriptFileOnTextChanged == null) return;
            // The branch depends only on whether a file exists at the current text. A path typed
            // character by character fails this test, and clears the rows, on every keystroke
            // until it names an existing file.
            if (File.Exists(txtScriptFile.Text))
            {
                // Six switches follow, one per firmware group: DSPs, IO boards, receiver modules,
                // transmitter modules, the switch and the chamber. Each maps myrelease to a
                // numbered key suffix, then reads Version and ImageFile with that suffix plus the
                // unsuffixed Update key from the group's section. A release in no case, such as 10
                // or 30, leaves that group's cells as they were.
                switch (myrelease)
                {
                    // Releases 0 to 9 read the 01 keys for both DSP rows.
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        {
                            // Each of the three values per row comes from its own call, which
                            // takes the script path, a section name and a key.
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "Version01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "ImageFile01");
                            // The box is ticked when the uppercased Update value contains YES
                            // anywhere, so yes, Yes and YES all tick it and any other text clears
                            // it. Update has no release suffix, so every release reads the same
                            // flag for a section.
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "Version01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "ImageFile01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Releases 50 to 55 read the 02 keys for both DSP rows.
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "Version02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "ImageFile02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "Version02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "ImageFile02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Releases 20 and 21 read the 03 keys.
                    case 20:
                    case 21:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "Version03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "ImageFile03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "Version03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "ImageFile03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Releases 80 and 85 share the 04 keys here. The transmitter module and
                    // chamber-size logic further down treat some of these releases differently.
                    case 80:
                    case 85:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "Version04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "ImageFile04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxDSP].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverDSP", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "Version04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "ImageFile04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxDSP].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterDSP", "Update").ToUpper().Contains("YES");
                        }
                        break;
                }



                // IO receiver and transmitter rows use the same release grouping as the DSP rows:
                // 0 to 9 read 01, 50 to 55 read 02, 20 and 21 read 03, and 80 and 85 read 04.
                switch (myrelease)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "Version01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "ImageFile01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "Version01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "ImageFile01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "Version02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "ImageFile02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "Version02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "ImageFile02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    case 20:
                    case 21:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "Version03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "ImageFile03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "Version03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "ImageFile03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    case 80:
                    case 85:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "Version04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "ImageFile04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IORX].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOReceiver", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "Version04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "ImageFile04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.IOTx].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "IOTransmitter", "Update").ToUpper().Contains("YES");
                        }
                        break;
                }


                // Receiver module rows split the 0 to 9 range. Releases 0 to 2 read the 01 keys
                // and 3 to 9 read the 02 keys, so every later release reads one suffix higher than
                // in the DSP and IO switches.
                switch (myrelease)
                {
                    case 0:
                    case 1:
                    case 2:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "Version01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "ImageFile01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "Version01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "ImageFile01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Example: release 5 reads Version02 here but Version01 for the DSP and IO
                    // rows.
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "Version02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "ImageFile02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "Version02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "ImageFile02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Releases 50 to 55 read the 03 keys here, where the DSP and IO rows read 02.
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "Version03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "ImageFile03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "Version03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "ImageFile03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Releases 20 and 21 read the 04 keys.
                    case 20:
                    case 21:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "Version04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "ImageFile04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "Version04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "ImageFile04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Releases 80 and 85 read the 05 keys. Example: with release 85, the DSP and
                    // IO rows read Version04 while both receiver module rows read Version05.
                    case 80:
                    case 85:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "Version05");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "ImageFile05");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "Version05");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "ImageFile05");
                            dgdFirmWare.Rows[(int)eFirmWareRows.RxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "ReceiverModule2", "Update").ToUpper().Contains("YES");
                        }
                        break;
                }


                // Transmitter modules use the finest split. Every release from 0 to 9 except 8
                // reads 01, 8 reads 02, 50 to 54 read 03, 55 reads 04, 20 reads 05, 21 reads 06,
                // 80 reads 07 and 85 reads 08. All three module rows always take the same suffix.
                switch (myrelease)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 9:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Version01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "ImageFile01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Version01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "ImageFile01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Version01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "ImageFile01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Release 8 is left out of the list above so that it alone reads the 02 keys.
                    case 8:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Version02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "ImageFile02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Version02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "ImageFile02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Version02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "ImageFile02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Releases 50 to 54 read the 03 keys.
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Version03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "ImageFile03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Version03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "ImageFile03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Version03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "ImageFile03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Release 55 is split from 50 to 54 here and reads the 04 keys, although the
                    // other groups treat 50 to 55 alike.
                    case 55:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Version04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "ImageFile04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Version04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "ImageFile04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Version04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "ImageFile04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Release 20 reads the 05 keys.
                    case 20:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Version05");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "ImageFile05");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Version05");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "ImageFile05");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Version05");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "ImageFile05");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Release 21 reads the 06 keys, so 20 and 21 differ only in this group.
                    case 21:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Version06");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "ImageFile06");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Version06");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "ImageFile06");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Version06");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "ImageFile06");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Release 80 reads the 07 keys.
                    case 80:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Version07");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "ImageFile07");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Version07");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "ImageFile07");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Version07");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "ImageFile07");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // Release 85 reads the 08 keys, the highest suffix used in this method.
                    case 85:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Version08");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "ImageFile08");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod1].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule1", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Version08");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "ImageFile08");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod2].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule2", "Update").ToUpper().Contains("YES");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Version08");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "ImageFile08");
                            dgdFirmWare.Rows[(int)eFirmWareRows.TxMod3].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "TransmitterModule3", "Update").ToUpper().Contains("YES");
                        }
                        break;
                }

                // Switch row grouping: 0 and 1 read 01, 2 to 6 read 02, 7 to 9 read 03, and 50 to
                // 55 read 04. For 20, 21, 80 and 85, the chip size also decides the key and
                // whether the box can be ticked.
                switch (myrelease)
                {
                    case 0:
                    case 1:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Version01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "ImageFile01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // The default release 2 lands here, so a control that never calls
                    // InitializeSWProg reads Version02 and ImageFile02 for the switch.
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Version02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "ImageFile02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    case 7:
                    case 8:
                    case 9:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Version03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "ImageFile03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Version04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "ImageFile04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    // For releases 20 and 21, the tick is set before the version and image keys
                    // are chosen. Both depend on myaseepromsize.
                    case 20:
                    case 21:
                        {
                            // The tick needs YES in Update and a nonzero chip size. With size 0
                            // the box stays clear whatever the script says.
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Update").ToUpper().Contains("YES") && (myaseepromsize != 0);
                            // Only exactly 128 selects the 07 keys; any other size, including 0
                            // and the default 4, reads the 05 keys. Example: release 21 with size
                            // 128 reads Version07 and ImageFile07, and with size 64 it reads
                            // Version05.
                            if (myaseepromsize == 128)
                            {
                                dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Version07");
                                dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "ImageFile07");
                            }
                            else
                            {
                                dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Version05");
                                dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "ImageFile05");
                            }
                        }
                        break;
                    // Releases 80 and 85 follow the same rule with the suffixes moved up by one.
                    case 80:
                    case 85:
                        {
                            // Size 128 reads the 08 keys and any other size reads 06. Example:
                            // release 80 with size 4 reads Version06, and the box ticks only when
                            // Update contains YES.
                            dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Update").ToUpper().Contains("YES") && (myaseepromsize != 0);
                            if (myaseepromsize == 128)
                            {
                                dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Version08");
                                dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "ImageFile08");
                            }
                            else
                            {
                                dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "Version06");
                                dgdFirmWare.Rows[(int)eFirmWareRows.Switch].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "AntennaSwitch", "ImageFile06");
                            }
                        }
                        break;
                }

                // Chamber rows use the DSP grouping: 0 to 9 read 01, 50 to 55 read 02, 20 and 21
                // read 03, and 80 and 85 read 04.
                switch (myrelease)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "Version01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "ImageFile01");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "Version02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "ImageFile02");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    case 20:
                    case 21:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "Version03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "ImageFile03");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "Update").ToUpper().Contains("YES");
                        }
                        break;
                    case 80:
                    case 85:
                        {
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.NewVersion].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "Version04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.ImageFile].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "ImageFile04");
                            dgdFirmWare.Rows[(int)eFirmWareRows.Chamber].Cells[(int)eFirmWareColumns.Programming].Value = ApplicationConfig.GetConfigValueFromPathName(txtScriptFile.Text, "Chamber", "Update").ToUpper().Contains("YES");
                        }
                        break;
                }
                // Row 0 of the Enable table must exist by the time a valid path is entered, or
                // this indexer throws. A path that does not exist sets this back to false.
                dataSetSWUpdate.Tables["Enable"].Rows[0][(int)eDisplayColumns.Execute] = true; // Execute button is enabled
            }
            else
            {
                // When no file exists, each row loses its tick, new version and image file. Name,
                // current version and status are kept. The Rows.Count bound makes the loop stop
                // early, or add nothing, when the text changes before Load has added rows, so it
                // never indexes past the last row.
                for (eFirmWareRows i = eFirmWareRows.IORX; i <= eFirmWareRows.RxDSP && (int)i < dgdFirmWare.Rows.Count; i++)
                {
                    dgdFirmWare.Rows[(int)i].Cells[(int)eFirmWareColumns.Programming].Value = false;
                    dgdFirmWare.Rows[(int)i].Cells[(int)eFirmWareColumns.NewVersion].Value = "";
                    dgdFirmWare.Rows[(int)i].Cells[(int)eFirmWareColumns.ImageFile].Value = "";
                }
                // Guarded by the row count, so an empty Enable table just skips the flag. A newly
                // added Enable row starts with Execute false from its column default, so the flag
                // only turns true once a script file has been found.
                if (dataSetSWUpdate.Tables["Enable"].Rows.Count > 0) dataSetSWUpdate.Tables["Enable"].Rows[0][(int)eDisplayColumns.Execute] = false; // Execute button is disabled
            }
            // Raised last in both branches, so subscribers see the grid and the Execute flag
            // already updated for the new path. The early return above guarantees a subscriber
            // exists here.
            EventScriptFileOnTextChanged(sender, e);
        }

        /// <summary>
        /// Runs for every cell change, including the assignments made in code during Load and
        /// script reloads. Only changes to the Programming column in real rows go past the first
        /// check.
        /// </summary>
        private void dgdFirmWare_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for header cells, so header changes are skipped as well.
            if (e.RowIndex < 0 || e.ColumnIndex != (int)eFirmWareColumns.Programming) return;
            // newVersion ends up true only when the current version is non-empty, the new version
            // is non-empty, and the two strings differ. Example: current 1.2 and new 1.3 give
            // true; 1.3 and 1.3 give false; an empty current version gives false.
            bool newVersion = dgdFirmWare.Rows[e.RowIndex].Cells[(int)eFirmWareColumns.CurrentVersion].Value.ToString().Length > 0;
            // The && short-circuits, so the NewVersion cell is read only after the CurrentVersion
            // test passes. Each read calls ToString on the cell value, so that value must not be
            // null when it is reached.
            newVersion = newVersion && (dgdFirmWare.Rows[e.RowIndex].Cells[(int)eFirmWareColumns.NewVersion].Value.ToString().Length > 0);
            // String == compares characters ordinally, so 1.30 and 1.3, or values that differ only
            // in case or trailing spaces, count as different versions.
            newVersion = newVersion && !(dgdFirmWare.Rows[e.RowIndex].Cells[(int)eFirmWareColumns.CurrentVersion].Value.ToString() == dgdFirmWare.Rows[e.RowIndex].Cells[(int)eFirmWareColumns.NewVersion].Value.ToString());
            // The image file name must also be non-empty for the combined condition to hold. Its
            // ToString is called only when newVersion is already true.
            if (newVersion && (dgdFirmWare.Rows[e.RowIndex].Cells[(int)eFirmWareColumns.ImageFile].Value.ToString().Length > 0))
            {
            }
        }

        /// <summary>
        /// In the designer part, cmdCancel's Text is bound to the Cancel column of the Display
        /// table after EndInit. Changes to that value reach subscribers through this event.
        /// </summary>
        public event cmdCancel_OnTextChanged EventCancelOnTextChanged;
        private void cmdCancel_TextChanged(object sender, EventArgs e)
        {
            if (EventCancelOnTextChanged != null) EventCancelOnTextChanged(sender, e);
        }

        /// <summary>
        /// backProgramming has WorkerReportsProgress and WorkerSupportsCancellation set. DoWork
        /// runs on a thread-pool thread, so subscribers must not touch controls directly. They
        /// report through ReportProgress and check CancellationPending to stop when cancelled.
        /// </summary>
        public event backProgramming_OnDoWork EventProgrammingOnDoWork;
        private void backProgramming_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Anything the subscriber stores in e.Result, or any exception it throws, comes back
            // through RunWorkerCompleted as Result or Error.
            if (EventProgrammingOnDoWork != null) EventProgrammingOnDoWork(sender, e);
        }

        /// <summary>
        /// RunWorkerCompleted is raised on the thread that called RunWorkerAsync when that thread
        /// has a Windows Forms synchronization context. Subscribers can then update the grid here
        /// and read the outcome from e.Error, e.Cancelled and e.Result.
        /// </summary>
        public event backProgramming_OnRunWorkerCompleted EventProgrammingOnRunWorkerCompleted;
        private void backProgramming_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (EventProgrammingOnRunWorkerCompleted != null) EventProgrammingOnRunWorkerCompleted(sender, e);
        }

        /// <summary>
        /// ProgressChanged follows the same threading rule, so subscribers can update controls such
        /// as progressBar, listLog and the log text boxes from the worker's reports.
        /// </summary>
        public event backProgramming_OnProgressChanged EventProgrammingOnProgressChanged;
        private void backProgramming_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (EventProgrammingOnProgressChanged != null) EventProgrammingOnProgressChanged(sender, e);
        }

        /// <summary>
        /// Forwarded so subscribers learn when the path box is locked or unlocked. The script is
        /// not re-read, because only a text change triggers loading.
        /// </summary>
        public event txtScriptFile_OnReadOnlyChanged EventScriptFileOnReadOnlyChanged;
        private void txtScriptFile_ReadOnlyChanged(object sender, EventArgs e)
        {
            if (EventScriptFileOnReadOnlyChanged != null) EventScriptFileOnReadOnlyChanged(sender, e);
        }

        /// <summary>
        /// cmdRefresh's Text is bound to the Refresh column of the Display table, whose default is
        /// Refresh Versions. Changes to that value arrive here.
        /// </summary>
        public event cmdSWUpdRefresh_OnTextChanged EventSWUpdRefreshOnTextChanged;
        private void cmdRefresh_TextChanged(object sender, EventArgs e)
        {
            if (EventSWUpdRefreshOnTextChanged != null) EventSWUpdRefreshOnTextChanged(sender, e);
        }

        /// <summary>
        /// cmdAssign sits next to listLog in the left log panel. Its click is forwarded under this
        /// name for subscribers to act on.
        /// </summary>
        public event cmdSWAssign_OnClick EventSWAssignScriptFileOnClick;
        private void cmdAssign_Click(object sender, EventArgs e)
        {
            if (EventSWAssignScriptFileOnClick != null) EventSWAssignScriptFileOnClick(sender, e);
        }
    }
}
