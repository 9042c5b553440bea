/*
 * Keeps a transponder test setup in step with the hardware through six generators, each stored as
 * row 0 of tables 1 to 6 in tpgeTransponder.dataSetXPDRMain, with table 0 holding the receiver
 * setting. The control handlers write an edited value back to its bound row, commit it, and pass
 * it to currentScenario.UpdateDataRandomSchema under a fixed index. The TTG7000_XPDRMode_* helpers
 * each read one column from the six generator tables and send it through the matching SetSignal*
 * call. TTG7000_XPDRMode runs the full sequence: receiver path, on/off, path, power, modulation,
 * phase and external modulation. InitializeXPDRProcessor starts that sequence only when it has
 * been requested and no scenario is running.
 */
using System;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Serialization;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GarneVik;
using DorbeVan;
using SoltaVel;
using TPGEExportData;
using TPGEFruitPower;
using TPGEMessage;
using TPGEReedSol;
using AlvaLor;
using TPGEUtilities;
using SYTATIX;
using TalsaVex;
using CYVIDOR;

namespace PelsaDex
{
  public partial class frmTMain : Form
  {
    /// <summary>
    /// Pushes the combo box selection into its bound data, then reports it to the scenario under
    /// index 23. The other handlers follow the same steps and differ only in the bound property and
    /// the index they send.
    /// </summary>
    private void HandleEventSelectSquitterAntennaOnSelectedIndexChanged(object sender, EventArgs e)
    {
      // The cast requires this handler to be attached only to ComboBox controls, or it throws
      // InvalidCastException.
      var sourcectrl = (ComboBox)sender;
      // Tag must hold at least three comma-separated items. Item 1 must be numeric, because it is
      // parsed as a short, and item 2 is a column name. For example, "x,3,Ant" gives bin 3 and
      // column "Ant". A shorter or non-numeric Tag throws before any data is touched.
      var TagItems = sourcectrl.Tag.ToString().Split(',');
      // A negative bin, an empty column name, or an active page load all make the handler do
      // nothing.
      var bin = Convert.ToInt16(TagItems[1]);
      var columnname = TagItems[2];
      // Verify the value changed without a context change or data load
      if ((bin >= 0) && (columnname.Length > 0) && !tpgeSceDataSchema.LoadingPage)
      {
        // The control must have a "SelectedItem" binding, or the indexer returns null and the
        // IsBinding check throws. When the binding exists but is suspended, nothing is written.
        if (sourcectrl.DataBindings["SelectedItem"].IsBinding)
        {
          // WriteValue copies the control's value into the data source row before the commit
          // below, so the commit includes this edit.
          sourcectrl.DataBindings["SelectedItem"].WriteValue();
          // AcceptChanges commits every pending change in the whole data set, not just this row,
          // and clears their modified state.
          currentDataSet.AcceptChanges();
          // SelectedItem is assumed non-null here, and ToString sends the item's text form to the
          // scenario.
          currentScenario.UpdateDataRandomSchema(23, sourcectrl.SelectedItem.ToString());
        }
      }
    }

    /// <summary>
    /// Same write-back sequence for a check box bound on "Checked". It forwards index 20 with the
    /// text "True" or "False".
    /// </summary>
    private void HandleEventSelectDoSquitterOnCheckedChanged(object sender, EventArgs e)
    {
      var sourcectrl = (CheckBox)sender;
      var TagItems = sourcectrl.Tag.ToString().Split(',');
      var bin = Convert.ToInt16(TagItems[1]);
      var columnname = TagItems[2];
      // Verify the value changed without a context change or data load
      if ((bin >= 0) && (columnname.Length > 0) && !tpgeSceDataSchema.LoadingPage)
      {
        if (sourcectrl.DataBindings["Checked"].IsBinding)
        {
          sourcectrl.DataBindings["Checked"].WriteValue();
          currentDataSet.AcceptChanges();
          // bool.ToString gives "True" or "False", so the scenario receives those exact strings.
          currentScenario.UpdateDataRandomSchema(20, sourcectrl.Checked.ToString());
        }
      }
    }

    /// <summary>
    /// Check-box variant that forwards index 21. Its Tag format and guards match the handler above.
    /// </summary>
    private void HandleEventSelectGroundOnCheckedChanged(object sender, EventArgs e)
    {
      var sourcectrl = (CheckBox)sender;
      var TagItems = sourcectrl.Tag.ToString().Split(',');
      var bin = Convert.ToInt16(TagItems[1]);
      var columnname = TagItems[2];
      // Verify the value changed without a context change or data load
      if ((bin >= 0) && (columnname.Length > 0) && !tpgeSceDataSchema.LoadingPage)
      {
        if (sourcectrl.DataBindings["Checked"].IsBinding)
        {
          sourcectrl.DataBindings["Checked"].WriteValue();
          currentDataSet.AcceptChanges();
          currentScenario.UpdateDataRandomSchema(21, sourcectrl.Checked.ToString());
        }
      }
    }

    /// <summary>
    /// Combo-box variant that forwards index 25 with the selected item's text.
    /// </summary>
    private void HandleEventSelectPayloadOnSelectedIndexChanged(object sender, EventArgs e)
    {
      var sourcectrl = (ComboBox)sender;
      var TagItems = sourcectrl.Tag.ToString().Split(',');
      var bin = Convert.ToInt16(TagItems[1]);
      var columnname = TagItems[2];
      // Verify the value changed without a context change or data load
      if ((bin >= 0) && (columnname.Length > 0) && !tpgeSceDataSchema.LoadingPage)
      {
        if (sourcectrl.DataBindings["SelectedItem"].IsBinding)
        {
          sourcectrl.DataBindings["SelectedItem"].WriteValue();
          currentDataSet.AcceptChanges();
          currentScenario.UpdateDataRandomSchema(25, sourcectrl.SelectedItem.ToString());
        }
      }
    }

    /// <summary>
    /// NumericEdit variant bound on "Value" and sent under index 29. It runs after the control has
    /// accepted the new number, so the bound value is already final.
    /// </summary>
    private void HandleEventSelectUATPowerOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
    {
      var sourcectrl = (NumericEdit)sender;
      var TagItems = sourcectrl.Tag.ToString().Split(',');
      var bin = Convert.ToInt16(TagItems[1]);
      var columnname = TagItems[2];
      // Verify the value changed without a context change or data load
      if ((bin >= 0) && (columnname.Length > 0) && !tpgeSceDataSchema.LoadingPage)
      {
        if (sourcectrl.DataBindings["Value"].IsBinding)
        {
          sourcectrl.DataBindings["Value"].WriteValue();
          currentDataSet.AcceptChanges();
          // The double is formatted with the current culture, so the decimal separator in the text
          // sent depends on the machine's settings.
          currentScenario.UpdateDataRandomSchema(29, sourcectrl.Value.ToString());
        }
      }
    }

    /// <summary>
    /// Combo-box variant that forwards index 31.
    /// </summary>
    private void HandleEventSelectAGStateOnSelectedIndexChanged(object sender, EventArgs e)
    {
      var sourcectrl = (ComboBox)sender;
      var TagItems = sourcectrl.Tag.ToString().Split(',');
      var bin = Convert.ToInt16(TagItems[1]);
      var columnname = TagItems[2];
      // Verify the value changed without a context change or data load
      if ((bin >= 0) && (columnname.Length > 0) && !tpgeSceDataSchema.LoadingPage)
      {
        if (sourcectrl.DataBindings["SelectedItem"].IsBinding)
        {
          sourcectrl.DataBindings["SelectedItem"].WriteValue();
          currentDataSet.AcceptChanges();
          currentScenario.UpdateDataRandomSchema(31, sourcectrl.SelectedItem.ToString());
        }
      }
    }

    /// <summary>
    /// NumericEdit variant that forwards index 33. The text it sends follows the same culture rule
    /// as the handler above.
    /// </summary>
    private void HandleEventSelectLatitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
    {
      var sourcectrl = (NumericEdit)sender;
      var TagItems = sourcectrl.Tag.ToString().Split(',');
      var bin = Convert.ToInt16(TagItems[1]);
      var columnname = TagItems[2];
      // Verify the value changed without a context change or data load
      if ((bin >= 0) && (columnname.Length > 0) && !tpgeSceDataSchema.LoadingPage)
      {
        if (sourcectrl.DataBindings["Value"].IsBinding)
        {
          sourcectrl.DataBindings["Value"].WriteValue();
          currentDataSet.AcceptChanges();
          currentScenario.UpdateDataRandomSchema(33, sourcectrl.Value.ToString());
        }
      }
    }

    /// <summary>
    /// NumericEdit variant that forwards index 35.
    /// </summary>
    private void HandleEventSelectLongitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
    {
      var sourcectrl = (NumericEdit)sender;
      var TagItems = sourcectrl.Tag.ToString().Split(',');
      var bin = Convert.ToInt16(TagItems[1]);
      var columnname = TagItems[2];
      // Verify the value changed without a context change or data load
      if ((bin >= 0) && (columnname.Length > 0) && !tpgeSceDataSchema.LoadingPage)
      {
        if (sourcectrl.DataBindings["Value"].IsBinding)
        {
          sourcectrl.DataBindings["Value"].WriteValue();
          currentDataSet.AcceptChanges();
          currentScenario.UpdateDataRandomSchema(35, sourcectrl.Value.ToString());
        }
      }
    }

    /// <summary>
    /// Runs the export only when the sender is a button whose caption contains "Reporting". It then
    /// puts both the caption and the stored state cell back to "Report", whether the export
    /// finished or threw.
    /// </summary>
    private void HandleEventReportTextChanged(object sender, EventArgs e)
    {
      var targetctl = (Button)sender;
      Cursor = Cursors.WaitCursor;
      try
      {
        // Only a caption containing "Reporting" starts the export. If this handler runs on every
        // text change, setting Text to "Report" below does not start it again, because "Report"
        // does not contain "Reporting".
        if (targetctl.Text.ToString().Contains("Reporting"))
        {
          // Opens the save dialog with a .CSV extension, and the ReportActivePassiveIntruders
          // action chooses what gets written.
          ExplorerStyleViewer_Open(sender, @"Save File As", eLoadSaveActions.ReportActivePassiveIntruders, ".CSV");
          // The caption and cell 0 of row 0 in table 1 are reset together so the stored state
          // matches the button.
          targetctl.Text = "Report";
          currentDataSet.Tables[1].Rows[0][0] = "Report";
        }
      }
      catch (Exception ex)
      {
        // The error message is read but not shown. The same reset as the success path runs so the
        // button does not stay in its "Reporting" state.
        var str = ex.Message;
        targetctl.Text = "Report";
        currentDataSet.Tables[1].Rows[0][0] = "Report";
      }

      // The cursor is restored outside the try. It becomes a hand when touch controls are active
      // and the default arrow otherwise.
      Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
    }

    /// <summary>
    /// Applies the transponder setup only when a run has been requested and no scenario is running.
    /// TTG7000_XPDRMode clears DoTTG7000XPDRMode, so each request is applied once.
    /// </summary>
    private void InitializeXPDRProcessor()
    {
      if (DoTTG7000XPDRMode && !IsScenarioRunning)
      {
        if (tpgeXPDRSDX != null)
        {
          // The mode comes from the test-mode combo box's current index, and
          // TTG7000_XPDRMode_GensPath gives meaning to indices 0 through 4.
          TTG7000_XPDRMode(tpgeXPDRSDX.cboTestMode.SelectedIndex);
        }
        else
        {
          // When there is no tpgeXPDRSDX window, mode 0 is used.
          TTG7000_XPDRMode(0);
        }
      }
    }

    /// <summary>
    /// Sets the antenna power switch and then the power of generators A to F from value[0] to
    /// value[5]. value needs at least six entries. Each entry is applied only if it lies within the
    /// allowed range and the generator's path is one being targeted.
    /// </summary>
    private void SetXPDRGensPower(double[] value, int sw)
    {
      if (tpgeTransponder != null)
      {
        short min = 0, max = 0;
        // min and max are filled through ref from the release number and from the ready and
        // power-mode settings of the processor chosen by WhichEProcessor. If the call leaves them
        // unchanged, both stay 0, and only a power of exactly 0 would pass.
        mytools.GetPowerRange(TxReleaseNumber, Ready25ByEProcessor[(int)WhichEProcessor],
                              (byte)PowerModeByEProcessor[(int)WhichEProcessor],
                              ref min, ref max);
        // The switch is set even when tpgeXPDRSDX is null, while each power write below needs
        // tpgeXPDRSDX to exist. sw must be a valid index into AntennaPowerSwitchName.
        tpgeTransponder.SetAntPwrSwitch(mytools.AntennaPowerSwitchName[sw]);
        // The bounds are inclusive. For example, with min -10 and max 0, a value of 0 is applied,
        // while 5 is skipped and Gen A keeps its previous power, with no error raised.
        if ((value[0] >= min) && (value[0] <= max) && tpgeXPDRSDX != null)
        {
          // BothPaths targets every generator. Any other target matches only a generator whose
          // path maps, through GetTopBotPath, to the same integer as the target. The same test
          // repeats for Gen B to F.
          if (tpgeXPDRSDX.GenPowerTargetPath == eXPDRSDXPathTarget.BothPaths ||
              mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.GetPath("Gen A")) == (int)tpgeXPDRSDX.GenPowerTargetPath)
            tpgeTransponder.SetPower("Gen A", value[0]);
        }
        if ((value[1] >= min) && (value[1] <= max) && tpgeXPDRSDX != null)
        {
          if (tpgeXPDRSDX.GenPowerTargetPath == eXPDRSDXPathTarget.BothPaths ||
              mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.GetPath("Gen B")) == (int)tpgeXPDRSDX.GenPowerTargetPath)
            tpgeTransponder.SetPower("Gen B", value[1]);
        }
        if ((value[2] >= min) && (value[2] <= max) && tpgeXPDRSDX != null)
        {
          if (tpgeXPDRSDX.GenPowerTargetPath == eXPDRSDXPathTarget.BothPaths ||
              mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.GetPath("Gen C")) == (int)tpgeXPDRSDX.GenPowerTargetPath)
            tpgeTransponder.SetPower("Gen C", value[2]);
        }
        if ((value[3] >= min) && (value[3] <= max) && tpgeXPDRSDX != null)
        {
          if (tpgeXPDRSDX.GenPowerTargetPath == eXPDRSDXPathTarget.BothPaths ||
              mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.GetPath("Gen D")) == (int)tpgeXPDRSDX.GenPowerTargetPath)
            tpgeTransponder.SetPower("Gen D", value[3]);
        }
        if ((value[4] >= min) && (value[4] <= max) && tpgeXPDRSDX != null)
        {
          if (tpgeXPDRSDX.GenPowerTargetPath == eXPDRSDXPathTarget.BothPaths ||
              mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.GetPath("Gen E")) == (int)tpgeXPDRSDX.GenPowerTargetPath)
            tpgeTransponder.SetPower("Gen E", value[4]);
        }
        if ((value[5] >= min) && (value[5] <= max) && tpgeXPDRSDX != null)
        {
          if (tpgeXPDRSDX.GenPowerTargetPath == eXPDRSDXPathTarget.BothPaths ||
              mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.GetPath("Gen F")) == (int)tpgeXPDRSDX.GenPowerTargetPath)
            tpgeTransponder.SetPower("Gen F", value[5]);
        }
      }
    }

    /// <summary>
    /// Sets the generator paths and sends them to the signal layer, then selects transmission mode
    /// 9. The suppression output is written only on the first call while XPDRModeInitialize is
    /// false.
    /// </summary>
    private void InitializeSingleInterrogationMode(int mode, int itype, bool suppression, ushort supperc)
    {
      TTG7000_XPDRMode_GensPath(mode, true);
      // This mode is sent only after the paths, so it follows the routing set on the line above.
      SetTransmissionMode(9);
      // XPDRModeInitialize is set right after the suppression settings are written. Later calls
      // skip those settings until something else sets the flag back to false.
      if (XPDRModeInitialize == false)
      {
        SetTransmissionSuppressionOut(suppression, supperc);
        XPDRModeInitialize = true;
      }
    }

    /// <summary>
    /// Turns each of the six generators on or off from its table row. When column 7 is true, the
    /// generator gets the value in column 0 and on flag 1. When it is false, it gets 0 and flag 0.
    /// </summary>
    private void TTG7000_XPDRMode_GensFrequency()
    {
      // Column 7 is cast straight to bool and column 0 to double, so a DBNull or a value of
      // another type throws InvalidCastException. Table n+1 feeds generator n, which is why the
      // generator index and table index differ by one.
      SetSignalOnOff(0, (bool)tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][7] == true ? 1 : 0));
      SetSignalOnOff(1, (bool)tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][7] == true ? 1 : 0));
      SetSignalOnOff(2, (bool)tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][7] == true ? 1 : 0));
      SetSignalOnOff(3, (bool)tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][7] == true ? 1 : 0));
      SetSignalOnOff(4, (bool)tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][7] == true ? 1 : 0));
      SetSignalOnOff(5, (bool)tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][7] == true ? 1 : 0));
    }

    /// <summary>
    /// Sends each generator's column 1 bool as its modulation setting. The third argument is always
    /// false.
    /// </summary>
    public void TTG7000_XPDRMode_GensModulation()
    {
      SetSignalModulation(0, (bool)tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][1], false);
      SetSignalModulation(1, (bool)tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][1], false);
      SetSignalModulation(2, (bool)tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][1], false);
      SetSignalModulation(3, (bool)tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][1], false);
      SetSignalModulation(4, (bool)tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][1], false);
      SetSignalModulation(5, (bool)tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][1], false);
    }

    /// <summary>
    /// Sends each generator's power from column 3. Any text that does not parse falls back to -20.
    /// </summary>
    public void TTG7000_XPDRMode_GensPower()
    {
      double power = 0;
      // The cell goes through ToString and then TryParse with the current culture. For example,
      // "-12.5" gives -12.5, while DBNull gives "" and falls back to -20. The one power variable
      // is reused, because each TryParse overwrites it.
      SetSignalPower(0, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][3].ToString(), out power) ? power : -20);
      SetSignalPower(1, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][3].ToString(), out power) ? power : -20);
      SetSignalPower(2, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][3].ToString(), out power) ? power : -20);
      SetSignalPower(3, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][3].ToString(), out power) ? power : -20);
      SetSignalPower(4, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][3].ToString(), out power) ? power : -20);
      SetSignalPower(5, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][3].ToString(), out power) ? power : -20);
    }

    /// <summary>
    /// Passes each generator's column 2 path name, turned into a number by GetTopBotPath, to
    /// myContainer.SetGenAntenna. Generator indices 0 to 5 map to tables 1 to 6.
    /// </summary>
    private void TTG7000_XPDRMode_SetDBGenAntenna()
    {
      // GetTopBotPath also takes TxReleaseNumber, so the same path name can give a different
      // number on a different release.
      myContainer.SetGenAntenna(0, mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][2].ToString()));
      myContainer.SetGenAntenna(1, mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][2].ToString()));
      myContainer.SetGenAntenna(2, mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][2].ToString()));
      myContainer.SetGenAntenna(3, mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][2].ToString()));
      myContainer.SetGenAntenna(4, mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][2].ToString()));
      myContainer.SetGenAntenna(5, mytools.GetTopBotPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][2].ToString()));
    }

    /// <summary>
    /// Routes the six generators to transmit paths according to the test mode, then optionally
    /// sends each table's stored path to the signal layer. A mode outside 0 to 4 leaves the routing
    /// unchanged but still performs the send when sendtodsp is true.
    /// </summary>
    public void TTG7000_XPDRMode_GensPath(int mode, bool sendtodsp)
    {
      int xpdrtestmode = mode;
      switch (xpdrtestmode)
      {
        // Modes 0, 2 and 4 split the generators. Generators 0, 1, 4 and 5 use one path, and
        // generators 2 and 3 use a second path.
        case 0:
        case 2:
        case 4:
          // On a release for which Is7000 is true, TxPaths[4] is used. Otherwise TTG5000TxPaths[0]
          // is used, so both path tables must have these indices.
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[0],
                                  mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[4] : mytools.TTG5000TxPaths[0]);
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[1],
                                  mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[4] : mytools.TTG5000TxPaths[0]);
          // Generators 2 and 3 go to TxPaths[9] on a 7000 release and to TTG5000TxPaths[1]
          // otherwise.
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[2], mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[9] : mytools.TTG5000TxPaths[1]);
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[3], mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[9] : mytools.TTG5000TxPaths[1]);
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[4],
                                  mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[4] : mytools.TTG5000TxPaths[0]);
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[5],
                                  mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[4] : mytools.TTG5000TxPaths[0]);
          break;

        // Modes 1 and 3 put all six generators on the same path as generator 0 in the split modes.
        case 1:
        case 3:
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[0],
                                  mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[4] : mytools.TTG5000TxPaths[0]);
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[1],
                                  mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[4] : mytools.TTG5000TxPaths[0]);
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[2],
                                  mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[4] : mytools.TTG5000TxPaths[0]);
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[3],
                                  mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[4] : mytools.TTG5000TxPaths[0]);
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[4],
                                  mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[4] : mytools.TTG5000TxPaths[0]);
          tpgeTransponder.SetPath(mytools.LowPowerGenerators[5],
                                  mytools.Is7000(TxReleaseNumber) ? mytools.TxPaths[4] : mytools.TTG5000TxPaths[0]);
          break;
      }
      // The values sent come from column 2 of tables 1 to 6, not from the SetPath calls above, so
      // they reflect whatever the tables hold.
      if (sendtodsp)
      {
        SetSignalPath(0, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][2].ToString()));
        SetSignalPath(1, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][2].ToString()));
        SetSignalPath(2, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][2].ToString()));
        SetSignalPath(3, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][2].ToString()));
        SetSignalPath(4, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][2].ToString()));
        SetSignalPath(5, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][2].ToString()));
      }
    }

    /// <summary>
    /// Applies the whole transponder setup to the hardware in a fixed order. It sets the receiver
    /// path, then on/off, paths, power, modulation, zero phase and external modulation for all six
    /// generators.
    /// </summary>
    public void TTG7000_XPDRMode(int mode)
    {
      double power = 0;

      // The request flag is cleared before any hardware call. If a later step throws, the setup is
      // not retried on its own.
      DoTTG7000XPDRMode = false;
      myContainer.SetITStampCorrection(0);
      // The receiver path comes from row 0, column 0 of table 0, as mapped by GetReceiverPath.
      FromUIToKernel.SystemSettings_ReceiverPath(mytools.GetReceiverPath(tpgeTransponder.dataSetXPDRMain.Tables[0].Rows[0][0].ToString()));
      // A pause of 10 in the units used by mytools.ElapsedTime comes before the generator settings
      // are sent.
      mytools.ElapsedTime(10);
      // These six on/off calls match TTG7000_XPDRMode_GensFrequency and have the same cast
      // requirements on columns 0 and 7.
      SetSignalOnOff(0, (bool)tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][7] == true ? 1 : 0));
      SetSignalOnOff(1, (bool)tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][7] == true ? 1 : 0));
      SetSignalOnOff(2, (bool)tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][7] == true ? 1 : 0));
      SetSignalOnOff(3, (bool)tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][7] == true ? 1 : 0));
      SetSignalOnOff(4, (bool)tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][7] == true ? 1 : 0));
      SetSignalOnOff(5, (bool)tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][7] == true ? (double)tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][0] : 0, (byte)((bool)tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][7] == true ? 1 : 0));

      // Paths are sent straight from column 2 here. Unlike TTG7000_XPDRMode_GensPath, no routing
      // by mode is done first.
      SetSignalPath(0, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][2].ToString()));
      SetSignalPath(1, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][2].ToString()));
      SetSignalPath(2, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][2].ToString()));
      SetSignalPath(3, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][2].ToString()));
      SetSignalPath(4, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][2].ToString()));
      SetSignalPath(5, mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][2].ToString()));

      // When Ready25ByEProcessor[1] is false, all six powers are sent. When it is true, only mode
      // 4 sends power, and only for generators 4 and 5. Every other mode sends no power, so the
      // earlier levels stay in place.
      if (Ready25ByEProcessor[1] == false)
      {
        SetSignalPower(0, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][3].ToString(), out power) ? power : -20);
        SetSignalPower(1, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][3].ToString(), out power) ? power : -20);
        SetSignalPower(2, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][3].ToString(), out power) ? power : -20);
        SetSignalPower(3, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][3].ToString(), out power) ? power : -20);
        SetSignalPower(4, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][3].ToString(), out power) ? power : -20);
        SetSignalPower(5, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][3].ToString(), out power) ? power : -20);
      }
      else if (mode == 4)
      {
        // The parse falls back to -20 as in TTG7000_XPDRMode_GensPower.
        SetSignalPower(4, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][3].ToString(), out power) ? power : -20);
        SetSignalPower(5, double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][3].ToString(), out power) ? power : -20);
      }

      // Modulation comes from column 1 as a bool, with the third argument false, as in
      // TTG7000_XPDRMode_GensModulation.
      SetSignalModulation(0, (bool)tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][1], false);
      SetSignalModulation(1, (bool)tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][1], false);
      SetSignalModulation(2, (bool)tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][1], false);
      SetSignalModulation(3, (bool)tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][1], false);
      SetSignalModulation(4, (bool)tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][1], false);
      SetSignalModulation(5, (bool)tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][1], false);

      // Every generator's phase is reset to 0 on each run. No phase value is read from the tables.
      SetSignalPhase(0, 0);
      SetSignalPhase(1, 0);
      SetSignalPhase(2, 0);
      SetSignalPhase(3, 0);
      SetSignalPhase(4, 0);
      SetSignalPhase(5, 0);

      // Put out the External Modulation setting
      FromUIToKernel.TransmitterSettings_TxExtMod(0, Convert.ToByte(tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][5]));
      // Column 5 goes through Convert.ToByte, so a value outside 0 to 255 or one that is not
      // numeric throws. Each generator's write is followed by the same pause of 10 before the next
      // one.
      mytools.ElapsedTime(10);
      FromUIToKernel.TransmitterSettings_TxExtMod(1, Convert.ToByte(tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][5]));
      mytools.ElapsedTime(10);
      FromUIToKernel.TransmitterSettings_TxExtMod(2, Convert.ToByte(tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][5]));
      mytools.ElapsedTime(10);
      FromUIToKernel.TransmitterSettings_TxExtMod(3, Convert.ToByte(tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][5]));
      mytools.ElapsedTime(10);
      FromUIToKernel.TransmitterSettings_TxExtMod(4, Convert.ToByte(tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][5]));
      mytools.ElapsedTime(10);
      FromUIToKernel.TransmitterSettings_TxExtMod(5, Convert.ToByte(tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][5]));
      mytools.ElapsedTime(10);
    }
  }
}
