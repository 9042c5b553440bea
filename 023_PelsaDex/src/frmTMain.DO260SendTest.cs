#pragma warning disable 1591
/*!
 * \file    frmTMain.cs
 * \brief   Source Code for the (.NET) Main Window Design
 *
 * This module contains the source code for a (.NET) multi-windows form.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


using TPGEUtilities;
using SoltaVel;

using System.Reflection;

using AlvaLor;

namespace PelsaDex
{
	/// <summary>
	/// Main Window of the EVMENIA S530 Software.
	/// </summary>
	public partial class frmTMain : Form
	{

		private void UpdateProcessorSettings()
		{
			short iTmpVal;
			double dTmpVal;

			// Copies each path row of the DO-260 table to the active processor screen. Column 0
			// names the generator, 2 is power, 15 phase, 16 path and 22 frequency.
			foreach (DataRow rowTxDO260Paths in tpgeTxDO260.datasetTxDO260.Tables[2].Rows)
			{

				switch (WhichEProcessor)
				{
					case eEProcessor.TCAS:

						// If a value cannot be parsed, that setting is skipped for the row and the
						// screen keeps its previous value. The path is always sent unparsed.
						if (Int16.TryParse(rowTxDO260Paths[2].ToString(), out iTmpVal))
						{
							tcasmainScreen.SetPower(rowTxDO260Paths[0].ToString(), iTmpVal);
						}
						if (Int16.TryParse(rowTxDO260Paths[15].ToString(), out iTmpVal))
						{
							tcasmainScreen.SetPhase(rowTxDO260Paths[0].ToString(), iTmpVal);
						}
						tcasmainScreen.SetPath(rowTxDO260Paths[0].ToString(), rowTxDO260Paths[16].ToString());
						if (Double.TryParse(rowTxDO260Paths[22].ToString(), out dTmpVal))
						{
							tcasmainScreen.SetFrequency(rowTxDO260Paths[0].ToString(), dTmpVal);
						}
						break;
					case eEProcessor.PELRIZA:

						if (Int16.TryParse(rowTxDO260Paths[2].ToString(), out iTmpVal))
						{
							tpgemlat.SetPower(rowTxDO260Paths[0].ToString(), iTmpVal);
						}
						if (Int16.TryParse(rowTxDO260Paths[15].ToString(), out iTmpVal))
						{
							tpgemlat.SetPhase(rowTxDO260Paths[0].ToString(), iTmpVal);
						}
						tpgemlat.SetPath(rowTxDO260Paths[0].ToString(), rowTxDO260Paths[16].ToString());
						if (Double.TryParse(rowTxDO260Paths[22].ToString(), out dTmpVal))
						{
							tpgemlat.SetFrequency(rowTxDO260Paths[0].ToString(), dTmpVal);
						}
						break;
					case eEProcessor.MR:
						// MR takes power as a double, while the other processors parse it as
						// Int16. So a fractional power such as -20.5 is applied only on MR and
						// skipped elsewhere.
						if (Double.TryParse(rowTxDO260Paths[2].ToString(), out dTmpVal))
						{
							tpgemulti.UpdateGenPower(rowTxDO260Paths[0].ToString(), dTmpVal);
						}
						if (Int16.TryParse(rowTxDO260Paths[15].ToString(), out iTmpVal))
						{
							tpgemulti.UpdateGenPhase(rowTxDO260Paths[0].ToString(), iTmpVal);
						}
						tpgemulti.UpdateGenPath(rowTxDO260Paths[0].ToString(), rowTxDO260Paths[16].ToString());
						if (Double.TryParse(rowTxDO260Paths[22].ToString(), out dTmpVal))
						{
							tpgemulti.UpdateGenFrequency(rowTxDO260Paths[0].ToString(), dTmpVal);
						}
						break;
					case eEProcessor.UAT:

						// UAT gets no frequency, and its power is parsed as an integer before
						// being widened to double.
						if (Int16.TryParse(rowTxDO260Paths[2].ToString(), out iTmpVal))
						{
							tpgeUAT.SetPower(rowTxDO260Paths[0].ToString(), iTmpVal);
						}
						if (Int16.TryParse(rowTxDO260Paths[15].ToString(), out iTmpVal))
						{
							tpgeUAT.SetPhase(rowTxDO260Paths[0].ToString(), iTmpVal);
						}
						tpgeUAT.SetPath(rowTxDO260Paths[0].ToString(), rowTxDO260Paths[16].ToString());
						break;

				}

			}
		}

		private void SetUTCTimeStamp()
		{
			// Applies only to MLAT scenarios or the FAA real-time OEM selection; other cases leave
			// the timestamp untouched.
			if ((scenarioTypeSelected == eScenarioType.eScenario_MLAT) || (mytools.OEMSelectIndex == (int)OEMSelect.FAA_REAL_TIME))
			{
				if (ttgMultilaterationScenario == null)
				{
					// Default to the GPS values anyway.
					FromUIToKernel.ReceiverSettings_SetTimeStamp((byte)UTC_GPS_Time.GPS);
					return;
				}

				if (ttgMultilaterationScenario.chkSUTCGPS.Checked)
				{
					FromUIToKernel.ReceiverSettings_SetTimeStamp((byte)UTC_GPS_Time.GPS);
				}
				else
				{
					// The timestamp is not sent here. Ticking the checkbox is expected to raise
					// its own handler, which does the send.
					ttgMultilaterationScenario.chkSUTCGPS.Checked = true;
				}
			}
		}

		private void DO260_EndTest()
		{
			FromUIToKernel.DO260Test_StopTest();
			// Coherence is cleared only on generators 0, 2 and 4, the same ones that can have it
			// set when the test starts, with 10 ms between writes.
			for (int i = 0; i <= 5; i = i + 2)
			{
				FromUIToKernel.DSPDebug_Coherence((byte)i, 0);
				mytools.ElapsedTime(10);
			}
		}

		private void DO260_SendTest()
		{
			byte bPath;
			// Every processor screen that exists is put into forced transmission mode before the
			// test. When no processor matches, the scenario type chooses the screen, and TCAS is
			// the fallback.
			switch (WhichEProcessor)
			{
				case eEProcessor.TCAS:
					if (tcasmainScreen != null)
					{
						tcasmainScreen.forcesettransmissionmode = true;
					}
					break;
				case eEProcessor.PELRIZA:
					if (tpgemlat != null)
					{
						tpgemlat.forcesettransmissionmode = true;
						// If forcesettransmissionmode is true (DO260 Test with PELRIZA), the PELRIZA TX Module would invert
						// the clocking around intermittently.
						this.ReSetPELRIZARiseFall();
					}
					break;
				case eEProcessor.MR:
					if (tpgemulti != null)
					{
						tpgemulti.forcesettransmissionmode = true;
						// If forcesettransmissionmode is true  (DO260 Test with MR) , the TX Module would invert
						// the clocking around intermittently.
						this.ReSetMRRiseFall();
					}
					break;
				case eEProcessor.UAT:
					if (tpgeUAT != null)
					{
						tpgeUAT.forcesettransmissionmode = true;
					}
					break;
				default:
					switch (scenarioTypeSelected)
					{
						case eScenarioType.eScenario_MLAT:
							if (tpgemlat != null)
							{
								tpgemlat.forcesettransmissionmode = true;
							}
							break;
						case eScenarioType.eScenario_MultiRxAreaSurveillance:
							if (tpgemulti != null)
							{
								tpgemulti.forcesettransmissionmode = true;
							}
							break;
						case eScenarioType.eScenario_1090ULTest:
							if (tpgeUAT != null)
							{
								tpgeUAT.forcesettransmissionmode = true;
							}
							break;
						default:
							if (tcasmainScreen != null)
							{
								tcasmainScreen.forcesettransmissionmode = true;
							}
							break;
					}

					break;
			}

			FromUIToKernel.DO260Test_ResetTest();
			mytools.ElapsedTime(10);

			// Call this before sending DO-260 data as S524B power pulse might go out at around the same time as SendATC DO-260 data
			this.SendResetPulseInformation(WhichEProcessor == eEProcessor.TCAS ? eScenarioType.eScenario_ATCRBS : eScenarioType.eScenario_MLAT);

			switch (PowerMode)
			{
				// RESTRICTED and MULTISITE MODES
				case eScenarioMode.eMode_Multisite:
				case eScenarioMode.eMode_Restricted:
					if (tpgeTxDO260.txtSpecialTest.Text.Contains("Normal"))
					{
						for (int i = 0; i <= 5; i++)
						{
							if (tpgeTxDO260.GenEnable[i])
							{
								// Power, path and phase are written one at a time with 10 ms
								// pauses between kernel calls. Only even generators (0, 2, 4) take
								// a coherence setting; odd ones never do.
								FromUIToKernel.TransmitterSettings_TxPower((byte)i, (byte)mytools.GetPower(TxReleaseNumber, tpgeTxDO260.GenPower[i], PowerMode, false, ReadyVeryLowByEProcessor[(int)WhichEProcessor]));
								mytools.ElapsedTime(10);

								//2.4.1 processors we still have to put both sides even when only one is in the UI
								FromUIToKernel.TransmitterSettings_TxPath((byte)i, mytools.GetPath(TxReleaseNumber, tpgeTxDO260.GenPath[i]));
								mytools.ElapsedTime(10);

								//2.4.1 processors we still have to put both sides even when only one is in the UI
								FromUIToKernel.TransmitterSettings_TxPhase((byte)i, tpgeTxDO260.GenPhase[i]);
								mytools.ElapsedTime(10);
								switch (i)
								{
									case 0:
									case 2:
									case 4:
										FromUIToKernel.DSPDebug_Coherence((byte)i, tpgeTxDO260.GenCoherence[i] == true ? (byte)1 : (byte)0);
										mytools.ElapsedTime(10);
										break;
									default:
										break;
								}
							}
						}
					}
					else
					{
						for (int i = 0; i <= 5; i++)
						{
							// Make sure that the DO-260 Test in XPDR and Monitor Only Mode do not settings PTD-200, so skip i=1, i=3, and i=5
							if (tpgeTxDO260.GenEnable[i])
							{
								switch (i)
								{
									case 0:
										bPath = mytools.GetPath(TxReleaseNumber, tpgeTxDO260.GenPath[i]);
										FromUIToKernel.TransmitterSettings_TxPower((byte)i, (byte)mytools.GetPower(TxReleaseNumber, tpgeTxDO260.GenPower[i], PowerMode, false, ReadyVeryLowByEProcessor[(int)WhichEProcessor]));
										mytools.ElapsedTime(10);
										FromUIToKernel.TransmitterSettings_TxPath((byte)i, bPath); // Make sure that top uses same setting as A
										mytools.ElapsedTime(10);
										FromUIToKernel.TransmitterSettings_TxPhase((byte)i, tpgeTxDO260.GenPhase[i]);
										mytools.ElapsedTime(10);
										FromUIToKernel.TransmitterSettings_TxPower(2, (byte)mytools.GetPower(TxReleaseNumber, tpgeTxDO260.GenPower[i], PowerMode, false, ReadyVeryLowByEProcessor[(int)WhichEProcessor])); // Make sure that top uses same setting as A
										mytools.ElapsedTime(10);
										// HACK for 7k vs 5k. In 7k confusion between SUM and DELTA makes it top and in 5k it was bottom
										FromUIToKernel.TransmitterSettings_TxPath(2, mytools.Is7000(TxReleaseNumber) ? (bPath == 4 ? mytools.GetPath(TxReleaseNumber, "Bottom(All)") : mytools.GetPath(TxReleaseNumber, "Top(All)")) : (bPath == 0 ? mytools.GetPath(TxReleaseNumber, "Bottom(All)") : mytools.GetPath(TxReleaseNumber, "Top(All)"))); // Make sure that top uses same setting as A
										mytools.ElapsedTime(10);
										FromUIToKernel.TransmitterSettings_TxPhase(2, tpgeTxDO260.GenPhase[i]);
										mytools.ElapsedTime(10);
										FromUIToKernel.DSPDebug_Coherence((byte)i, tpgeTxDO260.GenCoherence[i] == true ? (byte)1 : (byte)0);
										mytools.ElapsedTime(10);
										break;
									case 2:
										bPath = mytools.GetPath(TxReleaseNumber, tpgeTxDO260.GenPath[i]);
										FromUIToKernel.TransmitterSettings_TxPower(1, (byte)mytools.GetPower(TxReleaseNumber, tpgeTxDO260.GenPower[i], PowerMode, false, ReadyVeryLowByEProcessor[(int)WhichEProcessor]));
										mytools.ElapsedTime(10);
										FromUIToKernel.TransmitterSettings_TxPath(1, bPath); // Make sure that top uses same setting as A
										mytools.ElapsedTime(10);
										FromUIToKernel.TransmitterSettings_TxPhase(1, tpgeTxDO260.GenPhase[i]);
										mytools.ElapsedTime(10);
										FromUIToKernel.TransmitterSettings_TxPower(3, (byte)mytools.GetPower(TxReleaseNumber, tpgeTxDO260.GenPower[i], PowerMode, false, ReadyVeryLowByEProcessor[(int)WhichEProcessor])); // Make sure that top uses same setting as A
										mytools.ElapsedTime(10);
										// HACK for 7k vs 5k. In 7k confusion between SUM and DELTA makes it top and in 5k it was bottom
										FromUIToKernel.TransmitterSettings_TxPath(3, mytools.Is7000(TxReleaseNumber) ? (bPath == 4 ? mytools.GetPath(TxReleaseNumber, "Bottom(All)") : mytools.GetPath(TxReleaseNumber, "Top(All)")) : (bPath == 0 ? mytools.GetPath(TxReleaseNumber, "Bottom(All)") : mytools.GetPath(TxReleaseNumber, "Top(All)"))); // Make sure that top uses same setting as A
										mytools.ElapsedTime(10);
										FromUIToKernel.TransmitterSettings_TxPhase(3, tpgeTxDO260.GenPhase[i]);
										mytools.ElapsedTime(10);
										FromUIToKernel.DSPDebug_Coherence((byte)i, tpgeTxDO260.GenCoherence[i] == true ? (byte)1 : (byte)0);
										mytools.ElapsedTime(10);
										break;
									default:
										break;
								}
							}
						}
					}

					break;
				// NORMAL MODE: 
				case eScenarioMode.eMode_Normal:
					for (int i = 0; i <= 5; i++)
					{
						if (tpgeTxDO260.GenEnable[i])
						{
							FromUIToKernel.TransmitterSettings_TxPower((byte)i, (byte)mytools.GetPower(TxReleaseNumber, tpgeTxDO260.GenPower[i], PowerMode, false, ReadyVeryLowByEProcessor[(int)WhichEProcessor]));
							mytools.ElapsedTime(10);
							FromUIToKernel.TransmitterSettings_TxPath((byte)i, mytools.GetPath(TxReleaseNumber, tpgeTxDO260.GenPath[i]));
							mytools.ElapsedTime(10);
							FromUIToKernel.TransmitterSettings_TxPhase((byte)i, tpgeTxDO260.GenPhase[i]);
							mytools.ElapsedTime(10);
							switch (i)
							{
								case 0:
								case 2:
								case 4:
									FromUIToKernel.DSPDebug_Coherence((byte)i, tpgeTxDO260.GenCoherence[i] == true ? (byte)1 : (byte)0);
									mytools.ElapsedTime(10);
									break;
								default:
									break;
							}
						}
					}
					break;
				default:
					break;
			}


			switch (PowerMode)
			{
				// RESTRICTED and MULTISITE MODES
				case eScenarioMode.eMode_Multisite:
				case eScenarioMode.eMode_Restricted:
					if (tpgeTxDO260.txtSpecialTest.Text.Contains("Normal"))
					{
						for (int i = 0; i <= 5; i++)
						{
							if (tpgeTxDO260.GenEnable[i])
							{
								switch (i)
								{
									case 0:
										FromUIToKernel.DO260Test_GenAData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenAWaveForm);
										break;
									case 1:
										FromUIToKernel.DO260Test_GenBData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenBWaveForm);
										break;
									case 2:
										FromUIToKernel.DO260Test_GenCData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenCWaveForm);
										break;
									case 3:
										FromUIToKernel.DO260Test_GenDData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenDWaveForm);
										break;
									case 4:
										FromUIToKernel.DO260Test_GenEData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenEWaveForm);
										break;
									case 5:
										FromUIToKernel.DO260Test_GenFData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenFWaveForm);
										break;
								}
								mytools.ElapsedTime(10);
							}
						}
					}
					else
					{
						// !!! NOTE: All the spare generators are not set !!!
						for (int i = 0; i <= 5; i++)
						{
							if (tpgeTxDO260.GenEnable[i])
							{
								switch (i)
								{
									case 0:
										FromUIToKernel.DO260Test_GenAData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenAWaveForm);
										mytools.ElapsedTime(10);
										FromUIToKernel.DO260Test_GenCData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenAWaveForm);
										break;
									case 2:
										FromUIToKernel.DO260Test_GenBData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenCWaveForm);
										// Unlike the other cases, there is no 10 ms pause between
										// these two writes, only the one after the switch.
										FromUIToKernel.DO260Test_GenDData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenCWaveForm);
										break;
									default:
										break;
								}
								mytools.ElapsedTime(10);
							}
						}
					}
					break;
				// NORMAL MODE: 
				case eScenarioMode.eMode_Normal:
					for (int i = 0; i <= 5; i++)
					{
						if (tpgeTxDO260.GenEnable[i])
						{
							switch (i)
							{
								case 0:
									FromUIToKernel.DO260Test_GenAData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenAWaveForm);
									break;
								case 1:
									FromUIToKernel.DO260Test_GenBData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenBWaveForm);
									break;
								case 2:
									FromUIToKernel.DO260Test_GenCData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenCWaveForm);
									break;
								case 3:
									FromUIToKernel.DO260Test_GenDData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenDWaveForm);
									break;
								case 4:
									FromUIToKernel.DO260Test_GenEData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenEWaveForm);
									break;
								// In restricted and multisite "non-Normal" tests only generators 0
								// and 2 are programmed, each driving a pair of transmitter
								// channels: generator 0 sets channels 0 and 2, generator 2 sets
								// channels 1 and 3. Generators 1, 3, 4 and 5 are skipped even when
								// enabled.
								case 5:
									FromUIToKernel.DO260Test_GenFData(Convert.ToByte(tpgeTxDO260.GenRandom[i]), Convert.ToByte(tpgeTxDO260.GenTriggerSource[i]), tpgeTxDO260.GenDelay[i], tpgeTxDO260.GenDF[i], tpgeTxDO260.GenFWaveForm);
									break;
							}
							mytools.ElapsedTime(10);
						}
					}
					break;
				default:
					break;
			}

			FromUIToKernel.DO260Test_TestFeatures(tpgeTxDO260.GetTriggerMode(), 
				mytools.GetNoTransmissions(tpgeTxDO260.datasetTxDO260.Tables[0].Rows[0][1].ToString()),
				Convert.ToInt16(tpgeTxDO260.datasetTxDO260.Tables[0].Rows[0][0].ToString()),
				mytools.GetDO260RandomStart(Convert.ToInt32(tpgeTxDO260.datasetTxDO260.Tables[0].Rows[0][9].ToString())),
				(short)((Convert.ToInt32(tpgeTxDO260.datasetTxDO260.Tables[0].Rows[0][10].ToString()))/25));

			mytools.ElapsedTime(10);
			doScenarioMember.Reset();
			RefreshControls(mainScreen,
						    ((short)246).ToString(),
							GetRcvrMask().ToString(),
							"",
							null);
			// Blocks this thread until RefreshControls signals doScenarioMember. If the signal is
			// never set, the test never starts, so Reset must come before the refresh and WaitOne
			// after it.
			doScenarioMember.WaitOne();

			// Start is sent only after all power, path, phase, coherence, generator data and
			// feature settings, with a 50 ms settle time.
			mytools.ElapsedTime(50);
			FromUIToKernel.DO260Test_StartTest();

		}

		private void DoSendingDO260DatatoDSP()
		{
			// Does nothing if the DO-260 screen has not been created.
			if (tpgeTxDO260 != null)
			{
				tpgeTxDO260.EnableControls(false);

				// The DSP transmission mode is reset and controls are locked before the background
				// send starts. Controls stay disabled until the send has ended.
				SetTransmissionMode(4); // reset transmission mode of the DSP

				mytools.ElapsedTime(10);
				SetTARAStandByProgressBar("Sending data ...", true, false);
				backDO260SendScenarioData.RunWorkerAsync();
			}
		}

		private void backDO260SendScenarioData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			DO260_SendTest();
		}

		/// <summary>
		/// The test sent: the stand-by bar hidden and Start/Stop given back, so that the test can be stopped, and a
		/// requester that started it acknowledged.
		/// </summary>
		private void backDO260SendScenarioData_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			SetTARAStandByProgressBar("", false);
			tpgeTxDO260.EnableControls(true);
			if (sourceACT != 8)
			{
				FromUIToKernel.Acknowledge_ACK(sourceACT, e.Error == null ? mytools.OEMSelectIndex == (byte)eOEM.TELSAVEX ? "." : "*" : "?");
				sourceACT = 8;
			}
			if (doBackProcessWaitOne) doBackProcess.Set();
		}

		private void UpdateDO260FromMainScreen()
		{
			// Only column 8 of the settings row is synchronised between the DO-260 test and each
			// processor screen, in both directions. Each processor keeps it in a different table:
			// TCAS in table 3, PELRIZA and MR in table 1.
			DataRow GenControls = currentDataSet.Tables[0].Rows[0];
			GenControls.BeginEdit();
			GenControls[8] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][8];
			GenControls.EndEdit();
		}

		private void UpdateDO260FromPELRIZAScreen()
		{
			DataRow GenControls = currentDataSet.Tables[0].Rows[0];
			GenControls.BeginEdit();
			GenControls[8] = tpgemlat.datasetMLAT.Tables[1].Rows[0][8];
			GenControls.EndEdit();
		}

		private void UpdateDO260FromMRScreen()
		{
			DataRow GenControls = currentDataSet.Tables[0].Rows[0];
			GenControls.BeginEdit();
			GenControls[8] = tpgemulti.datasetMultiRx.Tables[1].Rows[0][8];
			GenControls.EndEdit();
		}

		private void UpdateSELEXSMainFromDO260()
		{
			this.Cursor = Cursors.WaitCursor;
			DataRow tmpRowPelrizaSetting = tpgemlat.datasetMLAT.Tables[1].Rows[0];
			tmpRowPelrizaSetting.BeginEdit();
			tmpRowPelrizaSetting[(int)ePELRIZASetupTableCols.ScenarioMode] = tpgeTxDO260.datasetTxDO260.Tables[0].Rows[0][8];
			tmpRowPelrizaSetting.EndEdit();
			this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}

		private void UpdateTCASMainFromDO260Test()
		{
			this.Cursor = Cursors.WaitCursor;
			DataRow tmpRowTCASSetting = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0];
			tmpRowTCASSetting.BeginEdit();
			tmpRowTCASSetting[(int)eTCASSetupTableCols.ScenarioMode] = tpgeTxDO260.datasetTxDO260.Tables[0].Rows[0][8];
			tmpRowTCASSetting.EndEdit();
			this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}

		private void UpdateMRMainFromDO260()
		{
			this.Cursor = Cursors.WaitCursor;
			DataRow tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[1].Rows[0];
			tmpRowMRSetting.BeginEdit();
			tmpRowMRSetting[(int)eMultiRxSetupTableCols.ScenarioMode] = tpgeTxDO260.datasetTxDO260.Tables[0].Rows[0][8];
			tmpRowMRSetting.EndEdit();
			this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}

		// DO260 - Load/Save/Reset using the ExporerStyleViewer
		private void HandleEventDO260LoadOnTextChanged(object sender, System.EventArgs e)
		{
			Button aBtn = (Button)sender;
			try
			{
				// These handlers run on every change of the button text, so they act only while
				// the text reads "Loading", "Saving" or "Resetting". Setting the text back to its
				// idle word retriggers the handler harmlessly, because the idle word does not
				// match.
				if (aBtn.Text.ToString().Contains("Loading"))
				{
					//Common File Explorer Open And Set Application Dialog Style For Us
					this.ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadDO260Test, ".CSV");
					aBtn.Text = "Load";
					// Columns 3, 4 and 6 of the settings row mirror the Load, Save and Reset
					// button texts.
					currentDataSet.Tables[0].Rows[0][3] = "Load";
				}
			}
			catch (Exception ex)
			{
				string strTmp = ex.Message; // Do Nothing
				aBtn.Text = "Load";
				currentDataSet.Tables[0].Rows[0][3] = "Load";
			}
		}

		private void HandleEventDO260SaveOnTextChanged(object sender, System.EventArgs e)
		{
			Button aBtn = (Button)sender;
            Cursor = Cursors.WaitCursor;

            try
			{
				if (aBtn.Text.ToString().Contains("Saving"))
				{
					//Common File Explorer Open And Set Application Dialog Style For Us
					this.ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveDO260Test, ".CSV");
					aBtn.Text = "Save";
					currentDataSet.Tables[0].Rows[0][4] = "Save";
				}
			}
			catch (Exception ex)
			{
				string strTmp = ex.Message; // Do Nothing
				aBtn.Text = "Save";
				currentDataSet.Tables[0].Rows[0][4] = "Save";
			}
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

		private void HandleEventDO260ResetOnTextChanged(object sender, System.EventArgs e)
		{
			Button aBtn = (Button)sender;
            Cursor = Cursors.WaitCursor;
            try
			{
				if (aBtn.Text.ToString().Contains("Resetting"))
				{
					tpgeTxDO260.ResetTest();
					aBtn.Text = "Reset";
					currentDataSet.Tables[0].Rows[0][6] = "Reset";
				}
			}
			catch (Exception ex)
			{
				string strTmp = ex.Message; // Do Nothing
				aBtn.Text = "Reset";
				currentDataSet.Tables[0].Rows[0][6] = "Reset";
			}
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }


		private void UpdateTCASSettingFromDO260Test()
		{

			// evmeniaTxDO260GenXControls variables to deal with themselves
			DataRow tmpRowTCASSetting = null;

			for (int i = 0; i <= 5; i++)
			{
				//Process each line of the generator only if the checkbox enable is checked.
				if (tpgeTxDO260.GenEnable[i])
				{
					// Generators 0 to 5 map to tables 4 to 9 on the TCAS screen, and to tables 2
					// to 7 on the PELRIZA and MR screens. Only enabled generators are copied;
					// disabled ones keep their old values.
					switch (i) // keep on adding to each generator because each processor has its own
					{
						case 0:
							tmpRowTCASSetting = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0];
							break;
						case 1:
							tmpRowTCASSetting = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0];
							break;
						case 2:
							tmpRowTCASSetting = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0];
							break;
						case 3:
							tmpRowTCASSetting = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0];
							break;
						case 4:
							tmpRowTCASSetting = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0];
							break;
						case 5:
							tmpRowTCASSetting = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0];
							break;
					}
					// Within a generator row, column 2 is path, 3 is power and 4 is phase.
					tmpRowTCASSetting.BeginEdit();
					tmpRowTCASSetting[2] = tpgeTxDO260.GenPath[i];
					tmpRowTCASSetting[3] = tpgeTxDO260.GenPower[i];
					tmpRowTCASSetting[4] = tpgeTxDO260.GenPhase[i];
					tmpRowTCASSetting.EndEdit();
				}

			}

		}

		private void UpdatePELRIZASettingFromDO260Test()
		{

			// evmeniaTxDO260GenXControls variables to deal with themselves
			DataRow tmpRowPELRIZASetting = null;

			for (int i = 0; i <= 5; i++)
			{
				//Process each line of the generator only if the checkbox enable is checked.
				if (tpgeTxDO260.GenEnable[i])
				{
					switch (i) // keep on adding to each generator because each processor has its own
					{
						case 0:
							tmpRowPELRIZASetting = tpgemlat.datasetMLAT.Tables[2].Rows[0];
							break;
						case 1:
							tmpRowPELRIZASetting = tpgemlat.datasetMLAT.Tables[3].Rows[0];
							break;
						case 2:
							tmpRowPELRIZASetting = tpgemlat.datasetMLAT.Tables[4].Rows[0];
							break;
						case 3:
							tmpRowPELRIZASetting = tpgemlat.datasetMLAT.Tables[5].Rows[0];
							break;
						case 4:
							tmpRowPELRIZASetting = tpgemlat.datasetMLAT.Tables[6].Rows[0];
							break;
						case 5:
							tmpRowPELRIZASetting = tpgemlat.datasetMLAT.Tables[7].Rows[0];
							break;
					}
					tmpRowPELRIZASetting.BeginEdit();
					tmpRowPELRIZASetting[2] = tpgeTxDO260.GenPath[i];
					tmpRowPELRIZASetting[3] = tpgeTxDO260.GenPower[i];
					tmpRowPELRIZASetting[4] = tpgeTxDO260.GenPhase[i];
					tmpRowPELRIZASetting.EndEdit();
				}

			}


		}

		private void UpdateMRSettingFromDO260Test()
		{

			// evmeniaTxDO260GenXControls variables to deal with themselves
			DataRow tmpRowMRSetting = null;

			for (int i = 0; i <= 5; i++)
			{
				//Process each line of the generator only if the checkbox enable is checked.
				if (tpgeTxDO260.GenEnable[i])
				{
					switch (i) // keep on adding to each generator because each processor has its own
					{
						case 0:
							tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[2].Rows[0];
							break;
						case 1:
							tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[3].Rows[0];
							break;
						case 2:
							tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[4].Rows[0];
							break;
						case 3:
							tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[5].Rows[0];
							break;
						case 4:
							tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[6].Rows[0];
							break;
						case 5:
							tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[7].Rows[0];
							break;
					}
					tmpRowMRSetting.BeginEdit();
					// On non-7000 releases the DO-260 path name is converted to its 5000-series
					// equivalent before it is stored, because MR rows hold release-specific path
					// names.
					tmpRowMRSetting[2] = mytools.Is7000(TxReleaseNumber) ? tpgeTxDO260.GenPath[i] : mytools.TTG5000TxPaths[mytools.GetGenPath5000(tpgeTxDO260.GenPath[i])];
					tmpRowMRSetting[3] = tpgeTxDO260.GenPower[i];
					tmpRowMRSetting[4] = tpgeTxDO260.GenPhase[i];
					tmpRowMRSetting.EndEdit();
				}

			}
		}

		// UpdateMRSettingFromDO260Test was working when Load for MR Transmitters (not DO260 Tx), here it does
		private void UpdateMRSettingFromTxBlock()
		{
			// evmeniaTxDO260GenXControls variables to deal with themselves
			DataRow tmpRowMRSetting = null;

			// All six MR generators are overwritten, whether or not they are enabled. Each is
			// reset to 1090.0 frequency, -20 power and 0 phase.
			for (int i = 0; i <= 5; i++)
			{
				switch (i) // keep on adding to each generator because each processor has its own
				{
					case 0:
						tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[2].Rows[0];
						break;
					case 1:
						tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[3].Rows[0];
						break;
					case 2:
						tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[4].Rows[0];
						break;
					case 3:
						tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[5].Rows[0];
						break;
					case 4:
						tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[6].Rows[0];
						break;
					case 5:
						tmpRowMRSetting = tpgemulti.datasetMultiRx.Tables[7].Rows[0];
						break;
				}
				tmpRowMRSetting.BeginEdit();
				tmpRowMRSetting[0] = 1090.0d;

				//Some of the generator's transmission is supposed to be on the bottom
				if ((i == 2) || (i == 3))
				{
					// HACK for 7k vs 5k. In 7k confusion between SUM and DELTA makes it top and in 5k it was bottom
					tmpRowMRSetting[2] = mytools.Is7000(TxReleaseNumber) ? "Bottom(All)" : "Bottom";
				}
				else
				{
					// HACK for 7k vs 5k. In 7k confusion between SUM and DELTA makes it top and in 5k it was bottom
					tmpRowMRSetting[2] = mytools.Is7000(TxReleaseNumber) ? "Top(All)" : "Top";
				}
				tmpRowMRSetting[3] = -20;
				tmpRowMRSetting[4] = 0;
				tmpRowMRSetting.EndEdit();
			}
		}

	} //endclass frmTMain

} //endnamespace PelsaDex
#pragma warning restore 1591
