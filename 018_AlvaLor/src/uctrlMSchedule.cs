/*
 * A user control that lists schedule intervals in a read-only grid and edits the selected interval
 * through numeric editors, a check box and Add/Remove buttons, all bound to row 0 of the Display
 * table in dataSetMSSchedule. InitializeControls writes identifiers and limits into that row and
 * sets the power and rate ranges. SetEnableControls writes flags into row 0 of the Enable table
 * and sets which grid columns are visible. Entering a grid row copies its cells into the Display
 * row while ChangingRow is set, and editor changes write back into the current grid row. Row 0 of
 * both tables must exist before any of this runs, and the event handlers act only when the
 * matching public event has a subscriber.
 */
namespace AlvaLor {
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Data;
  using System.Globalization;
  using TPGEUtilities;

  /// <summary>
  /// Each delegate copies the signature of one button, editor, check box or grid event, and each
  /// one types one of the public events declared below.
  /// </summary>
  public delegate void cmdMSSchedAdd_OnTextChanged(object sender, EventArgs e);
  public delegate void cmdMSSchedRemove_OnTextChanged(object sender, EventArgs e);
  public delegate void numMSSchedStart_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
  public delegate void numMSSchedStop_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
  public delegate void numMSSchedRate_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
  public delegate void chkMSSchedEnable_OnCheckedChanged(object sender, EventArgs e);
  public delegate void dgdMSSchedule_OnRowEnter(object sender, DataGridViewCellEventArgs e);
  public delegate void dgdMSSchedule_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
  public delegate void dgdMSSchedule_OnKeyDown(object sender, KeyEventArgs e);
  public delegate void numMSSchedPowerSquitter_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);

  public class TPGEMLatMSSchedule : System.Windows.Forms.UserControl {

    #region EVENTS
    /// <summary>
    /// The private handlers raise these events only when a subscriber is attached. The Add and
    /// Remove events fire when the button Text changes through its binding to the Display Add and
    /// Remove columns, not when the button is clicked.
    /// </summary>
    public event cmdMSSchedAdd_OnTextChanged EventMSSchedAddOnTextChanged;
    public event cmdMSSchedRemove_OnTextChanged EventMSSchedRemoveOnTextChanged;
    public event numMSSchedStart_OnAfterChangeValue EventMSSchedStartOnAfterChangeValue;
    public event numMSSchedStop_OnAfterChangeValue EventMSSchedStopOnAfterChangeValue;
    public event numMSSchedRate_OnAfterChangeValue EventMSSchedRateOnAfterChangeValue;
    public event chkMSSchedEnable_OnCheckedChanged EventMSSchedEnableOnCheckedChanged;
    public event dgdMSSchedule_OnRowEnter EventMSScheduleOnRowEnter;
    public event dgdMSSchedule_OnCellDoubleClick EventMSScheduleOnCellDoubleClick;
    public event dgdMSSchedule_OnKeyDown EventMSScheduleOnKeyDown;
    public event numMSSchedPowerSquitter_OnAfterChangeValue EventMSSchedPowerSquitterOnAfterChangeValue;
    #endregion
    /// <summary>
    /// Supplies the power resolution, precision and range tables, the release-number test and the
    /// channel lookup used by InitializeControls.
    /// </summary>
    TPGEUtilities.TPGEUtility myTools = new TPGEUtilities.TPGEUtility();
    /// <summary>
    /// Set to true by dgdSchedule_RowEnter while it copies a grid row into the Display table. The
    /// editor handlers check it so that this copy is not written back into the grid.
    /// </summary>
    public bool ChangingRow;
    /// <summary>
    /// Holds the quarterresolution flag from InitializeControls, which chooses two decimals (F2) or
    /// none (F0) when power is written to the grid.
    /// </summary>
    private bool ready25;

    #region INITIALIZATION
    public TPGEMLatMSSchedule() {
      InitializeComponent();
      ChangingRow = false;
    }
    #endregion

    #region CONTROL
    /// <summary>
    /// Fills the identifier and limit columns of Display row 0, then sets the power range and, for
    /// Dynamic types only, the rate range. With any other type the rate editor keeps its previous
    /// range (0.5 to 5 from the designer).
    /// </summary>
    public void InitializeControls(byte txreleasenumber, double startsecs, double stopsecs, int maskid, long rowid, short pwrmin, short pwrmax, string stypesquitter, eScenarioType scetype, string ichannel, string maskname, bool quarterresolution, int testmode) {
      Type etype = typeof(eIType);
      this.ready25 = quarterresolution;
      // Columns 5, 6, 8, 12 and 15 are IStartingAt, IStoppingAt, MaskID, RowID and Name.
      dataSetMSSchedule.Tables[0].Rows[0][5] = startsecs;
      dataSetMSSchedule.Tables[0].Rows[0][6] = stopsecs;
      dataSetMSSchedule.Tables[0].Rows[0][8] = maskid;
      dataSetMSSchedule.Tables[0].Rows[0][12] = rowid;
      dataSetMSSchedule.Tables[0].Rows[0][15] = maskname;

      // With quarterresolution, the power step, format and limits come from myTools. Otherwise
      // pwrmin and pwrmax are used as given, and PowerPrecision and PowerStep keep their current
      // values.
      if (quarterresolution) {
        numPowerSquitter.CoercionInterval = myTools.PowerResolutionDotOne;
        numPowerSquitter.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(myTools.PowerPrecisionDotOne);

        // The table row is 2 for an MLatMSS scenario in sensitivity test mode and 3 in every other
        // case. Column 0 of that row is the minimum and column 1 is the maximum. For example, a
        // 7000 release outside sensitivity mode gets the range TTG7000PwrRanges[0][3,0] to
        // TTG7000PwrRanges[0][3,1].
        numPowerSquitter.Range = myTools.Is7000(txreleasenumber) ? new NationalInstruments.UI.Range(myTools.TTG7000PwrRanges[0][((scetype == eScenarioType.MLatMSS) && (testmode == (int)eTestMode.SensitivityTest)) ? 2 : 3, 0], myTools.TTG7000PwrRanges[0][((scetype == eScenarioType.MLatMSS) && (testmode == (int)eTestMode.SensitivityTest)) ? 2 : 3, 1]) : new NationalInstruments.UI.Range(myTools.TTG5000PwrRanges[0][((scetype == eScenarioType.MLatMSS) && (testmode == (int)eTestMode.SensitivityTest)) ? 2 : 3, 0], myTools.TTG5000PwrRanges[0][((scetype == eScenarioType.MLatMSS) && (testmode == (int)eTestMode.SensitivityTest)) ? 2 : 3, 1]);
        dataSetMSSchedule.Tables[0].Rows[0][16] = myTools.PowerPrecisionDotOne;
        dataSetMSSchedule.Tables[0].Rows[0][17] = myTools.PowerResolutionDotOne;
        // Stores the same limits as the editor range: column 11 (PowerMin) takes column 0 of the
        // table row, and column 10 (PowerMax) takes column 1.
        dataSetMSSchedule.Tables[0].Rows[0][11] = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][((scetype == eScenarioType.MLatMSS) && (testmode == (int)eTestMode.SensitivityTest)) ? 2 : 3, 0] : myTools.TTG5000PwrRanges[0][((scetype == eScenarioType.MLatMSS) && (testmode == (int)eTestMode.SensitivityTest)) ? 2 : 3, 0];
        dataSetMSSchedule.Tables[0].Rows[0][10] = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][((scetype == eScenarioType.MLatMSS) && (testmode == (int)eTestMode.SensitivityTest)) ? 2 : 3, 1] : myTools.TTG5000PwrRanges[0][((scetype == eScenarioType.MLatMSS) && (testmode == (int)eTestMode.SensitivityTest)) ? 2 : 3, 1];
      } else {
        numPowerSquitter.Range = new NationalInstruments.UI.Range(pwrmin, pwrmax);
        dataSetMSSchedule.Tables[0].Rows[0][10] = pwrmax;
        dataSetMSSchedule.Tables[0].Rows[0][11] = pwrmin;
      }

      // Columns 13 and 14 are RateMin and RateMax, and they are always written with the same
      // bounds as numRate.Range.
      if (stypesquitter == Enum.GetName(etype, eIType.Dynamic)) {
        switch (scetype) {
          case eScenarioType.MLat:
            // In an MLat scenario, channels 4 and 5 raise the lowest rate from 0.5 to 1.
            switch (myTools.GetPelrizaChannel(ichannel)) {
              case 4 :
              case 5 :
                numRate.Range = new NationalInstruments.UI.Range(1, 5);
                dataSetMSSchedule.Tables[0].Rows[0][13] = 1;
                dataSetMSSchedule.Tables[0].Rows[0][14] = 5;
                break;
              default :
                numRate.Range = new NationalInstruments.UI.Range(0.5, 5);
                dataSetMSSchedule.Tables[0].Rows[0][13] = 0.5;
                dataSetMSSchedule.Tables[0].Rows[0][14] = 5;
                break;
            }
            if (stypesquitter == Enum.GetName(etype, eIType.Velocity)) {
              numRate.Range = new NationalInstruments.UI.Range(0.5, 1);
              dataSetMSSchedule.Tables[0].Rows[0][13] = 0.5;
              dataSetMSSchedule.Tables[0].Rows[0][14] = 1;
            }
            break;
          default :
            numRate.Range = new NationalInstruments.UI.Range(0.5, 5);
            dataSetMSSchedule.Tables[0].Rows[0][13] = 0.5;
            dataSetMSSchedule.Tables[0].Rows[0][14] = 5;
            break;
        }
      }
    }
    /// <summary>
    /// Column 4 of the grid (power) follows showpower for every squitter type. Enable-table flags
    /// change only for the Dynamic and Velocity types, and any other type leaves them untouched.
    /// </summary>
    public void SetEnableControls(bool status, string stypesquitter, bool velocity, bool showdynrate, bool showpower) {
      Type etype = typeof(eIType);

      // Enable-table indices are 0 Enable, 1 StartTime, 2 StopTime, 3 Remove, 4 Rate, 5 Add and 6
      // Power.
      dgdSchedule.Columns[4].Visible = showpower;
      if (stypesquitter == Enum.GetName(etype, eIType.Dynamic)) {
        dataSetMSSchedule.Tables[1].Rows[0][1] = status;
        dataSetMSSchedule.Tables[1].Rows[0][2] = status;
        dataSetMSSchedule.Tables[1].Rows[0][0] = status;
        // The Rate flag needs both status and showdynrate; for example, status false with
        // showdynrate true gives false.
        dataSetMSSchedule.Tables[1].Rows[0][4] = (status) ? showdynrate : false;
        // The Remove flag is true only when the grid holds two or more rows. The Add flag (index
        // 5) is not changed for Dynamic.
        dataSetMSSchedule.Tables[1].Rows[0][3] = (dgdSchedule.Rows.Count > 1);
        dataSetMSSchedule.Tables[1].Rows[0][6] = status;
        dgdSchedule.Columns[5].Visible = showdynrate;
      }
      // For Velocity, the Start, Stop, Remove and Add flags are cleared whatever status is, and
      // the Rate flag follows velocity.
      if (stypesquitter == Enum.GetName(etype, eIType.Velocity)) {
        dataSetMSSchedule.Tables[1].Rows[0][1] = false;
        dataSetMSSchedule.Tables[1].Rows[0][2] = false;
        dataSetMSSchedule.Tables[1].Rows[0][0] = status;
        dataSetMSSchedule.Tables[1].Rows[0][4] = velocity;
        dataSetMSSchedule.Tables[1].Rows[0][3] = false;
        dataSetMSSchedule.Tables[1].Rows[0][5] = false;
        dataSetMSSchedule.Tables[1].Rows[0][6] = status;
      }
    }
    #endregion

    #region EVENTS HANDLING
    private void cmdAdd_TextChanged(object sender, EventArgs e) {
      if (EventMSSchedAddOnTextChanged != null) {
        EventMSSchedAddOnTextChanged(sender, e);
      }
    }

    private void cmdRemove_TextChanged(object sender, EventArgs e) {
      if (EventMSSchedRemoveOnTextChanged != null) {
        EventMSSchedRemoveOnTextChanged(sender, e);
      }
    }

    private void numStart_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
      if (EventMSSchedStartOnAfterChangeValue != null) {
        EventMSSchedStartOnAfterChangeValue(sender, e);
      }
    }

    private void numStop_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
      if (EventMSSchedStopOnAfterChangeValue != null) {
        EventMSSchedStopOnAfterChangeValue(sender, e);
      }
    }

    /// <summary>
    /// Writes the rate into grid column 5 with one decimal in invariant culture (2.5 becomes
    /// "2.5"). This happens only when a subscriber exists, the control is not in a row change and a
    /// row is current.
    /// </summary>
    private void numRate_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
      if (EventMSSchedRateOnAfterChangeValue != null) {
        if ((!this.ChangingRow) && (this.dgdSchedule.CurrentRow != null)) {
          this.dgdSchedule[5, this.dgdSchedule.CurrentRow.Index].Value = this.numRate.Value.ToString("F1", CultureInfo.InvariantCulture);
        }
        EventMSSchedRateOnAfterChangeValue(sender, e);
      }
    }

    private void chkEnable_CheckedChanged(object sender, EventArgs e) {
      if (EventMSSchedEnableOnCheckedChanged != null) {
        if ((!this.ChangingRow) && (this.dgdSchedule.CurrentRow != null)) {
          // Writes "Yes" or "No" into grid column 3. dgdSchedule_RowEnter reads this back by
          // testing whether the upper-cased text contains "YES".
          this.dgdSchedule[3, this.dgdSchedule.CurrentRow.Index].Value = (this.chkEnable.Checked) ? "Yes" : "No";
        }
        EventMSSchedEnableOnCheckedChanged(sender, e);
      }
    }

    /// <summary>
    /// Copies the entered row into Display row 0, which moves the bound editors onto that interval.
    /// Nothing is copied and the event is not raised when no one subscribes.
    /// </summary>
    private void dgdSchedule_RowEnter(object sender, DataGridViewCellEventArgs e) {
      double outstart = 0;

      if (EventMSScheduleOnRowEnter != null) {
        ChangingRow = true;
        // A negative row index skips the copy, but the event is still raised.
        if (e.RowIndex >= 0) {
          // Start and stop use the current culture, while rate and power are parsed with the
          // invariant culture that the handlers use to write them.
          dataSetMSSchedule.Tables[0].Rows[0][3] = Convert.ToDouble(dgdSchedule[1, e.RowIndex].Value);   // Start Time
          dataSetMSSchedule.Tables[0].Rows[0][4] = Convert.ToDouble(dgdSchedule[2, e.RowIndex].Value);   // Stop Time
          // Cells 3 and 4 must hold a value, because ToString is called on them.
          dataSetMSSchedule.Tables[0].Rows[0][2] = (dgdSchedule[3, e.RowIndex].Value.ToString().ToUpper().Contains("YES")) ? true : false; // Enable
          dataSetMSSchedule.Tables[0].Rows[0][7] = Convert.ToDouble(dgdSchedule[5, e.RowIndex].Value, CultureInfo.InvariantCulture);   // Rate
          // Power text that is not a number falls back to -20.0 dBm.
          dataSetMSSchedule.Tables[0].Rows[0][9] = ((double.TryParse(dgdSchedule[4, e.RowIndex].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out outstart)) ? outstart : -20.0); // Power
          // Commits the copied values so the Display row shows no pending changes.
          dataSetMSSchedule.AcceptChanges();
        }
        ChangingRow = false;
        EventMSScheduleOnRowEnter(sender, e);
      }
    }

    private void dgdSchedule_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
      if (EventMSScheduleOnCellDoubleClick != null) {
        EventMSScheduleOnCellDoubleClick(sender, e);
      }
    }

    private void dgdSchedule_KeyDown(object sender, KeyEventArgs e) {
      if (EventMSScheduleOnKeyDown != null) {
        // Alt+F is not forwarded; every other key is.
        if (!((e.Alt) && (e.KeyCode == Keys.F))) {
          EventMSScheduleOnKeyDown(sender, e);
        }
      }
    }

    private void numPowerSquitter_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
      if (EventMSSchedPowerSquitterOnAfterChangeValue != null) {
        if ((!ChangingRow) && (this.dgdSchedule.CurrentRow != null)) {
          // Power is written with two decimals when ready25 is set (-47.25 stays "-47.25") and
          // with none otherwise (-47 becomes "-47").
          dgdSchedule[4, dgdSchedule.CurrentRow.Index].Value = numPowerSquitter.Value.ToString(this.ready25 ? "F2" : "F0", CultureInfo.InvariantCulture);
        }
        EventMSSchedPowerSquitterOnAfterChangeValue(sender, e);
      }
    }

    private void numRate_VisibleChanged(object sender, EventArgs e) {

    }
    #endregion

    #region CLEANING_CODE
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion

    #region AUTOGENERATED_CODE
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    public System.Windows.Forms.DataGridView dgdSchedule;
    public System.Windows.Forms.CheckBox chkEnable;
    public NationalInstruments.UI.WindowsForms.NumericEdit numRate;
    public NationalInstruments.UI.WindowsForms.NumericEdit numStop;
    public NationalInstruments.UI.WindowsForms.NumericEdit numStart;
    public System.Data.DataSet dataSetMSSchedule;
    /// <summary>
    /// Display column order fixes the indices used above: 0 Add, 1 Remove, 2 Enable, 3 StartTime, 4
    /// StopTime, 5 IStartingAt, 6 IStoppingAt, 7 Rate, 8 MaskID, 9 Power, 10 PowerMax, 11 PowerMin,
    /// 12 RowID, 13 RateMin, 14 RateMax, 15 Name, 16 PowerPrecision and 17 PowerStep. Reordering
    /// the AddRange list shifts every index.
    /// </summary>
    private System.Data.DataTable dataTable1;
    private System.Data.DataColumn dataColumn1;
    private System.Data.DataColumn dataColumn2;
    private System.Data.DataColumn dataColumn3;
    private System.Data.DataColumn dataColumn8;
    private System.Data.DataColumn dataColumn9;
    private System.Data.DataColumn dataColumn21;
    private System.Data.DataColumn dataColumn22;
    private System.Data.DataColumn dataColumn25;
    /// <summary>
    /// Holds the boolean flags written by SetEnableControls, in the order Enable, StartTime,
    /// StopTime, Remove, Rate, Add, Power.
    /// </summary>
    private System.Data.DataTable dataTable2;
    private System.Data.DataColumn dataColumn5;
    private System.Data.DataColumn dataColumn10;
    private System.Data.DataColumn dataColumn11;
    private System.Data.DataColumn dataColumn12;
    private System.Data.DataColumn dataColumn26;
    private System.Windows.Forms.Button cmdRemove;
    private System.Windows.Forms.Button cmdAdd;
    private System.Data.DataColumn dataColumn4;
    private System.Data.DataColumn dataColumn6;
    private System.Data.DataColumn dataColumn7;
    private System.Data.DataColumn dataColumn13;
    public NationalInstruments.UI.WindowsForms.NumericEdit numPowerSquitter;
    private System.Data.DataColumn dataColumn14;
    private System.Data.DataColumn dataColumn15;
    private System.Data.DataColumn dataColumn16;
    private System.Data.DataColumn dataColumn17;
    private System.Data.DataColumn dataColumn19;
    /// <summary>
    /// Grid column order gives 0 number, 1 start, 2 stop, 3 enable text, 4 power, 5 rate and 6
    /// hidden TxID. The handlers address cells by these indices.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn NInterval;
    private System.Windows.Forms.DataGridViewTextBoxColumn StartTime;
    private System.Windows.Forms.DataGridViewTextBoxColumn StopTime;
    private System.Windows.Forms.DataGridViewTextBoxColumn SEnable;
    private System.Windows.Forms.DataGridViewTextBoxColumn Power;
    private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
    private System.Windows.Forms.DataGridViewTextBoxColumn TxID;
    private System.Data.DataColumn dataColumn18;
    private System.Data.DataColumn dataColumn20;
    private System.Data.DataColumn dataColumn23;

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.dgdSchedule = new System.Windows.Forms.DataGridView();
      this.NInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.StopTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.SEnable = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Power = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.TxID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.chkEnable = new System.Windows.Forms.CheckBox();
      this.dataSetMSSchedule = new System.Data.DataSet();
      this.dataTable1 = new System.Data.DataTable();
      this.dataColumn1 = new System.Data.DataColumn();
      this.dataColumn2 = new System.Data.DataColumn();
      this.dataColumn3 = new System.Data.DataColumn();
      this.dataColumn8 = new System.Data.DataColumn();
      this.dataColumn9 = new System.Data.DataColumn();
      this.dataColumn21 = new System.Data.DataColumn();
      this.dataColumn22 = new System.Data.DataColumn();
      this.dataColumn25 = new System.Data.DataColumn();
      this.dataColumn4 = new System.Data.DataColumn();
      this.dataColumn7 = new System.Data.DataColumn();
      this.dataColumn14 = new System.Data.DataColumn();
      this.dataColumn15 = new System.Data.DataColumn();
      this.dataColumn16 = new System.Data.DataColumn();
      this.dataColumn17 = new System.Data.DataColumn();
      this.dataColumn19 = new System.Data.DataColumn();
      this.dataColumn18 = new System.Data.DataColumn();
      this.dataColumn20 = new System.Data.DataColumn();
      this.dataColumn23 = new System.Data.DataColumn();
      this.dataTable2 = new System.Data.DataTable();
      this.dataColumn5 = new System.Data.DataColumn();
      this.dataColumn10 = new System.Data.DataColumn();
      this.dataColumn11 = new System.Data.DataColumn();
      this.dataColumn12 = new System.Data.DataColumn();
      this.dataColumn26 = new System.Data.DataColumn();
      this.dataColumn6 = new System.Data.DataColumn();
      this.dataColumn13 = new System.Data.DataColumn();
      this.numRate = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.numStop = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.numStart = new NationalInstruments.UI.WindowsForms.NumericEdit();
      this.cmdRemove = new System.Windows.Forms.Button();
      this.cmdAdd = new System.Windows.Forms.Button();
      this.numPowerSquitter = new NationalInstruments.UI.WindowsForms.NumericEdit();
      ((System.ComponentModel.ISupportInitialize)(this.dgdSchedule)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSetMSSchedule)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numRate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numStop)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numPowerSquitter)).BeginInit();
      this.SuspendLayout();
      // 
      // dgdSchedule
      // 
      this.dgdSchedule.AllowUserToAddRows = false;
      this.dgdSchedule.AllowUserToDeleteRows = false;
      this.dgdSchedule.AllowUserToResizeColumns = false;
      this.dgdSchedule.AllowUserToResizeRows = false;
      this.dgdSchedule.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgdSchedule.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgdSchedule.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgdSchedule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgdSchedule.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NInterval,
            this.StartTime,
            this.StopTime,
            this.SEnable,
            this.Power,
            this.Rate,
            this.TxID});
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgdSchedule.DefaultCellStyle = dataGridViewCellStyle2;
      this.dgdSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgdSchedule.Location = new System.Drawing.Point(0, 0);
      this.dgdSchedule.MultiSelect = false;
      this.dgdSchedule.Name = "dgdSchedule";
      this.dgdSchedule.ReadOnly = true;
      this.dgdSchedule.RowHeadersVisible = false;
      this.dgdSchedule.RowTemplate.Height = 50;
      this.dgdSchedule.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.dgdSchedule.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgdSchedule.Size = new System.Drawing.Size(627, 798);
      this.dgdSchedule.TabIndex = 2;
      this.dgdSchedule.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdSchedule_CellDoubleClick);
      this.dgdSchedule.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdSchedule_RowEnter);
      this.dgdSchedule.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgdSchedule_KeyDown);
      // 
      // NInterval
      // 
      this.NInterval.FillWeight = 50F;
      this.NInterval.HeaderText = "No.";
      this.NInterval.Name = "NInterval";
      this.NInterval.ReadOnly = true;
      this.NInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // StartTime
      // 
      this.StartTime.HeaderText = "Start Time";
      this.StartTime.Name = "StartTime";
      this.StartTime.ReadOnly = true;
      this.StartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // StopTime
      // 
      this.StopTime.HeaderText = "Stop Time";
      this.StopTime.Name = "StopTime";
      this.StopTime.ReadOnly = true;
      // 
      // SEnable
      // 
      this.SEnable.HeaderText = "Enable";
      this.SEnable.Name = "SEnable";
      this.SEnable.ReadOnly = true;
      this.SEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Power
      // 
      this.Power.HeaderText = "Power (dBm)";
      this.Power.Name = "Power";
      this.Power.ReadOnly = true;
      // 
      // Rate
      // 
      this.Rate.HeaderText = "Rate (secs)";
      this.Rate.Name = "Rate";
      this.Rate.ReadOnly = true;
      this.Rate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // TxID
      // 
      this.TxID.HeaderText = "TxID";
      this.TxID.Name = "TxID";
      this.TxID.ReadOnly = true;
      this.TxID.Visible = false;
      // 
      // chkEnable
      // 
      this.chkEnable.AutoSize = true;
      this.chkEnable.Checked = true;
      this.chkEnable.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetMSSchedule, "Display.Enable", true));
      this.chkEnable.Location = new System.Drawing.Point(49, 777);
      this.chkEnable.Name = "chkEnable";
      this.chkEnable.Size = new System.Drawing.Size(15, 14);
      this.chkEnable.TabIndex = 62;
      this.chkEnable.Tag = "Enable,0,Enable";
      this.chkEnable.UseVisualStyleBackColor = true;
      this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
      // 
      // dataSetMSSchedule
      // 
      this.dataSetMSSchedule.DataSetName = "NewDataSet";
      this.dataSetMSSchedule.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
      // 
      // dataTable1
      // 
      this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn25,
            this.dataColumn4,
            this.dataColumn7,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn19,
            this.dataColumn18,
            this.dataColumn20,
            this.dataColumn23});
      this.dataTable1.TableName = "Display";
      // 
      // dataColumn1
      // 
      this.dataColumn1.ColumnName = "Add";
      this.dataColumn1.DefaultValue = "Add";
      // 
      // dataColumn2
      // 
      this.dataColumn2.ColumnName = "Remove";
      this.dataColumn2.DefaultValue = "Remove";
      // 
      // dataColumn3
      // 
      this.dataColumn3.ColumnName = "Enable";
      this.dataColumn3.DataType = typeof(bool);
      this.dataColumn3.DefaultValue = true;
      // 
      // dataColumn8
      // 
      this.dataColumn8.Caption = "Start Time (sec)";
      this.dataColumn8.ColumnName = "StartTime";
      this.dataColumn8.DataType = typeof(double);
      this.dataColumn8.DefaultValue = 0D;
      // 
      // dataColumn9
      // 
      this.dataColumn9.Caption = "Stop Time (sec)";
      this.dataColumn9.ColumnName = "StopTime";
      this.dataColumn9.DataType = typeof(double);
      this.dataColumn9.DefaultValue = 0D;
      // 
      // dataColumn21
      // 
      this.dataColumn21.ColumnName = "IStartingAt";
      this.dataColumn21.DataType = typeof(double);
      this.dataColumn21.DefaultValue = 0D;
      // 
      // dataColumn22
      // 
      this.dataColumn22.ColumnName = "IStoppingAt";
      this.dataColumn22.DataType = typeof(double);
      this.dataColumn22.DefaultValue = 6550D;
      // 
      // dataColumn25
      // 
      this.dataColumn25.Caption = "Rate (sec)";
      this.dataColumn25.ColumnName = "Rate";
      this.dataColumn25.DataType = typeof(double);
      this.dataColumn25.DefaultValue = 0D;
      // 
      // dataColumn4
      // 
      this.dataColumn4.ColumnName = "MaskID";
      this.dataColumn4.DataType = typeof(int);
      this.dataColumn4.DefaultValue = 0;
      // 
      // dataColumn7
      // 
      this.dataColumn7.Caption = "Squitter Power (dBm)";
      this.dataColumn7.ColumnName = "Power";
      this.dataColumn7.DataType = typeof(double);
      this.dataColumn7.DefaultValue = ((short)(-50));
      // 
      // dataColumn14
      // 
      this.dataColumn14.ColumnName = "PowerMax";
      this.dataColumn14.DataType = typeof(double);
      this.dataColumn14.DefaultValue = ((short)(-20));
      // 
      // dataColumn15
      // 
      this.dataColumn15.ColumnName = "PowerMin";
      this.dataColumn15.DataType = typeof(double);
      this.dataColumn15.DefaultValue = ((short)(-90));
      // 
      // dataColumn16
      // 
      this.dataColumn16.ColumnName = "RowID";
      this.dataColumn16.DataType = typeof(long);
      this.dataColumn16.DefaultValue = ((long)(0));
      // 
      // dataColumn17
      // 
      this.dataColumn17.ColumnName = "RateMin";
      this.dataColumn17.DataType = typeof(double);
      this.dataColumn17.DefaultValue = 0.5D;
      // 
      // dataColumn19
      // 
      this.dataColumn19.ColumnName = "RateMax";
      this.dataColumn19.DataType = typeof(double);
      this.dataColumn19.DefaultValue = 5D;
      // 
      // dataColumn18
      // 
      this.dataColumn18.ColumnName = "Name";
      // 
      // dataColumn20
      // 
      this.dataColumn20.ColumnName = "PowerPrecision";
      this.dataColumn20.DataType = typeof(short);
      this.dataColumn20.DefaultValue = ((short)(0));
      // 
      // dataColumn23
      // 
      this.dataColumn23.ColumnName = "PowerStep";
      this.dataColumn23.DataType = typeof(double);
      this.dataColumn23.DefaultValue = 1.0D;
      // 
      // dataTable2
      // 
      this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn26,
            this.dataColumn6,
            this.dataColumn13});
      this.dataTable2.TableName = "Enable";
      // 
      // dataColumn5
      // 
      this.dataColumn5.ColumnName = "Enable";
      this.dataColumn5.DataType = typeof(bool);
      this.dataColumn5.DefaultValue = false;
      // 
      // dataColumn10
      // 
      this.dataColumn10.ColumnName = "StartTime";
      this.dataColumn10.DataType = typeof(bool);
      this.dataColumn10.DefaultValue = false;
      // 
      // dataColumn11
      // 
      this.dataColumn11.ColumnName = "StopTime";
      this.dataColumn11.DataType = typeof(bool);
      this.dataColumn11.DefaultValue = false;
      // 
      // dataColumn12
      // 
      this.dataColumn12.ColumnName = "Remove";
      this.dataColumn12.DataType = typeof(bool);
      this.dataColumn12.DefaultValue = false;
      // 
      // dataColumn26
      // 
      this.dataColumn26.ColumnName = "Rate";
      this.dataColumn26.DataType = typeof(bool);
      this.dataColumn26.DefaultValue = false;
      // 
      // dataColumn6
      // 
      this.dataColumn6.ColumnName = "Add";
      this.dataColumn6.DataType = typeof(bool);
      this.dataColumn6.DefaultValue = true;
      // 
      // dataColumn13
      // 
      this.dataColumn13.ColumnName = "Power";
      this.dataColumn13.DataType = typeof(bool);
      this.dataColumn13.DefaultValue = false;
      // 
      // numRate
      // 
      this.numRate.CoercionInterval = 0.5D;
      this.numRate.CoercionIntervalBase = 0.5D;
      this.numRate.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
      this.numRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetMSSchedule, "Display.Rate", true));
      this.numRate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.numRate.Location = new System.Drawing.Point(3, 773);
      this.numRate.Name = "numRate";
      this.numRate.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValueToRange;
      this.numRate.Range = new NationalInstruments.UI.Range(0.5D, 5D);
      this.numRate.Size = new System.Drawing.Size(40, 22);
      this.numRate.TabIndex = 61;
      this.numRate.Tag = "Rate,0,Rate";
      this.numRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numRate.Value = 0.5D;
      this.numRate.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numRate_AfterChangeValue);
      this.numRate.VisibleChanged += new System.EventHandler(this.numRate_VisibleChanged);
      // 
      // numStop
      // 
      this.numStop.CoercionInterval = 0.1D;
      this.numStop.CoercionIntervalBase = 0.1D;
      this.numStop.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
      this.numStop.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetMSSchedule, "Display.StopTime", true));
      this.numStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.numStop.Location = new System.Drawing.Point(112, 773);
      this.numStop.Name = "numStop";
      this.numStop.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValueToRange;
      this.numStop.Range = new NationalInstruments.UI.Range(0D, 6550D);
      this.numStop.Size = new System.Drawing.Size(37, 22);
      this.numStop.TabIndex = 64;
      this.numStop.Tag = "StopTime,0,StopTime";
      this.numStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numStop.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStop_AfterChangeValue);
      // 
      // numStart
      // 
      this.numStart.CoercionInterval = 0.1D;
      this.numStart.CoercionIntervalBase = 0.1D;
      this.numStart.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
      this.numStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetMSSchedule, "Display.StartTime", true));
      this.numStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.numStart.Location = new System.Drawing.Point(69, 773);
      this.numStart.Name = "numStart";
      this.numStart.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValueToRange;
      this.numStart.Range = new NationalInstruments.UI.Range(0D, 6550D);
      this.numStart.Size = new System.Drawing.Size(37, 22);
      this.numStart.TabIndex = 63;
      this.numStart.Tag = "StartTime,0,StartTime";
      this.numStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numStart.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStart_AfterChangeValue);
      // 
      // cmdRemove
      // 
      this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetMSSchedule, "Display.Remove", true));
      this.cmdRemove.Location = new System.Drawing.Point(229, 770);
      this.cmdRemove.Name = "cmdRemove";
      this.cmdRemove.Size = new System.Drawing.Size(64, 25);
      this.cmdRemove.TabIndex = 66;
      this.cmdRemove.Text = "Remove";
      this.cmdRemove.UseVisualStyleBackColor = true;
      this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
      // 
      // cmdAdd
      // 
      this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetMSSchedule, "Display.Add", true));
      this.cmdAdd.Location = new System.Drawing.Point(159, 771);
      this.cmdAdd.Name = "cmdAdd";
      this.cmdAdd.Size = new System.Drawing.Size(64, 25);
      this.cmdAdd.TabIndex = 65;
      this.cmdAdd.Text = "Add";
      this.cmdAdd.UseVisualStyleBackColor = true;
      this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
      // 
      // numPowerSquitter
      // 
      this.numPowerSquitter.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetMSSchedule, "Display.Power", true));
      this.numPowerSquitter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      this.numPowerSquitter.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
      this.numPowerSquitter.Location = new System.Drawing.Point(299, 771);
      this.numPowerSquitter.Name = "numPowerSquitter";
      this.numPowerSquitter.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValueToRange;
      this.numPowerSquitter.Range = new NationalInstruments.UI.Range(-90D, -20D);
      this.numPowerSquitter.Size = new System.Drawing.Size(49, 22);
      this.numPowerSquitter.TabIndex = 67;
      this.numPowerSquitter.Tag = "Power,0,Power";
      this.numPowerSquitter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numPowerSquitter.Value = -50D;
      this.numPowerSquitter.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPowerSquitter_AfterChangeValue);
      // 
      // TPGEMLatMSSchedule
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.numPowerSquitter);
      this.Controls.Add(this.cmdRemove);
      this.Controls.Add(this.cmdAdd);
      this.Controls.Add(this.numStop);
      this.Controls.Add(this.numStart);
      this.Controls.Add(this.chkEnable);
      this.Controls.Add(this.numRate);
      this.Controls.Add(this.dgdSchedule);
      this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.Name = "TPGEMLatMSSchedule";
      this.Size = new System.Drawing.Size(627, 798);
      ((System.ComponentModel.ISupportInitialize)(this.dgdSchedule)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSetMSSchedule)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numRate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numStop)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numPowerSquitter)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
