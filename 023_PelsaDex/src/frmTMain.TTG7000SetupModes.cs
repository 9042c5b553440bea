/*
 * Sends generator settings from data tables to the kernel, mainly through the SetSignal* helpers
 * and FromUIToKernel calls, and copies a few DataRow fields between the screens' data sets.
 * InitializeGenerators chooses chamber or normal setup from TTG7000Mode. It first rewrites the
 * Receiver cell, then runs the matching setup method. That method reads the first row of each
 * generator table in a fixed order: on/off, path, power, modulation, phase, rise/fall and external
 * modulation, then the transmission-wide settings. When PowerMode is HighPower, Gen B, D and F are
 * left out of most of these steps. TCAS_ResetGenerators replays a shorter subset, and GetPowerMode
 * turns a power-mode text from the screen matching WhichEProcessor into high or low power.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ServiceModel;

using TPGEUtilities;

using NationalInstruments.UI;

namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
        #region TPGE7000 Setup Methods
        /// <summary>
        /// Calls tcasmainScreen.SetupNormal before anything is read, so the tables hold normal-mode
        /// values when they are sent. Every later step reads Rows[0] of a table, so each table
        /// needs at least one row, or the indexer throws IndexOutOfRangeException. The direct
        /// (bool) and (double) casts unbox cell values, so a cell holding DBNull or another numeric
        /// type throws InvalidCastException part way through, after earlier settings have already
        /// gone out.
        /// </summary>
        public void TTG7000_SetupNormalMode()
        {
            // Receives the bool.TryParse result for the transmission-suppression cell further
            // down.
            bool tnsOut = false;
            // Reused by every phase parse below; each TryParse overwrites it, so no value carries
            // over from one generator to the next.
            ushort siPhase = 0;

			// The second argument is true only when mytools.OEMSelectIndex equals the integer
			// value of eOEMSelect.Rel2010.
			tcasmainScreen.SetupNormal(TxReleaseNumber, (mytools.OEMSelectIndex == (int)frmTransponder.eOEMSelect.Rel2010));

			// All six generators get an on/off call whatever the power mode. Column 9 of each
			// table is read as a bool. When it is true, the Frequency cell and state 1 are sent.
			// When it is false, frequency 0 and state 0 are sent. For example, column 9 true with
			// Frequency 1000.0 gives SetSignalOnOff(GenA, 1000.0, 1), and column 9 false gives
			// SetSignalOnOff(GenA, 0, 0).
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenA, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][9] ? (byte)1 : (byte)0);
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenB, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][9] ? (byte)1 : (byte)0);
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenC, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][9] ? (byte)1 : (byte)0);
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenD, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][9] ? (byte)1 : (byte)0);
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenE, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][9] ? (byte)1 : (byte)0);
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenF, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][9] ? (byte)1 : (byte)0);

			// The OutPath text is mapped through mytools.GetPath together with TxReleaseNumber, so
			// the same text can map differently per release. A, C and E always get a path; B, D
			// and F only when PowerMode is not HighPower.
			SetSignalPath((ushort)frmTransponder.eGenName.GenA, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPath((ushort)frmTransponder.eGenName.GenB, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));}
			SetSignalPath((ushort)frmTransponder.eGenName.GenC, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPath((ushort)frmTransponder.eGenName.GenD, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));}
			SetSignalPath((ushort)frmTransponder.eGenName.GenE, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPath((ushort)frmTransponder.eGenName.GenF, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));}

			// Peak power uses the same A/C/E-always, B/D/F-only-outside-HighPower rule as the path
			// step. The PeakPwr cell must hold a boxed double for the cast to succeed.
			SetSignalPower((ushort)frmTransponder.eGenName.GenA, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPower((ushort)frmTransponder.eGenName.GenB, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);}
			SetSignalPower((ushort)frmTransponder.eGenName.GenC, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPower((ushort)frmTransponder.eGenName.GenD, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);}
			SetSignalPower((ushort)frmTransponder.eGenName.GenE, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPower((ushort)frmTransponder.eGenName.GenF, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);}

			// Modulation has a wider rule for B, D and F: they are still set in HighPower when
			// TxReleaseNumber is at least release7. For example, HighPower with a
			// release7-or-later transmitter updates all six generators, while HighPower with an
			// earlier release updates only A, C and E. The third argument is false for every
			// generator.
			SetSignalModulation((byte)frmTransponder.eGenName.GenA, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower||(TxReleaseNumber >= (byte)frmMain.eTxLifenumber.release7)){SetSignalModulation((byte)frmTransponder.eGenName.GenB, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);}
			SetSignalModulation((byte)frmTransponder.eGenName.GenC, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower||(TxReleaseNumber >= (byte)frmMain.eTxLifenumber.release7)){SetSignalModulation((byte)frmTransponder.eGenName.GenD, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);}
			SetSignalModulation((byte)frmTransponder.eGenName.GenE, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower||(TxReleaseNumber >= (byte)frmMain.eTxLifenumber.release7)){SetSignalModulation((byte)frmTransponder.eGenName.GenF, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);}

			// Phase text that does not parse as a ushort falls back to 0. For example, "45" sends
			// 45, while "abc", "-5" and "70000" (outside 0..65535) all send 0. B, D and F are
			// skipped in HighPower.
			SetSignalPhase((byte)frmTransponder.eGenName.GenA, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPhase((byte)frmTransponder.eGenName.GenB, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);}
			SetSignalPhase((byte)frmTransponder.eGenName.GenC, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPhase((byte)frmTransponder.eGenName.GenD, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);}
			SetSignalPhase((byte)frmTransponder.eGenName.GenE, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPhase((byte)frmTransponder.eGenName.GenF, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);}

			// Only A, C and E get a rise/fall setting in this method; the text is converted by
			// mytools.GetRiseFall.
			SetSignalRiseFall((ushort)frmTransponder.eGenName.GenA, mytools.GetRiseFall(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.RiseFall].ToString()));
			SetSignalRiseFall((ushort)frmTransponder.eGenName.GenC, mytools.GetRiseFall(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.RiseFall].ToString()));
			SetSignalRiseFall((ushort)frmTransponder.eGenName.GenE, mytools.GetRiseFall(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.RiseFall].ToString()));
            
            //add external modulation 
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenA, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            // External modulation goes to all six generators regardless of power mode.
            // Convert.ToByte throws on a DBNull cell or on a value outside 0..255. Each kernel
            // command in this run is followed by mytools.ElapsedTime(10), so the commands are sent
            // one after another with the same gap between them.
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenB, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenC, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenD, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenE, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenF, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            mytools.ElapsedTime(10);

			// bool.TryParse accepts "True" or "False" in any letter case; any other text,
			// including an empty cell, turns suppression off. The value 100 is passed through
			// unchanged as the second argument.
			SetTransmissionSuppressionOut(bool.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0][frmTransponder.eCtrlName.TransmissionSuppressIn].ToString(), out tnsOut) ? tnsOut : false, 100);
            mytools.ElapsedTime(10);
            // The TriggerCode cell of TransmissionParams, converted to a byte, is what this call
            // sends.
            FromUIToKernel.TransmitterSettings_PhaseNoise(Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0][frmTransponder.eCtrlName.TriggerCode]));
            mytools.ElapsedTime(10);
            // The Receiver text is mapped to a path code by mytools.GetReceiverPath.
            // InitializeGenerators rewrites this cell just before normal setup runs.
            FromUIToKernel.SystemSettings_ReceiverPath(mytools.GetReceiverPath(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0][frmTransponder.eCtrlName.Receiver].ToString()));
            mytools.ElapsedTime(10);
            // PulseWidth text goes through Convert.ToInt16 before mytools.GetWidthMode.
            // Non-numeric text throws FormatException, and values outside the short range throw
            // OverflowException.
            FromUIToKernel.SystemSettings_PulseWidth(mytools.GetWidthMode(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0][frmTransponder.eCtrlName.PulseWidth].ToString())));
            mytools.ElapsedTime(10);
        }

        /// <summary>
        /// Runs the same sequence as normal setup, with two differences:
        /// tcasmainScreen.SetupChamber is given only the release number, and the receiver path is
        /// fixed to OMNI_A instead of being read from the table. The same row-count, cast and
        /// HighPower rules apply.
        /// </summary>
        public void TTG7000_SetupChamberMode()
        {
            bool tnsOut = false;
            ushort siPhase = 0;

			// Must come first so the tables carry chamber-mode values before any of them are read
			// below.
			tcasmainScreen.SetupChamber(TxReleaseNumber);

			// On/off for all six generators, with column 9 choosing between the Frequency cell
			// with state 1 and zero with state 0.
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenA, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][9] ? (byte)1 : (byte)0);
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenB, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][9] ? (byte)1 : (byte)0);
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenC, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][9] ? (byte)1 : (byte)0);
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenD, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][9] ? (byte)1 : (byte)0);
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenE, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][9] ? (byte)1 : (byte)0);
			SetSignalOnOff((ushort)frmTransponder.eGenName.GenF, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][9] ? (byte)1 : (byte)0);

			// Path, power and phase skip B, D and F in HighPower, exactly as in normal mode.
			SetSignalPath((ushort)frmTransponder.eGenName.GenA, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPath((ushort)frmTransponder.eGenName.GenB, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));}
			SetSignalPath((ushort)frmTransponder.eGenName.GenC, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPath((ushort)frmTransponder.eGenName.GenD, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));}
			SetSignalPath((ushort)frmTransponder.eGenName.GenE, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPath((ushort)frmTransponder.eGenName.GenF, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));}

			SetSignalPower((ushort)frmTransponder.eGenName.GenA, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPower((ushort)frmTransponder.eGenName.GenB, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);}
			SetSignalPower((ushort)frmTransponder.eGenName.GenC, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPower((ushort)frmTransponder.eGenName.GenD, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);}
			SetSignalPower((ushort)frmTransponder.eGenName.GenE, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPower((ushort)frmTransponder.eGenName.GenF, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);}

			// B, D and F modulation is still sent in HighPower when TxReleaseNumber is at least
			// release7.
			SetSignalModulation((byte)frmTransponder.eGenName.GenA, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower||(TxReleaseNumber >= (byte)frmMain.eTxLifenumber.release7)){SetSignalModulation((byte)frmTransponder.eGenName.GenB, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);}
			SetSignalModulation((byte)frmTransponder.eGenName.GenC, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower||(TxReleaseNumber >= (byte)frmMain.eTxLifenumber.release7)){SetSignalModulation((byte)frmTransponder.eGenName.GenD, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);}
			SetSignalModulation((byte)frmTransponder.eGenName.GenE, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower||(TxReleaseNumber >= (byte)frmMain.eTxLifenumber.release7)){SetSignalModulation((byte)frmTransponder.eGenName.GenF, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.Modulated], false);}

			SetSignalPhase((byte)frmTransponder.eGenName.GenA, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPhase((byte)frmTransponder.eGenName.GenB, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);}
			SetSignalPhase((byte)frmTransponder.eGenName.GenC, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPhase((byte)frmTransponder.eGenName.GenD, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);}
			SetSignalPhase((byte)frmTransponder.eGenName.GenE, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);
			if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPhase((byte)frmTransponder.eGenName.GenF, ushort.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.PhaseVal].ToString(), out siPhase) ? siPhase : (ushort)0);}

			// Only A, C and E get rise/fall here too.
			SetSignalRiseFall((ushort)frmTransponder.eGenName.GenA, mytools.GetRiseFall(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.RiseFall].ToString()));
			SetSignalRiseFall((ushort)frmTransponder.eGenName.GenC, mytools.GetRiseFall(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.RiseFall].ToString()));
			SetSignalRiseFall((ushort)frmTransponder.eGenName.GenE, mytools.GetRiseFall(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.RiseFall].ToString()));

            //add external modulation 
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenA, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            // External modulation for all six generators, each command followed by the same
            // ElapsedTime(10) gap.
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenB, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenC, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenD, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenE, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxExtMod((byte)frmTransponder.eGenName.GenF, Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.ExtMod]));
            mytools.ElapsedTime(10);

			// Unparsable suppression text turns suppression off; the value 100 is passed
			// unchanged.
			SetTransmissionSuppressionOut(bool.TryParse(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0][frmTransponder.eCtrlName.TransmissionSuppressIn].ToString(), out tnsOut) ? tnsOut : false, 100);
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_PhaseNoise(Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0][frmTransponder.eCtrlName.TriggerCode]));
            mytools.ElapsedTime(10);
            // Sent as a constant rather than read from the Receiver cell. This matches the OMNI_A
            // index that InitializeGenerators writes into that cell before chamber setup.
            FromUIToKernel.SystemSettings_ReceiverPath((byte)frmMain.eSysReceiverPath.OMNI_A);
            mytools.ElapsedTime(10);
            // Same pulse-width conversion as normal mode, with the same FormatException and
            // OverflowException cases.
            FromUIToKernel.SystemSettings_PulseWidth(mytools.GetWidthMode(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0][frmTransponder.eCtrlName.PulseWidth].ToString())));
            mytools.ElapsedTime(10);
        }

		/// <summary>
		/// Chooses which screen supplies the Gen B frequency from WhichEProcessor. In each handled
		/// case, the screen's SetGenB first updates its table for the given scenario type, and that
		/// value is then read back and sent. Processors not listed in the switch send nothing.
		/// </summary>
		private void SetGenBFrequency(TPGEUtilities.eScenarioType stype)
		{
			switch(WhichEProcessor)
			{
				case TPGEUtilities.eEProcessor.TPGE7000:
					tcasmainScreen.SetGenB(TxReleaseNumber, stype);
					// The frequency text is parsed as a double, multiplied by the DecaHz constant
					// and cast to ushort. The cast drops any fraction, so the product has to fall
					// within the ushort range to be sent as intended.
					FromUIToKernel.TransmitterSettings_TxFrequency((byte)frmTransponder.eGenName.GenB, (ushort)(Convert.ToDouble(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.Frequency].ToString()) * (double)frmTransponder.eConstants.DecaHz));
					break;

				case TPGEUtilities.eEProcessor.TPGE7020:
					// For TPGE7020 and TPGE7030, a MarkOneIdentEmergency scenario leaves Gen B
					// untouched. TPGE7000 has no such check and always updates.
					if (stype != TPGEUtilities.eScenarioType.MarkOneIdentEmergency)
					{
						tpgemlat.SetGenB(TxReleaseNumber, stype);
						// The value is read from GenBFreq in the MLAT table rather than from
						// tcasmainScreen, and the DecaHz scaling is the same.
						FromUIToKernel.TransmitterSettings_TxFrequency((byte)frmTransponder.eGenName.GenB, (ushort)(Convert.ToDouble(tpgemlat.datasetMLAT.Tables[frmMLAT.eTableName.GenMLATbl].Rows[0][frmMLAT.eCtrlName.GenBFreq].ToString()) * (double)frmTransponder.eConstants.DecaHz));
				    }
					break;

				case TPGEUtilities.eEProcessor.TPGE7030:
					if (stype != TPGEUtilities.eScenarioType.MarkOneIdentEmergency)
					{
						tpgeUAT.SetGenB(TxReleaseNumber, stype);
						// The value is read from GenBFreq in the UAT table, with the same scaling.
						FromUIToKernel.TransmitterSettings_TxFrequency((byte)frmTransponder.eGenName.GenB, (ushort)(Convert.ToDouble(tpgeUAT.datasetUAT.Tables[frmUAT.eTableName.GenUATTbl].Rows[0][frmUAT.eCtrlName.GenBFreq].ToString()) * (double)frmTransponder.eConstants.DecaHz));
					}
					break;
			}
		}
		#endregion

		/// <summary>
		/// Both branches write the Receiver cell before running setup, so the setup reads a
		/// receiver value that fits the mode. Chamber mode uses the integer value of OMNI_A as the
		/// RxPathCombiner index. Every other TTG7000Mode value uses index 0 and normal setup.
		/// </summary>
		public void InitializeGenerators()
		{
            if (TTG7000Mode == (byte)TPGEUtilities.eTTGScenarioMode.CHAMBER)
            {
            	// UPDATE TCAS MAIN TEST SETUP WITH NEW MODE INFO
            	UpdateTCASMainFromInitializeGenerators((int)frmMain.eSysReceiverPath.OMNI_A);

				TTG7000_SetupChamberMode();
            }
            else
            {
            	// UPDATE TCAS MAIN TEST SETUP WITH NEW MODE INFO
            	UpdateTCASMainFromInitializeGenerators(0);

				TTG7000_SetupNormalMode();
			}
		}

		/// <summary>
		/// Does nothing when tcasmainScreen is null. Otherwise it sends a subset of the setup
		/// sequence: on/off, path, power, receiver path and rise/fall. Modulation, phase and
		/// external modulation are left as they were.
		/// </summary>
		public void TCAS_ResetGenerators()
		{
			if (tcasmainScreen != null)
			{
				if (ScenarioMode == TPGEUtilities.eTTGScenarioMode.NORMAL)
				{
					// In NORMAL scenario mode, Gen C and Gen D frequencies are forced to fixed
					// values before sending. AcceptChanges commits each edit, so the rows no
					// longer show as modified.
					tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.Frequency] = 1093.0;
					tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].AcceptChanges();
					
					tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.Frequency] = 1087.0;
					tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].AcceptChanges();
				}
				// Waits once after the table edits, before any generator commands go out.
				mytools.ElapsedTime(10);

				// ON/OFF CTRLS
				SetSignalOnOff((ushort)frmTransponder.eGenName.GenA, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][9] ? (byte)1 : (byte)0);
				SetSignalOnOff((ushort)frmTransponder.eGenName.GenB, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][9] ? (byte)1 : (byte)0);
				SetSignalOnOff((ushort)frmTransponder.eGenName.GenC, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][9] ? (byte)1 : (byte)0);
				SetSignalOnOff((ushort)frmTransponder.eGenName.GenD, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][9] ? (byte)1 : (byte)0);
				SetSignalOnOff((ushort)frmTransponder.eGenName.GenE, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][9] ? (byte)1 : (byte)0);
				SetSignalOnOff((ushort)frmTransponder.eGenName.GenF, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][9] ? (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.Frequency] : 0, (bool)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][9] ? (byte)1 : (byte)0);

				// Path and power skip B, D and F in HighPower, just as in setup.
				SetSignalPath((ushort)frmTransponder.eGenName.GenA, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));
				if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPath((ushort)frmTransponder.eGenName.GenB, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));}
				SetSignalPath((ushort)frmTransponder.eGenName.GenC, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));
				if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPath((ushort)frmTransponder.eGenName.GenD, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));}
				SetSignalPath((ushort)frmTransponder.eGenName.GenE, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));
				if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPath((ushort)frmTransponder.eGenName.GenF, mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.OutPath].ToString()));}

				SetSignalPower((ushort)frmTransponder.eGenName.GenA, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);
				if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPower((ushort)frmTransponder.eGenName.GenB, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenBTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);}
				SetSignalPower((ushort)frmTransponder.eGenName.GenC, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);
				if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPower((ushort)frmTransponder.eGenName.GenD, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenDTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);}
				SetSignalPower((ushort)frmTransponder.eGenName.GenE, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenETbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);
				if(PowerMode != TPGEUtilities.eScenarioMode.HighPower){SetSignalPower((ushort)frmTransponder.eGenName.GenF, (double)tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenFTbl].Rows[0][frmTransponder.eCtrlName.PeakPwr]);}

                // The receiver path is sent between the power and rise/fall steps, followed by its
                // own ElapsedTime(10) gap.
                FromUIToKernel.SystemSettings_ReceiverPath(mytools.GetReceiverPath(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0][frmTransponder.eCtrlName.Receiver].ToString()));
                mytools.ElapsedTime(10);

				// A and C use their own tables' rise/fall text; Gen E is decided by the branches
				// below.
				SetSignalRiseFall((ushort)frmTransponder.eGenName.GenA, mytools.GetRiseFall(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.RiseFall].ToString()));
				SetSignalRiseFall((ushort)frmTransponder.eGenName.GenC, mytools.GetRiseFall(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenCTbl].Rows[0][frmTransponder.eCtrlName.RiseFall].ToString()));


				// The HRM check comes first, so the DME override applies on that processor
				// whatever the scenario type. A null currentScenario skips the Mode C test and
				// falls through to the table-driven branch.
				if (WhichEProcessor == TPGEUtilities.eEProcessor.HRM)
				{
					// Override for highest OM response level, some older OMs ignore this command
					// but newer models were designed to respect it.
					SetSignalRiseFall((ushort)frmTransponder.eGenName.GenE, (byte)eRiseFall.DME);
				}
				else if( ( currentScenario != null ) && ( currentScenario.ScenarioType == TPGEUtilities.eScenarioType.TSOMode_C ) )
				{
					// Override for highest OM response level for Mode C Only scenarios.
					SetSignalRiseFall( (ushort)frmTransponder.eGenName.GenE, (byte)eRiseFall.DME );
				}
				else
				{
					// In this branch, Gen E takes the rise/fall text stored in the Gen A table,
					// and the same text is shown on the Gen E display below.
					SetSignalRiseFall((ushort)frmTransponder.eGenName.GenE, mytools.GetRiseFall(tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.RiseFall].ToString()));

					// update the UI
					tcasmainScreen.SetRiseFall("Gen E", tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.GenATbl].Rows[0][frmTransponder.eCtrlName.RiseFall].ToString());
				}
			}
		}
		
		/// <summary>
		/// Chooses which screen's power-mode text to read from WhichEProcessor. TPGE7020 uses MLAT,
		/// TPGE7030 uses UAT, and every other processor uses the TransmissionParams table of
		/// tcasmainScreen. If the chosen screen is null, the text stays empty.
		/// </summary>
		private TPGEUtilities.eScenarioMode GetPowerMode()
		{
			string sMode = "";
			switch(WhichEProcessor)
			{
				case TPGEUtilities.eEProcessor.TPGE7020:
					if(tpgemlat != null){sMode = tpgemlat.datasetMLAT.Tables[frmMLAT.eTableName.MLATParamsTbl].Rows[0][frmMLAT.eCtrlName.PowerMode].ToString();}
					break;

				case TPGEUtilities.eEProcessor.TPGE7030:
					if(tpgeUAT != null){sMode = tpgeUAT.datasetUAT.Tables[frmUAT.eTableName.UATParamsTbl].Rows[0][frmUAT.eCtrlName.PowerMode].ToString();}
					break;

				default:
					if(tcasmainScreen != null){sMode = tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0][frmTransponder.eCtrlName.PowerMode].ToString();}
					break;
			}

			// The match is a case-sensitive substring test. For example, "High Power" gives
			// HighPower, while "high power", "Low Power" or an empty string give LowPower.
			return sMode.Contains("High") ? TPGEUtilities.eScenarioMode.HighPower : TPGEUtilities.eScenarioMode.LowPower;
		}


		/// <summary>
		/// Copies a value from the user-scenario table into column 5 of TransmissionParams, then
		/// rewrites the Receiver cell in place. BeginEdit and EndEdit group both writes into one
		/// row edit.
		/// </summary>
		private void UpdateTCASMainFromInitialSetup()
		{
			DataRow dr = tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0];

			dr.BeginEdit();
			// Column 5 of TransmissionParams is paired with the PowerMode column of RainConfigTbl.
			// UpdateISetupFromTCASMain copies it the other way.
			dr[5]	= mainScreen.dataSetVersions.Tables[frmUserScenario.eTableName.RainConfigTbl].Rows[0][frmUserScenario.eCtrlName.PowerMode];
			// The current Receiver text is passed through mytools.GetOEMRxPathName with
			// TxReleaseNumber, and the result replaces it.
			dr[frmTransponder.eCtrlName.Receiver]	= mytools.GetOEMRxPathName(TxReleaseNumber, dr[frmTransponder.eCtrlName.Receiver].ToString());
			dr.EndEdit();
		}

		/// <summary>
		/// Forces low power in two places: the PowerModeByEProcessor entry for the current
		/// processor and the power-mode text of tcasmainScreen.
		/// </summary>
		private void UpdateTCASMainPowerModeForAvidyne()
		{
			// The array is indexed by the byte value of WhichEProcessor, so that value must be
			// within the array's bounds.
			PowerModeByEProcessor[(byte)WhichEProcessor] = TPGEUtilities.eScenarioMode.LowPower;

			DataRow dr = tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0];

			dr.BeginEdit();
			// "Low Power" has no "High" in it, so GetPowerMode returns LowPower whenever it reads
			// this cell.
			dr[frmTransponder.eCtrlName.PowerMode]	= "Low Power";
			dr.EndEdit();
		}

		/// <summary>
		/// Acts only when tpgeXPDRTx exists and its start/stop box is unchecked; otherwise the
		/// suppression switch keeps its state.
		/// </summary>
		private void UpdateTCASMainFromXPDRSetup()
		{
			if (tpgeXPDRTx != null)
			{
				if(!tpgeXPDRTx.chkStartStop.Checked)
				{
					tpgeXPDRTx.swhSuppression.Value = false;	// ENSURE THE OUT PIN IS OFF
        		}
			}
		}

		/// <summary>
		/// rxpath indexes mytools.RxPathCombiner and must be a valid index. InitializeGenerators
		/// passes 0 for normal mode and the integer value of OMNI_A for chamber mode. The chosen
		/// entry is mapped by GetOEMRxPathName for the current release before it is stored.
		/// </summary>
		private void UpdateTCASMainFromInitializeGenerators(int rxpath)
		{
            // Shows the wait cursor during the row edit; the line after EndEdit restores it.
            this.Cursor = Cursors.WaitCursor;

			DataRow dr = tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0];

			dr.BeginEdit();
			dr[frmTransponder.eCtrlName.Receiver]	= mytools.GetOEMRxPathName(TxReleaseNumber, mytools.RxPathCombiner[rxpath]);
            dr.EndEdit();

            // Restores the hand cursor when touch controls are active and the default cursor
            // otherwise.
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}

		/// <summary>
		/// The reverse of the copy in UpdateTCASMainFromInitialSetup: column 5 of
		/// TransmissionParams goes back into the PowerMode column of RainConfigTbl, with the same
		/// cursor handling as UpdateTCASMainFromInitializeGenerators.
		/// </summary>
		private void UpdateISetupFromTCASMain()
		{
            this.Cursor = Cursors.WaitCursor;

			DataRow dr = mainScreen.dataSetVersions.Tables[frmUserScenario.eTableName.RainConfigTbl].Rows[0];

			dr.BeginEdit();
			dr[frmUserScenario.eCtrlName.PowerMode]	= tcasmainScreen.dataSetTCASMain.Tables[frmTransponder.eTableName.TransmissionParams].Rows[0][5];
			dr.EndEdit();

            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}
	}
}
