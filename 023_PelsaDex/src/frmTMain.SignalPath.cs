/////////////////////////////////////
using System;//DateTime, EventHandler, EventArgs, String, Byte, Int32
using System.IO;//IOException
using System.Text.RegularExpressions;//Regex
using System.Threading;//Thread, ThreadState, Mutex
using System.ServiceModel;//EndpointAddress
using System.Collections;//ArrayList
using System.IO.Ports;//SerialPort
using System.Xml;//XmlNode
using System.Xml.Serialization;

using AlvaLor;
using CYVIDOR;
using TalsaVex;
using System.Windows.Forms;
using TPGEReedSol;

using TrafficDisplay;
using SoltaVel;
using TPGEExportData;
using GarneVik;


namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
		/////////////////////////////////////
		private void SetSignalPath(byte txnum, byte path)
		{
			// When the generator for this transmitter is off, nothing is sent to the hardware. In
			// queued mode the else branch at the end still answers the pending request and
			// releases the background process; in direct mode the call does nothing at all.
			if (IsGeneratorOn(txnum))
			{
				// The processor kind is read once into which and picks the branch, but the
				// ready-flag lookups below read WhichEProcessor again as an index into
				// Ready25ByEProcessor. If a branch is moved, keep both reads in step.
				TPGEUtilities.eEProcessor which = WhichEProcessor;
				// Each processor branch reads its factory flag from its own settings object. A
				// null settings object counts as not in factory setting, so the path is still
				// sent. When the flag is set, the whole branch is skipped and no acknowledgement
				// wait is started.
				if (which == TPGEUtilities.eEProcessor.eTOWERSIMULATOR)
				{
					// The tower simulator reads the flag from tcasSettingScreen. If FactorySetting
					// is true, no path command is queued or sent.
					if ((tcasSettingScreen == null) ||
						!tcasSettingScreen.FactorySetting)
					{
						// With both flags set, commands are batched into collectionCommandsToDSP
						// and sent later in one pass. Otherwise each command goes straight out
						// through FromUIToKernel. The same two-flag test picks the mode at every
						// step below and again before BeginWaitingForDSPACK, so all of them must
						// stay alike.
						if (doBackProcessWaitOne && doBackProcessForSettings)
						{
							// The batch is emptied only here, before the primary transmitter's
							// entry. Partner entries added further down append to it. Moving the
							// Clear after them would drop the partner's commands.
							collectionCommandsToDSP.Clear();
							// Each batch entry is an object array: a settings-field tag, then that
							// field's payload. For TXnPath the payload is the transmitter number
							// and the path, both typed byte.
							collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { txnum, path } });
							// The quarter-resolution attenuation step is added only when the ready
							// flag for the current processor is set. Without the flag, only the
							// path entry is queued.
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								// SetAttQuarterResolution builds the attenuation payload for the
								// given transmitter. A first byte of 0xff makes the code skip that
								// attenuation command, so the path entry then goes alone.
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
							}
						}
						else
						{
							// In direct mode the path goes out at once, and
							// mytools.ElapsedTime(10) follows each send. This keeps consecutive
							// commands to the kernel spaced apart.
							FromUIToKernel.TransmitterSettings_TxPath(txnum, path);
							// The wait sits between the path command and the attenuation command.
							// Removing it would send the two back to back.
							mytools.ElapsedTime(10);
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
								{
									// The attenuation goes out only after the path command and its
									// wait. It is sent only when the first byte of the payload is
									// not 0xff.
									FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
									mytools.ElapsedTime(10);
								}
							}
						}

						// When mytools.Is5000 accepts TxReleaseNumber, the same path is also
						// applied to the paired transmitter. That partner gets its own attenuation
						// step under the same ready and 0xff checks. When Is5000 is false, the
						// TA-mode pairing below may apply instead.
						if (mytools.Is5000(TxReleaseNumber))
						{
	                    	// Transmitters pair as 0 with 1, 2 with 3 and 4 with 5, so every
	                    	// number from 0 to 5 has a partner here. A txnum above 5 matches no
	                    	// case, and only the primary command is kept.
	                    	switch (txnum)
							{
							// Example: txnum 0 with path p in queued mode. The batch becomes
							// TXnPath {0,p}, then maybe txAtt25dB for 0, then TXnPath {1,p}, then
							// maybe txAtt25dB for 1.
							case 0:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									// The (byte) cast makes the boxed transmitter number a byte,
									// the same type as txnum in the primary entry. Without it the
									// literal would box as int.
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)1, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(1);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(1, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(1);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 1 pairs back to 0, so setting either one of a pair sets
							// both to the same path.
							case 1:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)0, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(0);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(0, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(0);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Example: txnum 2 in direct mode. The calls run TxPath(2,p), wait,
							// attenuation for 2, wait, then TxPath(3,p), wait, attenuation for 3,
							// wait. Each attenuation call depends on the ready flag and the 0xff
							// check.
							case 2:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)3, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(3);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(3, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(3);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 3 pairs with 2. Its SetAttQuarterResolution call takes
							// the partner's number, so the attenuation payload belongs to
							// transmitter 2.
							case 3:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)2, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(2);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(2, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(2);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 4 pairs with 5, following the same even-to-odd pattern
							// as cases 0 and 2.
							case 4:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)5, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(5);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(5, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(5);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 5 pairs back to 4. Both the path and the attenuation
							// payload are built for 4.
							case 5:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)4, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(4);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(4, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(4);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							}
						}
						else if (PowerMode == TPGEUtilities.eScenarioMode.TA)
						{
							// In TA power mode without Is5000, only an even transmitter copies its
							// path to the next odd one. No attenuation command goes with the
							// partner.
							switch (txnum)
							{
							// An odd txnum, such as 1, matches no case here. Only the primary
							// command from above is then sent or queued.
							case 0:
								if (doBackProcessWaitOne && doBackProcessForSettings)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)1, path } });
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(1, path);
									mytools.ElapsedTime(10);
								}
								break;
							// Example: txnum 2 in queued mode. The batch holds TXnPath {2,p},
							// maybe an attenuation entry for 2, then TXnPath {3,p} with no
							// attenuation.
							case 2:
								if (doBackProcessWaitOne && doBackProcessForSettings)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)3, path } });
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(3, path);
									mytools.ElapsedTime(10);
								}
								break;
							// Transmitter 4 copies its path to 5; the sequence is the same as in
							// cases 0 and 2.
							case 4:
								if (doBackProcessWaitOne && doBackProcessForSettings)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)5, path } });
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(5, path);
									mytools.ElapsedTime(10);
								}
								break;
							}
						}

						// The acknowledgement wait starts only after every entry for this request
						// is in the batch. Calling it earlier could start the exchange with the
						// partner's entries still missing.
						if (doBackProcessWaitOne && doBackProcessForSettings)
							BeginWaitingForDSPACK();
					}
				}
				else if (which == TPGEUtilities.eEProcessor.eEXPN_SIMUL)
				{
					// This processor takes its factory flag from tpgeXPDRSettings. Only the
					// 5000 pairing applies here; no TA-mode pairing is done for this processor.
					if ((tpgeXPDRSettings == null) ||
						 !tpgeXPDRSettings.FactorySetting)
					{
						// Same two-mode dispatch as the tower simulator branch. The factory flag
						// here comes from tpgeXPDRSettings.
						if (doBackProcessWaitOne && doBackProcessForSettings)
						{
							// The batch is emptied before the primary entry, so entries from an
							// earlier request are not resent.
							collectionCommandsToDSP.Clear();
							collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { txnum, path } });
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								// The 0xff check on the first byte decides whether an attenuation
								// entry follows the path entry.
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
							}
						}
						else
						{
							// Direct mode for this processor: path first, then a wait, then the
							// optional attenuation, then a wait.
							FromUIToKernel.TransmitterSettings_TxPath(txnum, path);
							mytools.ElapsedTime(10);
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
								{
									FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
									mytools.ElapsedTime(10);
								}
							}
						}

						// The same Is5000 pairing of 0-1, 2-3 and 4-5 as in the tower simulator
						// branch. Each partner is handled with the same ready and 0xff checks.
						if (mytools.Is5000(TxReleaseNumber))
						{
							switch (txnum)
							{
							// Example: txnum 0 in direct mode ends with TxPath(1,p) and, if
							// allowed, attenuation for 1, each followed by a wait.
							case 0:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)1, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(1);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(1, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(1);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 1 pairs back to 0.
							case 1:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)0, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(0);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(0, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(0);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 2 pairs with 3.
							case 2:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)3, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(3);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(3, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(3);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 3 pairs back to 2.
							case 3:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)2, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(2);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(2, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(2);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 4 pairs with 5.
							case 4:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)5, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(5);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(5, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(5);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 5 pairs back to 4.
							case 5:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)4, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(4);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(4, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(4);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							}
						}

						// For this processor the acknowledgement wait follows the primary entries,
						// plus the partner entries when Is5000 holds.
						if (doBackProcessWaitOne && doBackProcessForSettings)
							BeginWaitingForDSPACK();
					}
				}
				else if (which == TPGEUtilities.eEProcessor.eEXPW_SIMUL)
				{
					// This processor reads its factory flag from currentSettings. Unlike the
					// branch above it, it has both the Is5000 pairing and the TA-mode pairing.
					if ((currentSettings == null) ||
						 !currentSettings.FactorySetting)
					{
						// Queued or direct dispatch, chosen by the same two flags as in the other
						// branches.
						if (doBackProcessWaitOne && doBackProcessForSettings)
						{
							collectionCommandsToDSP.Clear();
							collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { txnum, path } });
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								// Only the transmitter's own attenuation is queued here. Partners
								// get theirs in the switch below.
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
							}
						}
						else
						{
							// Direct path command for the selected transmitter, followed by the
							// spacing wait.
							FromUIToKernel.TransmitterSettings_TxPath(txnum, path);
							mytools.ElapsedTime(10);
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
								{
									FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
									mytools.ElapsedTime(10);
								}
							}
						}

						// Under Is5000 both members of the pair get the path and, where allowed,
						// the attenuation.
						if (mytools.Is5000(TxReleaseNumber))
						{
							switch (txnum)
							{
							// Transmitter 0 pairs with 1.
							case 0:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)1, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(1);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(1, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(1);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 1 pairs back to 0.
							case 1:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)0, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(0);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(0, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(0);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 2 pairs with 3.
							case 2:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)3, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(3);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(3, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(3);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 3 pairs back to 2.
							case 3:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)2, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(2);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(2, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(2);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 4 pairs with 5.
							case 4:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)5, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(5);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(5, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(5);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 5 pairs back to 4.
							case 5:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)4, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(4);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(4, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(4);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							}
						}
						else if (PowerMode == TPGEUtilities.eScenarioMode.TA)
						{
							// The TA-mode fallback again covers only even transmitters, and only
							// with the path, not attenuation.
							switch (txnum)
							{
							// Example: txnum 0 in direct mode. TxPath(0,p) is sent with its
							// attenuation, then TxPath(1,p) with no attenuation.
							case 0:
								if (doBackProcessWaitOne && doBackProcessForSettings)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)1, path } });
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(1, path);
									mytools.ElapsedTime(10);
								}
								break;
							case 2:
								if (doBackProcessWaitOne && doBackProcessForSettings)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)3, path } });
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(3, path);
									mytools.ElapsedTime(10);
								}
								break;
							case 4:
								if (doBackProcessWaitOne && doBackProcessForSettings)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)5, path } });
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(5, path);
									mytools.ElapsedTime(10);
								}
								break;
							}
						}

						// The acknowledgement wait starts after all queued entries from both
						// switches are in place.
						if (doBackProcessWaitOne && doBackProcessForSettings)
							BeginWaitingForDSPACK();
					}
				}
				else if (which == TPGEUtilities.eEProcessor.eEXPW_CDU)
				{
					// This processor also reads currentSettings for its factory flag. It has the
					// Is5000 pairing but no TA-mode pairing, so in TA mode without Is5000 only the
					// selected transmitter changes.
					if ((currentSettings == null) ||
						 !currentSettings.FactorySetting)
						{
						if (doBackProcessWaitOne && doBackProcessForSettings)
						{
							// The batch is emptied before the primary entry, as in the other
							// branches.
							collectionCommandsToDSP.Clear();
							collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { txnum, path } });
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
							}
						}
						else
						{
							// Direct path command for the selected transmitter, then the spacing
							// wait.
							FromUIToKernel.TransmitterSettings_TxPath(txnum, path);
							mytools.ElapsedTime(10);
                            if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
								{
									FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
									mytools.ElapsedTime(10);
								}
							}
						}
	
						// The Is5000 pairing for this processor follows the same 0-1, 2-3, 4-5
						// table.
						if (mytools.Is5000(TxReleaseNumber))
						{
							switch (txnum)
							{
							// Transmitter 0 pairs with 1.
							case 0:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)1, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(1);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(1, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(1);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 1 pairs back to 0.
							case 1:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)0, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(0);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(0, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(0);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 2 pairs with 3.
							case 2:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)3, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(3);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(3, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(3);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 3 pairs back to 2.
							case 3:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)2, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(2);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(2, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(2);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 4 pairs with 5.
							case 4:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)5, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(5);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(5, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(5);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 5 pairs back to 4.
							case 5:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)4, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(4);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(4, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(4);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							}
						}
	
						// Starts the acknowledgement wait for the queued batch, in queued mode
						// only.
						if (doBackProcessWaitOne && doBackProcessForSettings)
							BeginWaitingForDSPACK();
					}
				}
				else if (which == TPGEUtilities.eEProcessor.eUAT_CDU)
				{
					// This processor reads its factory flag from uatSettingScreen. It has both the
					// Is5000 and the TA-mode pairings.
					if ((uatSettingScreen == null) ||
						 !uatSettingScreen.FactorySetting)
						{
						if (doBackProcessWaitOne && doBackProcessForSettings)
						{
							// The batch is emptied before the primary entry.
							collectionCommandsToDSP.Clear();
							collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { txnum, path } });
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
							}
						}
						else
						{
							// Direct path command, then the spacing wait, then the optional
							// attenuation.
							FromUIToKernel.TransmitterSettings_TxPath(txnum, path);
							mytools.ElapsedTime(10);
                            if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
								{
									FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
									mytools.ElapsedTime(10);
								}
							}
						}
	
						// Same Is5000 pairing table as the other processors.
						if (mytools.Is5000(TxReleaseNumber))
						{
							switch (txnum)
							{
							// Transmitter 0 pairs with 1.
							case 0:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)1, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(1);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(1, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(1);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 1 pairs back to 0.
							case 1:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)0, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(0);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(0, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(0);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 2 pairs with 3.
							case 2:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)3, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(3);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(3, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(3);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 3 pairs back to 2.
							case 3:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)2, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(2);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(2, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(2);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 4 pairs with 5.
							case 4:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)5, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(5);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(5, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(5);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							// Transmitter 5 pairs back to 4.
							case 5:
								if (doBackProcessWaitOne && doBackProcessForSettings)
								{
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)4, path } });
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(4);
										if (qr[0] != 0xff)
											collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
									}
								}
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(4, path);
									mytools.ElapsedTime(10);
									if (Ready25ByEProcessor[(int)WhichEProcessor])
									{
										byte[] qr = SetAttQuarterResolution(4);
										if (qr[0] != 0xff)
										{
											FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
											mytools.ElapsedTime(10);
										}
									}
								}
								break;
							}
						}
						else if (PowerMode == TPGEUtilities.eScenarioMode.TA)
						{
							// TA-mode fallback: even transmitters copy the path to the next odd
							// one, with no attenuation.
							switch (txnum)
							{
							// Transmitter 0 copies its path to 1.
							case 0:
								if (doBackProcessWaitOne && doBackProcessForSettings)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)1, path } });
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(1, path);
									mytools.ElapsedTime(10);
								}
								break;
							case 2:
								if (doBackProcessWaitOne && doBackProcessForSettings)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)3, path } });
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(3, path);
									mytools.ElapsedTime(10);
								}
								break;
							case 4:
								if (doBackProcessWaitOne && doBackProcessForSettings)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { (byte)5, path } });
								else
								{
									FromUIToKernel.TransmitterSettings_TxPath(5, path);
									mytools.ElapsedTime(10);
								}
								break;
							}
						}
	
						// Starts the acknowledgement wait once the batch is complete.
						if (doBackProcessWaitOne && doBackProcessForSettings)
							BeginWaitingForDSPACK();
					}
				}
				else if (which == TPGEUtilities.eEProcessor.ePRE_SELECTION)
				{
					// This processor reads its factory flag from dmeSettingScreen. It has no
					// pairing at all, so only the selected transmitter's path and attenuation are
					// sent.
					if ((dmeSettingScreen == null) ||
						 !dmeSettingScreen.FactorySetting)
					{
						if (doBackProcessWaitOne && doBackProcessForSettings)
						{
							// The batch holds at most two entries here: the path and, if allowed,
							// the attenuation.
							collectionCommandsToDSP.Clear();
							collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.TXnPath, new object[] { txnum, path } });
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
									collectionCommandsToDSP.Add(new object[] { TPGEUtilities.eTcasSysSettingsFields.txAtt25dB, qr });
							}
						}
						else
						{
							// Direct mode sends only the selected transmitter's commands, each
							// followed by the wait.
							FromUIToKernel.TransmitterSettings_TxPath(txnum, path);
							mytools.ElapsedTime(10);
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								byte[] qr = SetAttQuarterResolution(txnum);
								if (qr[0] != 0xff)
								{
									FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(qr);
									mytools.ElapsedTime(10);
								}
							}
						}

						// The acknowledgement wait starts after the one or two queued entries.
						if (doBackProcessWaitOne && doBackProcessForSettings)
							BeginWaitingForDSPACK();
					}
				}
			}
			else
			{
				// Generator off: only queued mode does work here. A waiting background request
				// must still be answered and released, or the background process would be left
				// waiting.
				if (doBackProcessWaitOne && doBackProcessForSettings)
				{
					//******
					//Don't deal with generator not on and take care in the regular mode
					//******
					if (sourceACT != 8)
					{
						// A sourceACT of 8 means no acknowledgement is pending, so this block is
						// skipped. In tower-top mode the reply is always "*". Otherwise it is "."
						// when mytools.OEMSelectIndex is 9, and "*" for any other index.
						if (ScenarioMode == TPGEUtilities.eTTGScenarioMode.tTTGenumModeTowerTop)
							FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
						else
							FromUIToKernel.Acknowledge_ACK(sourceACT, (mytools.OEMSelectIndex == 9) ? "." : "*");
						// Resetting sourceACT to 8 stops the same request from being acknowledged
						// twice.
						sourceACT = 8;

						// The error message is set against this transmitter, so the failed path
						// change shows up even though an acknowledgement was sent.
						SetMessageError(txnum, "Update Path. Invalid operation.");
					}
					// A 10 ms sleep comes before doBackProcess is signalled.
					Thread.Sleep(10);
					// Signalling doBackProcess lets the background process go on, whether or not
					// an acknowledgement was sent.
					doBackProcess.Set();
				}
			}
		}


	}
}
