/*
 * Picks the timing values that a pulse variation should use for the transponder test currently set
 * up on this control. The method reads the selected test mode and interrogation type from two
 * combo boxes and checks the mode against the caller's allowed list. It then casts columns of rows
 * in dataSetSDX to double. Waveform and multisite modes read table 0 or, for one waveform, table
 * 18; transaction mode reads the table 13 row whose topbot equals rowindex; satellite mode reads
 * the table 17 row whose Number equals rowindex. The out flag reports whether the variation
 * applies, and the combo boxes and dataset must be filled before calling.
 */
#region

#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CylaLor;
using TPGEUtilities;

#endregion

#endregion

#region

#endregion

namespace CYVIDOR
{
  public partial class TPGEXPDRSDX : UserControl
  {
    #region

    /// <summary>
    ///   Purpose:
    ///   This function will use the current program state
    ///   and return the pulse variation to use.
    ///   (i.e. pulse length, pulse position, pulse length and/or position, pulse blanking)
    /// 
    ///   Traceability: This satisfies Discrete XPDR F1 Requirements:
    ///   Xpndr-DF3.1#29
    /// </summary>
    /// <returns>Pulse Variation or List of Pulse Variations</returns>
    public List<double> GetPulseVarWidth(List<byte> testmode, int rowindex, byte pulsevar, out bool valid)
    {
      // Holds the pulse type parsed from column 0 of a table 18 row; text that does not parse as a
      // byte becomes 0 and is then compared like any other value.
      byte tmp = 0;
      var pw = new List<double>();

      // The selected index is cast to byte before the lookup, so testmode {0, 2} with index 2
      // gives true, and an index of -1 (no selection) is looked up as 255. When this is false,
      // every branch is skipped and an empty list comes back.
      valid = testmode.Contains((byte) cboTestMode.SelectedIndex);
      if (valid)
      {
        // Each handled mode returns from inside its case; a mode with no case here reaches the
        // final return with an empty list and valid still true.
        switch (cboTestMode.SelectedIndex)
        {
          // Both modes take the same path and key it on the interrogation type combo box rather
          // than on a table row, so rowindex is not used here.
          case (int)TEST_MODE.XpdrTestWaveform:
          case (int)TEST_MODE.XpdrTestMultisite:
            switch (cboInterrType.SelectedIndex)
            {
              // This waveform yields one value per table 18 row whose column 0 is P1 or P2, so the
              // result can hold several values; rows of other types add nothing.
              case (int)DSDXWAVEFORMS.SDX2030_ESPSMGPACSLLAORH:
                //varies by level & pulse type
                foreach (DataRow dr in dataSetSDX.Tables[18].Rows)
                {
                  // The pulse variation picks the column: height reads 5, width reads 6 and
                  // position 1 reads 7. For example, rows typed P1, P2 and another type with pulWD
                  // give two values, both from column 6.
                  switch (pulsevar)
                  {
                    case (byte) eCfgTimeVar.pulHT:
                      switch (byte.TryParse(dr[0].ToString(), out tmp) ? tmp : (byte) 0)
                      {
                        case (byte) ePulseType.pstP1:
                          pw.Add((double) dr[5]);
                          break;
                        case (byte) ePulseType.pstP2:
                          pw.Add((double) dr[5]);
                          break;
                      }
                      break;
                    case (byte) eCfgTimeVar.pulWD:
                      switch (byte.TryParse(dr[0].ToString(), out tmp) ? tmp : (byte) 0)
                      {
                        case (byte) ePulseType.pstP1:
                          pw.Add((double) dr[6]);
                          break;
                        case (byte) ePulseType.pstP2:
                          pw.Add((double) dr[6]);
                          break;
                      }
                      break;
                    case (byte) eCfgTimeVar.puPS1:
                      switch (byte.TryParse(dr[0].ToString(), out tmp) ? tmp : (byte) 0)
                      {
                        case (byte) ePulseType.pstP1:
                          pw.Add((double) dr[7]);
                          break;
                        case (byte) ePulseType.pstP2:
                          pw.Add((double) dr[7]);
                          break;
                      }
                      break;
                    // This case is valid only while the PulseVariable field holds the same code.
                    // The check repeats for every row with the same result, and when it passes,
                    // column 5 is read as for height.
                    case (byte) eCfgTimeVar.PT_SDX2021:
                      valid = PulseVariable == (byte) eCfgTimeVar.PT_SDX2021;
                      if (valid)
                      {
                        switch (byte.TryParse(dr[0].ToString(), out tmp) ? tmp : (byte) 0)
                        {
                          case (byte) ePulseType.pstP1:
                            pw.Add((double) dr[5]);
                            break;
                          case (byte) ePulseType.pstP2:
                            pw.Add((double) dr[5]);
                            break;
                        }
                      }
                      break;
                    // Any other variation clears valid but the loop goes on adding nothing; if
                    // table 18 has no rows, valid stays true and the list is empty.
                    default:
                      valid = false;
                      break;
                  }
                }

                // Returns whatever the loop collected, which is empty when no row is typed P1 or
                // P2.
                return pw;
              // All other waveforms use the first row of table 0 only. Each variation has its own
              // list of waveform indexes for which it does not apply.
              default:
                {
                  switch (pulsevar)
                  {
                    case (byte) eCfgTimeVar.pulHT:
                    {
                      // When the selected waveform is one of these four, valid becomes false and
                      // the empty list is returned before table 0 is read.
                      var wf = new List<int>();
                      wf.Add((int) DSDXWAVEFORMS.SDX2012);
                      wf.Add((int) DSDXWAVEFORMS.SDX2013);
                      wf.Add((int) DSDXWAVEFORMS.SDX2023);
                      wf.Add((int) DSDXWAVEFORMS.SDX2024);
                      valid = !wf.Contains(cboInterrType.SelectedIndex);
                      if (!valid) return pw;
                      // Indexing Rows[0] needs table 0 to hold at least one row, or it throws.
                      var dr = dataSetSDX.Tables[0].Rows[0];
                      pw.Add((double) dr[5]);
                      return pw;
                    }
                    case (byte) eCfgTimeVar.pulWD:
                    {
                      var wf = new List<int>();
                      wf.Add((int) DSDXWAVEFORMS.SDX2012);
                      wf.Add((int) DSDXWAVEFORMS.SDX2013);
                      wf.Add((int) DSDXWAVEFORMS.SDX2023);
                      wf.Add((int) DSDXWAVEFORMS.SDX2024);
                      valid = !wf.Contains(cboInterrType.SelectedIndex);
                      if (!valid) return pw;
                      var dr = dataSetSDX.Tables[0].Rows[0];
                      pw.Add((double) dr[6]);
                      return pw;
                    }
                    // Position 1 excludes the PBS A and C waveform as well as the four excluded
                    // for height and width.
                    case (byte) eCfgTimeVar.puPS1:
                    {
                      var wf = new List<int>();
                      wf.Add((int) DSDXWAVEFORMS.SDX2010_PBSAC);
                      wf.Add((int) DSDXWAVEFORMS.SDX2012);
                      wf.Add((int) DSDXWAVEFORMS.SDX2013);
                      wf.Add((int) DSDXWAVEFORMS.SDX2023);
                      wf.Add((int) DSDXWAVEFORMS.SDX2024);
                      valid = !wf.Contains(cboInterrType.SelectedIndex);
                      if (!valid) return pw;
                      var dr = dataSetSDX.Tables[0].Rows[0];
                      pw.Add((double) dr[7]);
                      return pw;
                    }
                    // Position 2 reads column 8 and also excludes the NOTC, NOTA and PBS A and C
                    // waveforms.
                    case (byte) eCfgTimeVar.puPS2:
                    {
                      var wf = new List<int>();
                      wf.Add((int) DSDXWAVEFORMS.SDX2010_NOTC);
                      wf.Add((int) DSDXWAVEFORMS.SDX2010_NOTA);
                      wf.Add((int) DSDXWAVEFORMS.SDX2010_PBSAC);
                      wf.Add((int) DSDXWAVEFORMS.SDX2012);
                      wf.Add((int) DSDXWAVEFORMS.SDX2013);
                      wf.Add((int) DSDXWAVEFORMS.SDX2023);
                      wf.Add((int) DSDXWAVEFORMS.SDX2024);
                      valid = !wf.Contains(cboInterrType.SelectedIndex);
                      if (!valid) return pw;
                      var dr = dataSetSDX.Tables[0].Rows[0];
                      pw.Add((double) dr[8]);
                      return pw;
                    }
                    // Blanking width reads column 8, the column position 2 reads for other
                    // waveforms; position 2 excludes this waveform, so that column is never read
                    // for both variations at once.
                    case (byte) eCfgTimeVar.pbWD:
                      //Valid for SDX-2010A & C PBS
                      valid = cboInterrType.SelectedIndex == (int) DSDXWAVEFORMS.SDX2010_PBSAC;
                      if (!valid) return pw;
                      {
                        var dr = dataSetSDX.Tables[0].Rows[0];
                        pw.Add((double) dr[8]);
                        return pw;
                      }
                    // Blanking level reads column 7, which position 1 reads only for waveforms
                    // other than PBS A and C.
                    case (byte) eCfgTimeVar.pbLV:
                      valid = cboInterrType.SelectedIndex == (int) DSDXWAVEFORMS.SDX2010_PBSAC;
                      if (!valid) return pw;
                      {
                        var dr = dataSetSDX.Tables[0].Rows[0];
                        pw.Add((double) dr[7]);
                        return pw;
                      }
                    // Two checks must pass: the PulseVariable state, then the same four excluded
                    // waveforms as height; the value then comes from column 5, like height.
                    case (byte) eCfgTimeVar.PT_SDX2021:
                      valid = PulseVariable == (byte) eCfgTimeVar.PT_SDX2021;
                      if (!valid) return pw;
                      var iwf = new List<int>();
                      iwf.Add((int) DSDXWAVEFORMS.SDX2012);
                      iwf.Add((int) DSDXWAVEFORMS.SDX2013);
                      iwf.Add((int) DSDXWAVEFORMS.SDX2023);
                      iwf.Add((int) DSDXWAVEFORMS.SDX2024);
                      valid = !iwf.Contains(cboInterrType.SelectedIndex);
                      if (!valid) return pw;
                      var idr = dataSetSDX.Tables[0].Rows[0];
                      pw.Add((double) idr[5]);
                      return pw;
                    // An unrecognised variation returns an empty list with valid still true.
                    default:
                      return pw;
                  }
                }
            }
          // Transaction mode finds the row of table 13 whose topbot equals rowindex, building the
          // filter by appending the integer to the expression text.
          case (int) TEST_MODE.XpdrTestTransaction:
            {
              var dr = dataSetSDX.Tables[13].Select("topbot = " + rowindex);
              // When no row matches, the code skips down to clear valid and return an empty list.
              if (dr.Length > 0)
              {
                // The interrogation type comes from column 0 of the first matched row and chooses
                // between the table 18 loop and the single-row columns.
                var interrtype = mytools.GetXPDRInterrogationType(dr[0][0].ToString());
                switch (interrtype)
                {
                  // The loop matches the waveform-mode loop for height, width and position 1, but
                  // it has no PT_SDX2021 case, so that variation reaches default and clears valid.
                  case (byte) DSDXPULSE.SDX2030:
                    //varies by level & pulse type
                    foreach (DataRow drl in dataSetSDX.Tables[18].Rows)
                    {
                      switch (pulsevar)
                      {
                        case (byte) eCfgTimeVar.pulHT:
                          switch (byte.TryParse(drl[0].ToString(), out tmp) ? tmp : (byte) 0)
                          {
                            case (byte) ePulseType.pstP1:
                              pw.Add((double) drl[5]);
                              break;
                            case (byte) ePulseType.pstP2:
                              pw.Add((double) drl[5]);
                              break;
                          }
                          break;
                        case (byte) eCfgTimeVar.pulWD:
                          switch (byte.TryParse(drl[0].ToString(), out tmp) ? tmp : (byte) 0)
                          {
                            case (byte) ePulseType.pstP1:
                              pw.Add((double) drl[6]);
                              break;
                            case (byte) ePulseType.pstP2:
                              pw.Add((double) drl[6]);
                              break;
                          }
                          break;
                        case (byte) eCfgTimeVar.puPS1:
                          switch (byte.TryParse(drl[0].ToString(), out tmp) ? tmp : (byte) 0)
                          {
                            case (byte) ePulseType.pstP1:
                              pw.Add((double) drl[7]);
                              break;
                            case (byte) ePulseType.pstP2:
                              pw.Add((double) drl[7]);
                              break;
                          }
                          break;
                        default:
                          valid = false;
                          break;
                      }
                    }

                    return pw;
                  default:
                    {
                      // Other interrogation types read columns 16 to 19 of the matched table 13
                      // row instead of table 0.
                      switch (pulsevar)
                      {
                        case (byte) eCfgTimeVar.pulHT:
                          var lstHT = new List<int>();
                          lstHT.Add((int) DSDXPULSE.SDX2021);
                          lstHT.Add((int) DSDXPULSE.SDX2023);
                          lstHT.Add((int) DSDXPULSE.SDX2024);
                          lstHT.Add((int) DSDXPULSE.SDX2022);
                          // The type is read again from the same cell, so this gives the same
                          // value as interrtype; height is column 16, width 17.
                          valid = !lstHT.Contains(mytools.GetXPDRInterrogationType(dr[0][0].ToString()));
                          if (!valid) return pw;
                          pw.Add((double) dr[0][16]);
                          return pw;
                        case (byte) eCfgTimeVar.pulWD:
                          var lstWD = new List<int>();
                          lstWD.Add((int) DSDXPULSE.SDX2021);
                          lstWD.Add((int) DSDXPULSE.SDX2023);
                          lstWD.Add((int) DSDXPULSE.SDX2024);
                          lstWD.Add((int) DSDXPULSE.SDX2022);
                          valid = !lstWD.Contains(mytools.GetXPDRInterrogationType(dr[0][0].ToString()));
                          if (!valid) return pw;
                          pw.Add((double) dr[0][17]);
                          return pw;
                        // Position 1 reads column 18 and adds SDX2026 to the four types excluded
                        // for height and width.
                        case (byte) eCfgTimeVar.puPS1:
                          var lst1 = new List<int>();
                          lst1.Add((int) DSDXPULSE.SDX2026);
                          lst1.Add((int) DSDXPULSE.SDX2021);
                          lst1.Add((int) DSDXPULSE.SDX2023);
                          lst1.Add((int) DSDXPULSE.SDX2024);
                          lst1.Add((int) DSDXPULSE.SDX2022);
                          valid = !lst1.Contains(mytools.GetXPDRInterrogationType(dr[0][0].ToString()));
                          if (!valid) return pw;
                          pw.Add((double) dr[0][18]);
                          return pw;
                        // Position 2 reads column 19 and excludes a longer set of types.
                        case (byte) eCfgTimeVar.puPS2:
                          var lst2 = new List<int>();
                          lst2.Add((int) DSDXPULSE.SDX2010);
                          lst2.Add((int) DSDXPULSE.SDX2025);
                          lst2.Add((int) DSDXPULSE.SDX2026);
                          lst2.Add((int) DSDXPULSE.SDX2021);
                          lst2.Add((int) DSDXPULSE.SDX2023);
                          lst2.Add((int) DSDXPULSE.SDX2024);
                          lst2.Add((int) DSDXPULSE.SDX2030);
                          lst2.Add((int) DSDXPULSE.SDX2022);
                          valid = !lst2.Contains(mytools.GetXPDRInterrogationType(dr[0][0].ToString()));
                          if (!valid) return pw;
                          pw.Add((double) dr[0][19]);
                          return pw;
                        // Blanking width applies only to SDX2026 and reads column 19, which
                        // position 2 reads only for types other than SDX2026.
                        case (byte) eCfgTimeVar.pbWD:
                          valid = mytools.GetXPDRInterrogationType(dr[0][0].ToString()) ==
                                  (int) DSDXPULSE.SDX2026;
                          if (!valid) return pw;
                          pw.Add((double) dr[0][19]);
                          return pw;
                        // Blanking level applies only to SDX2026 and reads column 18, which
                        // position 1 reads only for types other than SDX2026.
                        case (byte) eCfgTimeVar.pbLV:
                          valid = mytools.GetXPDRInterrogationType(dr[0][0].ToString()) ==
                                  (int) DSDXPULSE.SDX2026;
                          if (!valid) return pw;
                          pw.Add((double) dr[0][18]);
                          return pw;
                        // This variation is never valid in transaction mode.
                        case (byte) eCfgTimeVar.PT_SDX2021:
                          valid = false;
                          return pw;
                        default:
                          return pw;
                      }
                    }
                }
              }
              valid = false;
              return pw;
            }
          // Satellite mode finds the row of table 17 whose Number equals rowindex.
          case (int) TEST_MODE.XpdrTestSatellite:
            var dr1 = dataSetSDX.Tables[17].Select("Number = " + rowindex);
            if (dr1.Length > 0)
            {
              switch (pulsevar)
              {
                // Height (column 14) and width (column 15) have no further check and keep the
                // valid value from the mode test.
                case (byte) eCfgTimeVar.pulHT:
                  pw.Add((double) dr1[0][14]);
                  return pw;
                case (byte) eCfgTimeVar.pulWD:
                  pw.Add((double) dr1[0][15]);
                  return pw;
                case (byte) eCfgTimeVar.puPS1:
                  {
                    // Position 1 needs a nonzero block mode from column 1; blanking level reads
                    // the same column 16 only when the block mode is zero, so one column serves
                    // both variations depending on the mode.
                    valid = mytools.GetSDXTxBlockMode(dr1[0][1].ToString()) != 0;
                    if (!valid) return pw;
                    pw.Add((double) dr1[0][16]);
                    return pw;
                  }
                // Position 2 does not apply to these three interrogation types, which are found
                // from columns 1 and 2 together; column 17 is otherwise read by blanking width
                // when the block mode is zero.
                case (byte) eCfgTimeVar.puPS2:
                  var wfsq = new List<int>();
                  wfsq.Add((int) SDXInterrType.SDX2000);
                  wfsq.Add((int) SDXInterrType.SDX2001);
                  wfsq.Add((int) SDXInterrType.SDX2006);
                  valid = !wfsq.Contains(
                    mytools.GetXPDRInterrogationType(dr1[0][1].ToString(), dr1[0][2].ToString()));
                  if (!valid) return pw;
                  pw.Add((double) dr1[0][17]);
                  return pw;
                // Blanking width and level both need block mode zero, the opposite of position 1.
                case (byte) eCfgTimeVar.pbWD:
                  valid = mytools.GetSDXTxBlockMode(dr1[0][1].ToString()) == 0;
                  if (!valid) return pw;
                  pw.Add((double) dr1[0][17]);
                  return pw;
                case (byte) eCfgTimeVar.pbLV:
                  valid = mytools.GetSDXTxBlockMode(dr1[0][1].ToString()) == 0;
                  if (!valid) return pw;
                  pw.Add((double) dr1[0][16]);
                  return pw;
                // When PulseVariable holds this code, the value comes from column 14, the same
                // column as height.
                case (byte) eCfgTimeVar.PT_SDX2021:
                  valid = PulseVariable == (byte) eCfgTimeVar.PT_SDX2021;
                  if (!valid) return pw;
                  pw.Add((double) dr1[0][14]);
                  return pw;
                // An unrecognised variation returns an empty list with valid unchanged.
                default:
                  return pw;
              }
            }
            // No table 17 row carries this number, so the variation is reported as not applicable.
            valid = false;
            return pw;
        }
      }
      // Reached when the mode check failed, or when the selected mode has no case above.
      return pw;
    }

    #endregion
  }
}
