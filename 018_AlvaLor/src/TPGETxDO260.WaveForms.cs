/*
 * Fills six generator waveform buffers (A to F) and their per-generator settings arrays from the
 * tables of datasetTxDO260, for either a normal scenario or one of several special tests chosen by
 * the text of txtSpecialTest. WaveForms first clears every buffer and resets the enable, start,
 * delay, walk and coherence flags, then reads the power mode and reply mode from the first row of
 * table 0. In the normal path each enabled row of table 2 produces one waveform for its own
 * generator, built by GetMSReplyPulse or GetModeCReplyPulse from pulse parameters shifted by
 * per-generator deltas. In the special-test path the rows only set generator settings, and two
 * waveforms built from row 0 of table 3 go to generators A and C.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using BetterComboBox;

using TPGEUtilities;

namespace AlvaLor {
  public partial class TPGETxDO260 : UserControl {
    #region Commonly Reused Functions

    /// <summary>
    /// Takes no arguments and returns nothing; its output is the state it leaves in the Gen*
    /// arrays, so it must run before any code that reads them. Any cell that Convert cannot parse
    /// throws partway through, after the buffers have already been cleared.
    /// </summary>
    public void WaveForms() {
      // Default Test Type
      eTxDO260GensTestType myTestType = eTxDO260GensTestType.None;
      // Any text containing "Normal" selects the normal path; all other text, including empty,
      // selects the special-test path.
      eTxDO260GensSpecialTest mySpecialTest = (txtSpecialTest.Text.Contains("Normal") ? eTxDO260GensSpecialTest.Normal : eTxDO260GensSpecialTest.SpecialTest);
      // Default Power Mode
      eScenarioMode myPowerMode = new eScenarioMode();
      // Maps the power-mode text in column 8 of table 0's first row to a scenario mode; an index
      // other than 0, 1 or 2 leaves the enum's default value from new eScenarioMode().
      switch (myTools.GetPowerModeIndex(datasetTxDO260.Tables[0].Rows[0][8].ToString())) {
        case 0:
          myPowerMode = eScenarioMode.SignalEnvironmentNormal;
          break;
        case 1:
          myPowerMode = eScenarioMode.SignalEnvironmentSevere;
          break;
        case 2:
          myPowerMode = eScenarioMode.SignalEnvironmentStress;
          break;
      }
      // Default Mode S Reply Mode
      eTxDO260Modes myModeSReplyMode = (datasetTxDO260.Tables[0].Rows[0][2].ToString().Contains("Walk") ? eTxDO260Modes.Walk : eTxDO260Modes.Lock);
      // Default Mode S Reply
      eDO260Waveforms myModeSWaveNames = eDO260Waveforms.ModeSReply;
      // Mode S Generator Index
      int ModeSGensIndex = 0;
      // ATCRBS Generator Index
      int ATCRBSGensIndex = 2;
      // Set only when the special-test loop meets an enabled non-Mode S row; until then
      // ATCRBSGensIndex keeps its default of 2.
      bool ATCRBSFound = false;
      // Mode S UF
      byte MSUF = 0;
      // Bad Chips Return Index
      byte BadChipsReturnIndex = 0;
      // My ModeS Reply Mode String
      string MSReplyMode = "";
      // Generator index of the current row in the special-test loop; -1 when the row's name is not
      // in LowPowerGenerators.
      int ChannelIndex = 0;
      // Mode S preamble: four pulse widths (param4), start positions (param5) and enables
      // (param6), each pulse 0.500 wide at 0, 1.0, 3.5 and 4.5.
      double[] param4 = { 0.500, 0.500, 0.500, 0.500 };
      double[] param5 = { 0.000, 1.000, 3.500, 4.500 };
      bool[] param6 = { true, true, true, true };
      // ATCRBS reply: fourteen pulse widths (param7), positions (param8) and enables (param9);
      // positions step 1.45 apart except the gap from 8.70 to 11.60, which spans two steps.
      double[] param7 = { 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450 };
      double[] param8 = { 0.000, 1.450, 2.900, 4.350, 5.800, 7.250, 8.700, 11.600, 13.050, 14.500, 15.950, 17.400, 18.850, 20.300 };
      bool[] param9 = { true, true, true, true, true, true, true, true, true, true, true, true, true, true };
      // Working buffers for the primary waveform and, in special tests, the partner waveform; 626
      // bytes, the same size as the empty waveform used for test type None.
      byte[]WaveForm = new byte[626];
      byte[] WaveFormB = new byte[626];
      // Energy-chip and bad-chip lists, filled only for the confidence test.
      ArrayList param14 = new ArrayList();
      ArrayList param15 = new ArrayList();
      // Mode A/C code packed from four digit columns for GetModeCReplyPulse.
      ushort MC = 0;
      bool success;
      // Clearing first means a generator that gets no waveform below stays all zero rather than
      // keeping data from the previous call.
      Array.Clear(GenAWaveForm, 0, GenAWaveForm.Length);
      Array.Clear(GenBWaveForm, 0, GenBWaveForm.Length);
      Array.Clear(GenCWaveForm, 0, GenCWaveForm.Length);
      Array.Clear(GenDWaveForm, 0, GenDWaveForm.Length);
      Array.Clear(GenEWaveForm, 0, GenEWaveForm.Length);
      Array.Clear(GenFWaveForm, 0, GenFWaveForm.Length);
      // Resets indices 0 to 5, one per generator; power, phase, path, trigger, random and DF are
      // not reset here and are overwritten only for rows that get processed.
      for (int i = 0; i <= 5; i++) {
        GenEnable[i] = false;
        GenRandomStartPos[i] = false;
        GenDelay[i] = 0;
        GenWalk[i] = false;
        GenCoherence[i] = false;
      }
      switch (mySpecialTest) {
        case eTxDO260GensSpecialTest.Normal:
          // Each enabled row of table 2 configures one generator: column 0 names it, 1 enables it,
          // 2 is power, 3 the test type, 15 phase, 16 path, 17 delay, 19 random start, 20 walk and
          // 21 coherence.
          foreach (DataRow drow in datasetTxDO260.Tables[2].Rows) {
            // Convert.ToBoolean on the text throws unless it reads True or False in any case, so
            // column 1 must hold a valid flag.
            if (Convert.ToBoolean(drow[1].ToString())) {
              // FindIndex returns the first generator whose name equals column 0 exactly, or -1,
              // which skips the row; rows naming the same generator are applied in order, so the
              // last one wins.
              if ((ModeSGensIndex = Array.FindIndex(myTools.LowPowerGenerators, s => s == drow[0].ToString())) >= 0) {
                GenEnable[ModeSGensIndex] = true;
                GenPower[ModeSGensIndex] = Convert.ToInt16(drow[2].ToString());
                GenPhase[ModeSGensIndex] = Convert.ToUInt16(drow[15].ToString());
                GenPath[ModeSGensIndex] = drow[16].ToString();
                // A generator is the trigger source when the txtTrigger text compares equal to its
                // name; only non-trigger generators get a delay, random start and walk.
                GenTriggerSource[ModeSGensIndex] = (txtTrigger.Text.CompareTo(drow[0].ToString()) == 0);
                if (!GenTriggerSource[ModeSGensIndex]) {
                  GenDelay[ModeSGensIndex] = GetGenDelay(myModeSReplyMode, Convert.ToInt32(drow[17].ToString()));
                  // The TryParse pattern yields the parsed value when the text is True or False
                  // and true otherwise, so blank cells turn random start and walk on, while
                  // coherence below defaults to false instead.
                  GenRandomStartPos[ModeSGensIndex] = Boolean.TryParse(drow[19].ToString(), out success) ? success : true;
                  GenWalk[ModeSGensIndex] = Boolean.TryParse(drow[20].ToString(), out success) ? success : true;
                }

                // DF starts at 255 for every configured generator; the Mode S case passes it by
                // ref to GetMSReplyPulse, which can replace it.
                GenDF[ModeSGensIndex] = 255;
                GenCoherence[ModeSGensIndex] = Boolean.TryParse(drow[21].ToString(), out success) ? success : false;

                // Column 3 text picks the type: "None" is checked first, then "Mode S", and
                // anything else, including empty, counts as Mode A/C.
                if (drow[3].ToString().Contains("None")) {
                  myTestType = eTxDO260GensTestType.None;
                }
                else if (drow[3].ToString().Contains("Mode S")) {
                  myTestType = eTxDO260GensTestType.ModeS;
                }
                else {
                  myTestType = eTxDO260GensTestType.ModeAModeC;
                }
                short tmpVal = 0;
                // Each row starts from the default pulse widths and positions.
                param4 = new double[] { 0.500, 0.500, 0.500, 0.500 };
                param5 = new double[] { 0.000, 1.000, 3.500, 4.500 };
                param7 = new double[] { 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450, 0.450 };
                param8 = new double[] { 0.000, 1.450, 2.900, 4.350, 5.800, 7.250, 8.700, 11.600, 13.050, 14.500, 15.950, 17.400, 18.850, 20.300 };
                // The delta tables for this generator come from the ATCRBS or the Mode S getters
                // depending on type, and type None also takes the Mode S getters; row 0 of each
                // holds one value per pulse from column 1 onward.
                var myData = (myTestType == eTxDO260GensTestType.ModeAModeC ? GetATCRBSPulseDeltaWidth(myTools.LowPowerGenerators[ModeSGensIndex]) : GetModeSPulseDeltaWidth(myTools.LowPowerGenerators[ModeSGensIndex]));
                var myData1 = (myTestType == eTxDO260GensTestType.ModeAModeC ? GetATCRBSPulseDeltaPosition(myTools.LowPowerGenerators[ModeSGensIndex]) : GetModeSPulseDeltaPosition(myTools.LowPowerGenerators[ModeSGensIndex]));
                var myData2 = (myTestType == eTxDO260GensTestType.ModeAModeC ? GetATCRBSPulseEnable(myTools.LowPowerGenerators[ModeSGensIndex]) : GetModeSPulseEnable(myTools.LowPowerGenerators[ModeSGensIndex]));
                if (myTestType == eTxDO260GensTestType.ModeAModeC) {
                  // Width deltas are in thousandths of the unit: a delta of 50 turns 0.450 into
                  // 0.500, and text that does not parse as a short adds nothing.
                  param7[0] += (short.TryParse(myData[0][1].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[1] += (short.TryParse(myData[0][2].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[2] += (short.TryParse(myData[0][3].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[3] += (short.TryParse(myData[0][4].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[4] += (short.TryParse(myData[0][5].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[5] += (short.TryParse(myData[0][6].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[6] += (short.TryParse(myData[0][7].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[7] += (short.TryParse(myData[0][8].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[8] += (short.TryParse(myData[0][9].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[9] += (short.TryParse(myData[0][10].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[10] += (short.TryParse(myData[0][11].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[11] += (short.TryParse(myData[0][12].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[12] += (short.TryParse(myData[0][13].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param7[13] += (short.TryParse(myData[0][14].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;

                  // Position deltas work the same way; a delta of -100 moves pulse 1 from 1.450 to
                  // 1.350.
                  param8[0] += (short.TryParse(myData1[0][1].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[1] += (short.TryParse(myData1[0][2].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[2] += (short.TryParse(myData1[0][3].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[3] += (short.TryParse(myData1[0][4].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[4] += (short.TryParse(myData1[0][5].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[5] += (short.TryParse(myData1[0][6].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[6] += (short.TryParse(myData1[0][7].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[7] += (short.TryParse(myData1[0][8].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[8] += (short.TryParse(myData1[0][9].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[9] += (short.TryParse(myData1[0][10].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[10] += (short.TryParse(myData1[0][11].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[11] += (short.TryParse(myData1[0][12].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[12] += (short.TryParse(myData1[0][13].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param8[13] += (short.TryParse(myData1[0][14].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;

                  // param9 is not reset with the other arrays, but all fourteen entries are
                  // overwritten here; a cell that is not True or False leaves the pulse enabled.
                  param9[0] = Boolean.TryParse(myData2[0][1].ToString(), out success) ? success : true;
                  param9[1] = Boolean.TryParse(myData2[0][2].ToString(), out success) ? success : true;
                  param9[2] = Boolean.TryParse(myData2[0][3].ToString(), out success) ? success : true;
                  param9[3] = Boolean.TryParse(myData2[0][4].ToString(), out success) ? success : true;
                  param9[4] = Boolean.TryParse(myData2[0][5].ToString(), out success) ? success : true;
                  param9[5] = Boolean.TryParse(myData2[0][6].ToString(), out success) ? success : true;
                  param9[6] = Boolean.TryParse(myData2[0][7].ToString(), out success) ? success : true;
                  param9[7] = Boolean.TryParse(myData2[0][8].ToString(), out success) ? success : true;
                  param9[8] = Boolean.TryParse(myData2[0][9].ToString(), out success) ? success : true;
                  param9[9] = Boolean.TryParse(myData2[0][10].ToString(), out success) ? success : true;
                  param9[10] = Boolean.TryParse(myData2[0][11].ToString(), out success) ? success : true;
                  param9[11] = Boolean.TryParse(myData2[0][12].ToString(), out success) ? success : true;
                  param9[12] = Boolean.TryParse(myData2[0][13].ToString(), out success) ? success : true;
                  param9[13] = Boolean.TryParse(myData2[0][14].ToString(), out success) ? success : true;
                }
                else {
                  // The Mode S preamble has only four pulses, so only columns 1 to 4 are read; a
                  // width delta of -20 gives 0.480.
                  param4[0] += (short.TryParse(myData[0][1].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param4[1] += (short.TryParse(myData[0][2].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param4[2] += (short.TryParse(myData[0][3].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param4[3] += (short.TryParse(myData[0][4].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;

                  param5[0] += (short.TryParse(myData1[0][1].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param5[1] += (short.TryParse(myData1[0][2].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param5[2] += (short.TryParse(myData1[0][3].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;
                  param5[3] += (short.TryParse(myData1[0][4].ToString(), out tmpVal) ? tmpVal : 0) * 0.001;

                  // param6 is not reset with the other arrays, but all four entries are
                  // overwritten here, defaulting to enabled.
                  param6[0] = Boolean.TryParse(myData2[0][1].ToString(), out success) ? success : true;
                  param6[1] = Boolean.TryParse(myData2[0][2].ToString(), out success) ? success : true;
                  param6[2] = Boolean.TryParse(myData2[0][3].ToString(), out success) ? success : true;
                  param6[3] = Boolean.TryParse(myData2[0][4].ToString(), out success) ? success : true;
                }

                switch (myTestType) {
                  case eTxDO260GensTestType.None:
                    GenRandom[ModeSGensIndex] = false;
                    // Type None still enables the generator, with an all-zero 626-byte waveform.
                    WaveForm = new byte[626];
                    break;
                  case eTxDO260GensTestType.ModeS:
                    // Random comes from column 18 for Mode S and from column 9 for Mode A/C.
                    GenRandom[ModeSGensIndex] = Convert.ToBoolean(drow[18].ToString());
                    // Column 7 is passed both as the first and as the eighth argument; column 8 is
                    // the reply-mode text.
                    WaveForm = GetMSReplyPulse(Convert.ToByte(drow[7].ToString()), drow[8].ToString(), myModeSWaveNames, param4, param5, param6, 1, Convert.ToByte(drow[7].ToString()), 0, 0, null, null, false, ref GenDF[ModeSGensIndex]);
                    break;
                  case eTxDO260GensTestType.ModeAModeC:
                    GenRandom[ModeSGensIndex] = Convert.ToBoolean(drow[9].ToString());
                    MC = 0;
                    // Each of columns 10 to 13 fills a three-bit field, highest first, at bits 9,
                    // 6, 3 and 0; digits 1, 2, 3, 4 give 512+128+24+4 = 668. The masks clear each
                    // field before it is set, though MC starts at zero, and a digit above 7 spills
                    // into the field to its left.
                    MC = (ushort)((ushort)(MC & 0xF1FF) | (ushort)(Convert.ToUInt16(drow[10].ToString()) << 9));
                    MC = (ushort)((ushort)(MC & 0xFE3F) | (ushort)(Convert.ToUInt16(drow[11].ToString()) << 6));
                    MC = (ushort)((ushort)(MC & 0xFFC7) | (ushort)(Convert.ToUInt16(drow[12].ToString()) << 3));
                    MC = (ushort)((ushort)(MC & 0xFFF8) | Convert.ToUInt16(drow[13].ToString()));
                    // Column 14 is converted directly from the cell object, not from its text.
                    WaveForm = GetModeCReplyPulse(MC, Convert.ToByte(drow[14]), param7, param8, param9);
                    break;
                }

                // Normal and Stress copy to any of the six buffers by generator index; Severe
                // copies only to A, C and E, so rows for B, D and F leave enabled generators with
                // zeroed waveforms.
                switch (myPowerMode) {
                  case eScenarioMode.SignalEnvironmentNormal:
                  case eScenarioMode.SignalEnvironmentStress:
                    switch (ModeSGensIndex) {
                      case 0:
                        // BlockCopy copies the whole returned array and throws if it is longer
                        // than the generator buffer.
                        Buffer.BlockCopy(WaveForm, 0, GenAWaveForm, 0, WaveForm.Length);
                        break;
                      case 1:
                        Buffer.BlockCopy(WaveForm, 0, GenBWaveForm, 0, WaveForm.Length);
                        break;
                      case 2:
                        Buffer.BlockCopy(WaveForm, 0, GenCWaveForm, 0, WaveForm.Length);
                        break;
                      case 3:
                        Buffer.BlockCopy(WaveForm, 0, GenDWaveForm, 0, WaveForm.Length);
                        break;
                      case 4:
                        Buffer.BlockCopy(WaveForm, 0, GenEWaveForm, 0, WaveForm.Length);
                        break;
                      case 5:
                        Buffer.BlockCopy(WaveForm, 0, GenFWaveForm, 0, WaveForm.Length);
                        break;
                    }
                    break;
                  case eScenarioMode.SignalEnvironmentSevere:
                    switch (ModeSGensIndex) {
                      case 0:
                        Buffer.BlockCopy(WaveForm, 0, GenAWaveForm, 0, WaveForm.Length);
                        break;
                      case 2:
                        Buffer.BlockCopy(WaveForm, 0, GenCWaveForm, 0, WaveForm.Length);
                        break;
                      case 4:
                        Buffer.BlockCopy(WaveForm, 0, GenEWaveForm, 0, WaveForm.Length);
                        break;
                    }
                    break;
                }
            }
          }
          }
          break;
        // Special tests: the table 2 loop only sets generator settings, then two waveforms built
        // from row 0 of table 3 are placed on generators A and C.
        case eTxDO260GensSpecialTest.SpecialTest:
          // The first match in this order decides the test, so text holding several keywords picks
          // the earliest, and unmatched text runs the confidence test.
          if (txtSpecialTest.Text.Contains("Altered Preamble")) {
            myModeSWaveNames = eDO260Waveforms.AlteredPreamble;
          }
          else if (txtSpecialTest.Text.Contains("Overlapping")) {
            myModeSWaveNames = eDO260Waveforms.Overlapping;
          }
          else if (txtSpecialTest.Text.Contains("Failures")) {
            myModeSWaveNames = eDO260Waveforms.BadChips;
          }
          else if (txtSpecialTest.Text.Contains("Preamble Validation")) {
            myModeSWaveNames = eDO260Waveforms.PreambleValidation;
          }
          else {
            myModeSWaveNames = eDO260Waveforms.ConfidenceTest;
          }

          // Unlike the normal path, random start and walk stay false from the reset, and random is
          // forced off for every configured generator.
          foreach (DataRow drow in datasetTxDO260.Tables[2].Rows) {
            if (Convert.ToBoolean(drow[1].ToString())) {
              if ((ChannelIndex = Array.FindIndex(myTools.LowPowerGenerators, s => s == drow[0].ToString())) >= 0) {
                // Mode S rows set the index, UF and reply mode that the waveform builders use, and
                // with several Mode S rows the last one wins; every other type, None included, is
                // treated as the ATCRBS generator.
                if (drow[3].ToString().Contains("Mode S")) {
                  ModeSGensIndex = ChannelIndex;
                  MSUF = Convert.ToByte(drow[7].ToString());
                  MSReplyMode = drow[8].ToString();
                  GenPower[ChannelIndex] = Convert.ToInt16(drow[2].ToString());
                }
                else {
                  ATCRBSGensIndex = ChannelIndex;
                  ATCRBSFound = true;
                  GenPower[ChannelIndex] = Convert.ToInt16(drow[2].ToString());

                  // For Preamble Validation Test, the power level of the ATCRBS simulator changes as the Mode S Simulator changes
                  if (myModeSWaveNames == eDO260Waveforms.PreambleValidation) {
                    // Uses GenPower[0] as it stands at this point; replaced after the loop by the
                    // value derived from the Mode S generator's power.
                    GenPower[ChannelIndex] = GetEnergyPower(myPowerMode, Convert.ToInt16(datasetTxDO260.Tables[3].Rows[0][28].ToString()), GenPower[0]);
                  }
                  else {
                    GenPower[ChannelIndex] = Convert.ToInt16(drow[2].ToString());
                  }
                }
                GenEnable[ChannelIndex] = true;
                GenPhase[ChannelIndex] = Convert.ToUInt16(drow[15].ToString());
                GenPath[ChannelIndex] = drow[16].ToString();
                GenTriggerSource[ChannelIndex] = (txtTrigger.Text.CompareTo(drow[0].ToString()) == 0);
                GenRandom[ChannelIndex] = false;
                GenDF[ChannelIndex] = 255;

                // Delay applies to non-trigger generators, and in the overlapping test also to
                // generator index 2 even when it is the trigger.
                if (!GenTriggerSource[ChannelIndex] || ((myModeSWaveNames == eDO260Waveforms.Overlapping) && ChannelIndex == 2)) {
                  // Column 17 is divided by 25 with integer division: 1000 becomes 40 and 30
                  // becomes 1.
                  GenDelay[ChannelIndex] = (short)(Convert.ToInt32(drow[17].ToString()) / 25);
                }
                GenCoherence[ChannelIndex] = Boolean.TryParse(drow[21].ToString(), out success) ? success : false;
              }
            }
          }
          // For Preamble Validation Test, the ATCRBS power follows the Mode S generator's power.
          if (ATCRBSFound && myModeSWaveNames == eDO260Waveforms.PreambleValidation) {
            // Recomputed here because GenPower[ModeSGensIndex] is only final after the loop;
            // column 28 of table 3 is the other input.
            GenPower[ATCRBSGensIndex] = GetEnergyPower(myPowerMode, Convert.ToInt16(datasetTxDO260.Tables[3].Rows[0][28].ToString()), GenPower[ModeSGensIndex]);
          }
          // Each case builds WaveForm for the Mode S generator and WaveFormB for its partner,
          // reusing the param4 to param6 arrays, so each second call sees whatever the first step
          // left in them.
          switch (myModeSWaveNames) {
            case eDO260Waveforms.AlteredPreamble:
              // Pulse i reads its width from column 1+4i, position from 2+4i, a generator list
              // from 3+4i and an enable flag from 4+4i, with widths and positions scaled by 0.001
              // (a position of 3500 gives 3.5).
              param5[0] = Convert.ToDouble(datasetTxDO260.Tables[3].Rows[0][2].ToString()) * 0.001;
              param4[0] = Convert.ToDouble(datasetTxDO260.Tables[3].Rows[0][1].ToString()) * 0.001;
              // A pulse goes to the Mode S waveform only when its list text contains that
              // generator's name and its flag is true; Contains matches substrings, so a list
              // naming both generators enables the pulse on both.
              param6[0] = (datasetTxDO260.Tables[3].Rows[0][3].ToString().Contains(myTools.LowPowerGenerators[ModeSGensIndex]) && Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][4]));
              param5[1] = Convert.ToDouble(datasetTxDO260.Tables[3].Rows[0][6].ToString()) * 0.001;
              param4[1] = Convert.ToDouble(datasetTxDO260.Tables[3].Rows[0][5].ToString()) * 0.001;
              param6[1] = (datasetTxDO260.Tables[3].Rows[0][7].ToString().Contains(myTools.LowPowerGenerators[ModeSGensIndex]) && Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][8]));
              param5[2] = Convert.ToDouble(datasetTxDO260.Tables[3].Rows[0][10].ToString()) * 0.001;
              param4[2] = Convert.ToDouble(datasetTxDO260.Tables[3].Rows[0][9].ToString()) * 0.001;
              param6[2] = (datasetTxDO260.Tables[3].Rows[0][11].ToString().Contains(myTools.LowPowerGenerators[ModeSGensIndex]) && Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][12]));
              param5[3] = Convert.ToDouble(datasetTxDO260.Tables[3].Rows[0][14].ToString()) * 0.001;
              param4[3] = Convert.ToDouble(datasetTxDO260.Tables[3].Rows[0][13].ToString()) * 0.001;
              param6[3] = (datasetTxDO260.Tables[3].Rows[0][15].ToString().Contains(myTools.LowPowerGenerators[ModeSGensIndex]) && Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][16]));
              WaveForm = GetMSReplyPulse(MSUF, MSReplyMode, eDO260Waveforms.ModeSReplyAlteredPreamble, param4, param5, param6, 1, MSUF, 0, 0, null, null, false, ref BadChipsReturnIndex);
              // The same lists are checked against the ATCRBS generator's name, which is
              // LowPowerGenerators[2] when no ATCRBS row was found; widths and positions stay as
              // set above.
              param6[0] = (datasetTxDO260.Tables[3].Rows[0][3].ToString().Contains(myTools.LowPowerGenerators[ATCRBSGensIndex]) && Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][4]));
              param6[1] = (datasetTxDO260.Tables[3].Rows[0][7].ToString().Contains(myTools.LowPowerGenerators[ATCRBSGensIndex]) && Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][8]));
              param6[2] = (datasetTxDO260.Tables[3].Rows[0][11].ToString().Contains(myTools.LowPowerGenerators[ATCRBSGensIndex]) && Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][12]));
              param6[3] = (datasetTxDO260.Tables[3].Rows[0][15].ToString().Contains(myTools.LowPowerGenerators[ATCRBSGensIndex]) && Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][16]));

              // Empty reply-mode text is passed for the partner waveform.
              WaveFormB = GetMSReplyPulse(MSUF, "", eDO260Waveforms.AlteredPreamble, param4, param5, param6, 1, MSUF, 0, 0, null, null, false, ref BadChipsReturnIndex);
              break;
            // The Mode S waveform gets the standard preamble, all enabled, plus bytes from columns
            // 23 and 24 of table 3.
            case eDO260Waveforms.BadChips:
              param5[0] = 0.000;
              param4[0] = 0.500;
              param6[0] = true;
              param5[1] = 1.000;
              param4[1] = 0.500;
              param6[1] = true;
              param5[2] = 3.500;
              param4[2] = 0.500;
              param6[2] = true;
              param5[3] = 4.500;
              param4[3] = 0.500;
              param6[3] = true;
              WaveForm = GetMSReplyPulse(MSUF, MSReplyMode, eDO260Waveforms.ModeSReplyBadChips, param4, param5, param6, 1, MSUF, Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][23].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][24].ToString()), null, null, false, ref BadChipsReturnIndex);
              // Disabling all four preamble pulses leaves the partner waveform without a preamble;
              // it also takes columns 20 and 21 in place of the constant 1 and the UF.
              param6[0] = false;
              param6[1] = false;
              param6[2] = false;
              param6[3] = false;
              WaveFormB = GetMSReplyPulse(MSUF, MSReplyMode, eDO260Waveforms.BadChips, param4, param5, param6, Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][20].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][21].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][23].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][24].ToString()), null, null, false, ref BadChipsReturnIndex);
              break;
            case eDO260Waveforms.Overlapping:
              double tmpValue = 0.000;
              Double.TryParse(datasetTxDO260.Tables[3].Rows[0][18].ToString(), out tmpValue);
              param5[0] = 0.000;
              param4[0] = 0.500;
              param6[0] = true;
              param5[1] = 0.000 + 1.000;
              param4[1] = 0.500;
              param6[1] = true;
              param5[2] = 0.000 + 3.500;
              param4[2] = 0.500;
              param6[2] = true;
              param5[3] = 0.000 + 4.500;
              param4[3] = 0.500;
              param6[3] = true;
              // The Mode S waveform gets the full standard preamble.
              WaveForm = GetMSReplyPulse(MSUF, MSReplyMode, eDO260Waveforms.ModeSReplyOverlapping, param4, param5, param6, 1, MSUF, 0, 0, null, null, false, ref BadChipsReturnIndex);
              // Partner waveform: a single pulse at position 0 whose width is column 17 of table 3
              // scaled by 0.001 (800 gives 0.8), with the other three disabled and zero wide.
              param5[0] = 0.000;
              param4[0] = Convert.ToDouble(datasetTxDO260.Tables[3].Rows[0][17].ToString()) * 0.001;
              param6[0] = true;
              param5[1] = 0.000;
              param4[1] = 0.000;
              param6[1] = false;
              param5[2] = 0.000;
              param4[2] = 0.000;
              param6[2] = false;
              param5[3] = 0.000;
              param4[3] = 0.000;
              param6[3] = false;
              // The first argument here is the constant 0x74 instead of the UF, which still goes
              // in the eighth argument.
              WaveFormB = GetMSReplyPulse(0x74, "", eDO260Waveforms.Overlapping, param4, param5, param6, 1, MSUF, 0, 0, null, null, false, ref BadChipsReturnIndex);
              break;
            case eDO260Waveforms.PreambleValidation:
              param5[0] = 0.000;
              param4[0] = 0.500;
              param6[0] = true;
              param5[1] = 1.000;
              param4[1] = 0.500;
              param6[1] = true;
              param5[2] = 3.500;
              param4[2] = 0.500;
              param6[2] = true;
              param5[3] = 4.500;
              param4[3] = 0.500;
              param6[3] = true;
              // Both waveforms take columns 26, 27, 29 and 30 and the flag in column 51; only the
              // preamble enables differ, with the partner's all turned off below.
              WaveForm = GetMSReplyPulse(MSUF, MSReplyMode, eDO260Waveforms.ModeSReplyPV, param4, param5, param6, Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][26].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][27].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][29].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][30].ToString()), null, null, Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][51].ToString()), ref BadChipsReturnIndex);
              param6[0] = false;
              param6[1] = false;
              param6[2] = false;
              param6[3] = false;
              WaveFormB = GetMSReplyPulse(MSUF, MSReplyMode, eDO260Waveforms.PreambleValidation, param4, param5, param6, Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][26].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][27].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][29].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][30].ToString()), null, null, Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][51].ToString()), ref BadChipsReturnIndex);
              break;
            case eDO260Waveforms.ConfidenceTest:
              param5[0] = 0.000;
              param4[0] = 0.500;
              param6[0] = true;
              param5[1] = 1.000;
              param4[1] = 0.500;
              param6[1] = true;
              param5[2] = 3.500;
              param4[2] = 0.500;
              param6[2] = true;
              param5[3] = 4.500;
              param4[3] = 0.500;
              param6[3] = true;
              // The energy-chip and bad-chip lists are fetched once and passed to both calls.
              param14 = GetListEnergyChips();
              param15 = GetListBadChips();
              WaveForm = GetMSReplyPulse(MSUF, MSReplyMode, eDO260Waveforms.ModeSReplyConfidenceTest, param4, param5, param6, 1, MSUF, Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][23].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][24].ToString()), param14, param15, false, ref BadChipsReturnIndex);
              param6[0] = false;
              param6[1] = false;
              param6[2] = false;
              param6[3] = false;
              WaveFormB = GetMSReplyPulse(MSUF, MSReplyMode, eDO260Waveforms.ConfidenceTest, param4, param5, param6, Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][20].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][21].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][23].ToString()), Convert.ToByte(datasetTxDO260.Tables[3].Rows[0][24].ToString()), param14, param15, false, ref BadChipsReturnIndex);
              break;
          }
          // Mode S on A puts the partner waveform on C, and Mode S on C puts it on A; any other
          // Mode S index copies nothing, leaving every buffer cleared.
          switch (ModeSGensIndex) {
            case 0:
              Buffer.BlockCopy(WaveForm, 0, GenAWaveForm, 0, WaveForm.Length);
              Buffer.BlockCopy(WaveFormB, 0, GenCWaveForm, 0, WaveFormB.Length);
              break;
            case 2:
              Buffer.BlockCopy(WaveForm, 0, GenCWaveForm, 0, WaveForm.Length);
              Buffer.BlockCopy(WaveFormB, 0, GenAWaveForm, 0, WaveFormB.Length);
              break;
          }
          break;
      }
    }
    #endregion
  }
}
