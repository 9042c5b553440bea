/*
 * Turns raw command text from GPIB and USB into recognised command lists and hands each list to
 * DoActionAccordingKey, and runs three consumer loops that drain the form's 16384-slot ring
 * buffers. DoDecoding and TxDoDecoding read queued entries, choose a handler by each entry's
 * Source, then advance the read index and wrap it to zero. DoDBWriter splits queued packets into
 * 25-byte records for the container. A loop whose read index has caught up with the write index
 * blocks on its event. RequestStop signals all three events so that blocked loops wake, see the
 * stop flag and leave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO.Ports;
using System.Text;
using NationalInstruments.NI4882;
using TPGEUtilities;
using BrireRex;


namespace BrireRex
{
	public partial class IRSParser
	{
		/// <summary>
		/// Being static, these counters and flags are shared by every IRSParser instance rather
		/// than held per parser.
		/// </summary>
		static short nstatics = 0;
		static bool nextmessagestatic = false;
		static short ndynamics = 0;
		static bool nextmessageheaderdynamic = false;
		static bool nextmessagecontentdynamic = false;

		static int datapacketbytes = 0;

		static short scenariotime = 0;

		static byte fruitboard = 0;
		static byte status_byte = 32;

		#region LOCAL STRUCTURES

		/// <summary>
		/// A plain value record of per-intruder settings whose fields are all public and written
		/// directly.
		/// </summary>
		public struct IntruderData
		{
			public Byte mode;
			public Byte board;
			public Int32 modea;
			public Int32 modesaa;
			public Byte riaq1;
			public Byte riaq0;
			public Byte sl;
			public Byte ca;
			public Byte vs;
			public Byte ws1;
			public Byte ws2;
			public Byte replyantenna;
			public Byte replyquadrant;
			public Int16 power;
			public Int16 squitterpower;
			public Double range;
			public Double bearing;
			public Double track;
			public Double altitude;
			public Double velocity;
			public Double verticalspeed;
			public Int16 startingat;
			public Int16 stoppingat;
			public Byte acmode;
			public UInt16 replyprobability;
			public UInt16 squitterprobability;
			public UInt16 cc;
			public Boolean active;
			public Boolean enable;
			public Boolean nonaltitudereport;
			public Boolean dosquitter;
			public Boolean doreply;
			public Boolean bingilham;

			/// <summary>
			/// A struct constructor must assign every field before it returns. Every field starts
			/// at zero or false except board, which starts at 1. The argument is not read.
			/// </summary>
			public IntruderData(Byte n)
			{
				mode = 0;
				board = 1;
				modea = 0;
				modesaa = 0;
				riaq1 = 0;
				riaq0 = 0;
				sl = 0;
				ca = 0;
				vs = 0;
				ws1 = 0;
				ws2 = 0;
				replyantenna = 0;
				replyquadrant = 0;
				power = 0;
				squitterpower = 0;
				range = 0d;
				bearing = 0d;
				track = 0d;
				altitude = 0d;
				velocity = 0d;
				verticalspeed = 0d;
				startingat = 0;
				stoppingat = 0;
				acmode = 0;
				replyprobability = 0;
				squitterprobability = 0;
				cc = 0;
				active = false;
				enable = false;
				nonaltitudereport = false;
				dosquitter = false;
				doreply = false;
				bingilham = false;
			}
		}
		#endregion LOCAL STRUCTURES

		#region Commands Processing by GPIB

		/// <summary>
		/// Only a PARSE action with a valid key is handled. The text is checked in a fixed order:
		/// the calibration prefix, then the IEEE 488.2 parser, then TTG command headers, and
		/// finally the enabled add-in parsers, stopping at the first one that handles it. If
		/// nothing handles the text, a command error is flagged and an ACKCMDERROR reply is
		/// dispatched in place of the command.
		/// </summary>
		private void AnalyzeGPIBBufferRead(Board sender, TPGEAliens.eAliensActions action, TPGEMessage.eSourceChr source, byte[] bufferread)
		{
			Type typReceivers = typeof(eAddIns);
			ArrayList lstcommands = new ArrayList();
			bool lbJumpOut = false;

         // Every parser below takes this by ref and may change it. Its final value picks the
         // message reference and, for RGS2000 and SDXSIM, the source passed on.
         eRGSTypeOfQuery rgs2000queryanswer = eRGSTypeOfQuery.Command; // COMANDO POR DEFECTO

			try
			{
				if ((myform.IsValidKey) && (action == TPGEAliens.eAliensActions.PARSE))
				{
					// Only newlines are trimmed here and the text is upper-cased. Spaces are
					// stripped after the calibration test, so the prefix must sit at column 0,
					// e.g. "TTG:CAL:STEP" matches but " TTG:CAL:STEP" does not.
					String receivestr = System.Text.Encoding.ASCII.GetString(bufferread, 0, bufferread.Length).Trim(new char[] { '\n' }).ToUpper();

					// The search starts at index 0 and covers only the prefix length, so this is a
					// starts-with test, not a contains test.
					if ((receivestr.Length >= "TTG:CAL:".Length) && (receivestr.ToUpper().IndexOf("TTG:CAL:", 0, "TTG:CAL:".Length) >= 0))
					{
						#region COMMANDS FOR HW CALIBRATION STEPPING RESPONSE

						AnalyzeCalibrationCommands(sender, source, receivestr);

						#endregion
					}
					else
					{
						receivestr = receivestr.TrimStart(new char[] { ' ' });
						receivestr = receivestr.TrimEnd(new char[] { ' ' });

						// The array captures the string as it is now. Later reassignments of
						// receivestr (header replacement) do not reach it, so actions get the
						// trimmed, upper-cased original text.
						object[] lstvalues = new object[1] { receivestr };

						// Resets per-message GPIB state before parsing so that a previous
						// command's output or queue flag does not carry over into this reply.
						myform.myGPIBComm.SourceCmd = eTTGScenarioMode.SCENARIO;
						myform.myGPIBComm.OutBuffer = "";
						myform.myGPIBESR.QueueNotEmpty = false;

						// COMMANDS ANALYZING AND INTERPRETING FOR IEEE 488.2

						lstcommands = myform.myI4882Parser.IdentifyCommand(bufferread, ref rgs2000queryanswer);

						if ((lstcommands != null) && (lstcommands.Count > 0))
						{
							// Looks up the first space-separated word of the first recognised
							// command. Only a nonzero dictionary value updates the status
							// register, e.g. "*IDN?" from "*IDN? X" is the key looked up.
							if (myform.myTTG7000Dictionary.TTG7000_GetValue(Encoding.ASCII.GetString((byte[])lstcommands[0]).Split(new char[] { ' ' })[0].ToUpper()) != 0)
							{
								// Passes "?" when the GPIB source is in simulation mode and "!"
								// otherwise.
								myform.SetStatusRegisterBySyntax((myform.myGPIBComm.SourceCmd == eTTGScenarioMode.SIMULATION) ? "?" : "!", rgs2000queryanswer, lstcommands);
							}

							myform.myGPIBComm.SetMessageReference(rgs2000queryanswer);

							// Assigns and tests in one step. A handled 488.2 command returns at
							// once and skips the TTG and add-in stages and the error reply.
							if (lbJumpOut = DoActionAccordingKey(sender, action, source, lstcommands, lstvalues))
								return;

							lstcommands.Clear();
						}

						// COMMANDS ANALYZING AND INTERPRETING FOR TTG7000

						if (myform.mytools.IsTTGCmdHeader(receivestr))
						{
							#region ANALYZING TTG7000 COMMANDS

							// A relative header is rewritten using the transmitter release number,
							// and the byte buffer is rebuilt so that the parser sees the rewritten
							// text.
							if (myform.mytools.IsRelativeCmdHeader(receivestr))
							{
								receivestr = myform.mytools.ReplaceCommandHeader(receivestr, myform.TxReleaseNumber);

								bufferread = Encoding.ASCII.GetBytes(receivestr);
							}

							if (myform.SimulationStatus == eRealSimStatus.SIMULATION)
							{
								// In simulation, a data command with arguments is reduced to its
								// first word plus the literal " argument". The parser then matches
								// only the header, e.g. ":SIM:DATA 1,2,3" becomes ":SIM:DATA
								// argument". The full text still reaches the action through
								// lstvalues.
								if ((receivestr.Contains(":SIM:DATA")) || (receivestr.Contains(":SIMULATION:DATA")))
								{
									String[] cmdvalues = receivestr.Split(' ');

									if (cmdvalues.Length > 1)
									{
										bufferread = Encoding.ASCII.GetBytes(cmdvalues[0] + " argument");
									}
								}
							}

							lstcommands = myform.myTTG7000Parser.IdentifyCommand(bufferread, ref rgs2000queryanswer);

							// Unlike the 488.2 stage, this updates the status register even when
							// the parser returns nothing. It keys off ScenarioMode rather than the
							// GPIB source mode.
							myform.SetStatusRegisterBySyntax((myform.ScenarioMode == eTTGScenarioMode.SIMULATION) ? "?" : "!", rgs2000queryanswer, lstcommands);

							if ((lstcommands != null) && (lstcommands.Count > 0))
							{
								myform.myGPIBComm.SetMessageReference(rgs2000queryanswer);

								lbJumpOut = DoActionAccordingKey(sender, action, source, lstcommands, lstvalues);

								lstcommands.Clear();
							}

							#endregion
						}
						else
						{
							#region ANALYZING OTHER LANGUAGE COMMANDS

							// Uses bufferread, which may differ from receivestr: it still has the
							// case and surrounding spaces of the raw bytes.
							String msg = Encoding.ASCII.GetString(bufferread);

							// A leading "AX3=" (any case) is removed and the whole message is
							// upper-cased. Replace removes every occurrence, e.g. "ax3=RF ON"
							// becomes "RF ON".
							if (String.Compare(msg.ToUpper(), 0, "AX3=", 0, 4) == 0)
							{
								msg = msg.ToUpper().Replace("AX3=", String.Empty);

								bufferread = Encoding.ASCII.GetBytes(msg);
							}

							// Add-ins are tried in dictionary order, and disabled ones are
							// skipped. The loop ends at the first add-in whose action reports the
							// command handled.
							foreach (KeyValuePair<String, Boolean> kvp in myform.myDictionary.dAddIns)
							{
								if (kvp.Value) // IF ADDINS ACTIVATED
								{
									// The dictionary key must equal an eAddIns name. Otherwise
									// Enum.Parse throws, the outer catch ends the method, and no
									// error reply is sent.
									eAddIns myreceiver = (eAddIns)Enum.Parse(typReceivers, kvp.Key);

									switch (myreceiver)
									{
										case eAddIns.HWEXEC:
											// The interpreter's string result is wrapped as a
											// single-entry command list and dispatched.
											lstcommands.Add(Encoding.ASCII.GetBytes(HWEXEC_IndexOfInterpreter(sender, action, source, bufferread)));

											if ((lstcommands != null) && (lstcommands.Count > 0))
											{
												lbJumpOut = DoActionAccordingKey(sender, action, source, lstcommands, lstvalues);

												lstcommands.Clear();
											}
											break;

										case eAddIns.RGS2000:
											myform.myGPIBComm.OutBuffer = "";

											// COMMANDS ANALYZING AND INTERPRETING
											lstcommands = myform.myRGS2000Parser.IdentifyCommand(bufferread, ref rgs2000queryanswer);

											if ((lstcommands != null) && (lstcommands.Count > 0))
											{
												if (myform.myTTG7000Dictionary.TTG7000_GetValue(Encoding.ASCII.GetString((byte[])lstcommands[0]).Split(new char[] { ' ' })[0].ToUpper()) != 0)
												{
													// Serial-poll value 32 is requested only when the
													// response byte is still 0, so an existing nonzero
													// response is not overwritten.
													if (myform.myGPIBComm.ibSerialPollResponseByte == 0)
													{
														myform.myGPIBComm.Updateibrsv(32);
													}

													// Builds the RGS2000 reply only for commands whose
													// first word has a nonzero dictionary value.
													SetAnswerToRGS2000(rgs2000queryanswer, lstcommands);
												}

												myform.myGPIBComm.SetMessageReference(rgs2000queryanswer);

												// A plain command is reported as coming from
												// GPIBUSBILAN. Queries keep the real source so that
												// the answer goes back the way it came.
												lbJumpOut = DoActionAccordingKey(sender, action, ((rgs2000queryanswer == eRGSTypeOfQuery.Command) ? TPGEMessage.eSourceChr.GPIBUSBILAN : source), lstcommands, lstvalues);

												lstcommands.Clear();
											}

											break;

										case eAddIns.ATC1400A:
											// This parser takes no query-type argument, so
											// rgs2000queryanswer keeps any value set earlier and
											// no message reference is set for this add-in.
											lstcommands = myform.myATC1400ACommands.IdentifyCommand(bufferread);

											if ((lstcommands != null) && (lstcommands.Count > 0))
											{
												if (myform.myTTG7000Dictionary.TTG7000_GetValue(Encoding.ASCII.GetString((byte[])lstcommands[0]).Split(new char[] { ' ' })[0].ToUpper()) != 0)
												{
													if (myform.myGPIBComm.ibSerialPollResponseByte == 0)
													{
														myform.myGPIBComm.Updateibrsv(32);
													}
												}

												lbJumpOut = DoActionAccordingKey(sender, action, source, lstcommands, lstvalues);

												lstcommands.Clear();
											}
											break;

										case eAddIns.S1403DL:
											lstcommands = myform.myS1403DLCommands.IdentifyCommand(bufferread, ref rgs2000queryanswer);

											if ((lstcommands != null) && (lstcommands.Count > 0))
											{
												if (myform.myTTG7000Dictionary.TTG7000_GetValue(Encoding.ASCII.GetString((byte[])lstcommands[0]).Split(new char[] { ' ' })[0].ToUpper()) != 0)
												{
													if (myform.myGPIBComm.ibSerialPollResponseByte == 0)
													{
														myform.myGPIBComm.Updateibrsv(32);
													}
												}

												myform.myGPIBComm.SetMessageReference(rgs2000queryanswer);

												lbJumpOut = DoActionAccordingKey(sender, action, source, lstcommands, lstvalues);

												lstcommands.Clear();
											}
											break;

										case eAddIns.SDXSIM:
											lstcommands = myform.mySDX2000Commands.IdentifyCommand(bufferread, ref rgs2000queryanswer);

											if ((lstcommands != null) && (lstcommands.Count > 0))
											{
												if (myform.myTTG7000Dictionary.TTG7000_GetValue(Encoding.ASCII.GetString((byte[])lstcommands[0]).Split(new char[] { ' ' })[0].ToUpper()) != 0)
												{
													if (myform.myGPIBComm.ibSerialPollResponseByte == 0)
													{
														myform.myGPIBComm.Updateibrsv(32);
													}
												}

												myform.myGPIBComm.SetMessageReference(rgs2000queryanswer);

												lbJumpOut = DoActionAccordingKey(sender, action, ((rgs2000queryanswer == eRGSTypeOfQuery.Command) ? TPGEMessage.eSourceChr.GPIBUSBILAN : source), lstcommands, lstvalues);

												lstcommands.Clear();
											}
											break;

										// Enabled brSIM matches nothing here, so the loop goes on
										// to the next add-in.
										case eAddIns.brSIM:

											break;

										default: // NEW IMPLEMENTATION
											// Any other enabled add-in falls back to the TTG7000
											// parser with the same serial-poll handling.
											lstcommands = myform.myTTG7000Parser.IdentifyCommand(bufferread, ref rgs2000queryanswer);

											if ((lstcommands != null) && (lstcommands.Count > 0))
											{
												if (myform.myTTG7000Dictionary.TTG7000_GetValue(Encoding.ASCII.GetString((byte[])lstcommands[0]).Split(new char[] { ' ' })[0].ToUpper()) != 0)
												{
													if (myform.myGPIBComm.ibSerialPollResponseByte == 0)
													{
														myform.myGPIBComm.Updateibrsv(32);
													}
												}

												myform.myGPIBComm.SetMessageReference(rgs2000queryanswer);

												lbJumpOut = DoActionAccordingKey(sender, action, source, lstcommands, lstvalues);

												lstcommands.Clear();
											}
											break;
									}

									// Leaves the add-in loop; later add-ins are not tried once one
									// has handled the message.
									if (lbJumpOut)
										break;

								}
							}
							#endregion
						}

						// Reached when no stage reported the command handled, including a TTG
						// command the parser did not recognise.
						if (!lbJumpOut)
						{
							// WHEN COMMAND CANNOT BE RECOGNIZED
							myform.SetStatusRegisterCmdError((myform.myGPIBComm.SourceCmd == eTTGScenarioMode.SIMULATION) ? "?" : "!");

							// The reply echoes the possibly rewritten buffer upper-cased in angle
							// brackets, e.g. "foo" gives "ACKCMDERROR <FOO> Invalid Command", a
							// newline, then "Not Took Action".
							lstcommands.Add(Encoding.ASCII.GetBytes("ACKCMDERROR " + "<" + Encoding.ASCII.GetString(bufferread).ToUpper() + ">" + " Invalid Command" + Environment.NewLine + "Not Took Action"));

							if (myform.myGPIBComm.ibSerialPollResponseByte == 0)
							{
								myform.myGPIBComm.Updateibrsv(32);
							}

							DoActionAccordingKey(sender, action, source, lstcommands, lstvalues);
						}
                    }
				}
			}
			catch (Exception ex)
			{
				// Any exception ends this message's processing silently: the message is kept in a
				// local only, and no reply is sent.
				String errmsg = ex.Message;
			}
		}

		#endregion

		#region Commands Processing by USB

		/// <summary>
		/// Follows the GPIB flow for text arriving on a serial port, with these differences: no
		/// IEEE 488.2 stage, no status-register or serial-poll updates, and null values passed to
		/// actions. Its error reply also lacks the "Not Took Action" line.
		/// </summary>
		private void AnalyzeUSBBufferRead(SerialPort sender, TPGEAliens.eAliensActions action, TPGEMessage.eSourceChr source, Object[] lobj)
		{
			Type typReceivers = typeof(eAddIns);
			ArrayList lstcommands = new ArrayList();
			bool lbJumpOut = false;

			eRGSTypeOfQuery rgs2000queryanswer = eRGSTypeOfQuery.Command; // COMANDO POR DEFECTO

			try
			{
				if ((myform.IsValidKey) && (action == TPGEAliens.eAliensActions.PARSE))
				{
					// The first element must be a string. Unlike the GPIB path, it is not
					// upper-cased, so header tests and parsers see the original case.
					String msg = (String)lobj[0];

                    // The same starts-with test at index 0 as the GPIB path, made case-insensitive
                    // by upper-casing only for the comparison.
                    if ((msg.Length >= "TTG:CAL:".Length) && (msg.ToUpper().IndexOf("TTG:CAL:", 0, "TTG:CAL:".Length) >= 0))
                    {
                        #region COMMANDS FOR HW CALIBRATION STEPPING RESPONSE
                        AnalyzeCalibrationCommands(sender, source, msg);
                        #endregion
                    }
                    else
                    {
                        // Spaces, not newlines, are trimmed. A trailing newline stays in the text
                        // given to the parsers.
                        msg = msg.TrimStart(new char[] { ' ' });
                        msg = msg.TrimEnd(new char[] { ' ' });

                        // This buffer is what the parsers read. It is rebuilt whenever msg is
                        // rewritten below.
                        byte[] bufmessage = Encoding.ASCII.GetBytes(msg);

                        if (myform.mytools.IsTTGCmdHeader(msg))
                        {
                            #region ANALYZING TTG7000 COMMANDS
                            if (myform.mytools.IsRelativeCmdHeader(msg))
                            {
                                msg = myform.mytools.ReplaceCommandHeader(msg, myform.TxReleaseNumber);

                                bufmessage = Encoding.ASCII.GetBytes(msg);
                            }

                            if (myform.SimulationStatus == eRealSimStatus.SIMULATION)
                            {
                                if ((msg.Contains(":SIM:DATA")) || (msg.Contains(":SIMULATION:DATA")))
                                {
                                    String[] cmdvalues = msg.Split(' ');

                                    if (cmdvalues.Length > 1)
                                    {
                                        bufmessage = Encoding.ASCII.GetBytes(cmdvalues[0] + " argument");
                                    }
                                }
                            }

                            lstcommands = myform.myTTG7000Parser.IdentifyCommand(bufmessage, ref rgs2000queryanswer);

                            if ((lstcommands != null) && (lstcommands.Count > 0))
                            {
                                // Actions get null values here, so anything needing the original
                                // argument text has only the command bytes.
                                lbJumpOut = DoActionAccordingKey(sender, action, source, lstcommands, null);

                                lstcommands.Clear();
                            }

                            #endregion
                        }
                        else
                        {
                            #region ANALYZING OTHER LANGUAGE COMMANDS

                            if (String.Compare(msg.ToUpper(), 0, "AX3=", 0, 4) == 0)
                            {
                                msg = msg.ToUpper().Replace("AX3=", String.Empty);

                                bufmessage = Encoding.ASCII.GetBytes(msg);
                            }

                            foreach (KeyValuePair<String, Boolean> kvp in myform.myDictionary.dAddIns)
                            {
                                if (kvp.Value) // IF ADDINS ACTIVATED
                                {
                                    eAddIns myreceiver = (eAddIns)Enum.Parse(typReceivers, kvp.Key);

                                    switch (myreceiver)
                                    {
                                        case eAddIns.HWEXEC:
                                            lstcommands.Add(Encoding.ASCII.GetBytes(HWEXEC_IndexOfInterpreter(sender, action, source, bufmessage)));

                                            if ((lstcommands != null) && (lstcommands.Count > 0))
                                            {
                                                lbJumpOut = DoActionAccordingKey(sender, action, source, lstcommands, null);

                                                lstcommands.Clear();
                                            }
                                            break;

                                        case eAddIns.RGS2000:
                                            lstcommands = myform.myRGS2000Parser.IdentifyCommand(bufmessage, ref rgs2000queryanswer);

                                            if ((lstcommands != null) && (lstcommands.Count > 0))
                                            {
                                                // As on GPIB, commands are reported as GPIBUSBILAN
                                                // and queries keep the USB source.
                                                lbJumpOut = DoActionAccordingKey(sender, action, ((rgs2000queryanswer == eRGSTypeOfQuery.Command) ? TPGEMessage.eSourceChr.GPIBUSBILAN : source), lstcommands, null);

                                                lstcommands.Clear();
                                            }
                                            break;

                                        case eAddIns.ATC1400A:

                                            lstcommands = myform.myATC1400ACommands.IdentifyCommand(bufmessage);

                                            if ((lstcommands != null) && (lstcommands.Count > 0))
                                            {
                                                lbJumpOut = DoActionAccordingKey(sender, action, source, lstcommands, null);

                                                lstcommands.Clear();
                                            }
                                            break;

                                        case eAddIns.S1403DL:

                                            lstcommands = myform.myS1403DLCommands.IdentifyCommand(bufmessage, ref rgs2000queryanswer);

                                            if ((lstcommands != null) && (lstcommands.Count > 0))
                                            {
                                                lbJumpOut = DoActionAccordingKey(sender, action, source, lstcommands, null);

                                                lstcommands.Clear();
                                            }
                                            break;

                                        case eAddIns.SDXSIM:

                                            lstcommands = myform.mySDX2000Commands.IdentifyCommand(bufmessage, ref rgs2000queryanswer);

                                            if ((lstcommands != null) && (lstcommands.Count > 0))
                                            {
                                                lbJumpOut = DoActionAccordingKey(sender, action, ((rgs2000queryanswer == eRGSTypeOfQuery.Command) ? TPGEMessage.eSourceChr.GPIBUSBILAN : source), lstcommands, null);

                                                lstcommands.Clear();
                                            }
                                            break;

                                        case eAddIns.brSIM:
                                            break;

                                        default: // NEW IMPLEMENTATION
                                            lstcommands = myform.myTTG7000Parser.IdentifyCommand(bufmessage, ref rgs2000queryanswer);

                                            if ((lstcommands != null) && (lstcommands.Count > 0))
                                            {
                                                lbJumpOut = DoActionAccordingKey(sender, action, source, lstcommands, null);

                                                lstcommands.Clear();
                                            }
                                            break;
                                    }

                                    if (lbJumpOut)
                                        break;
                                }
                            }

                            #endregion
                        }

                        if (!lbJumpOut)
                        {
                            // Echoes the possibly rewritten buffer upper-cased, e.g. "foo" gives
                            // "ACKCMDERROR <FOO> Invalid Command".
                            lstcommands.Add(Encoding.ASCII.GetBytes("ACKCMDERROR " + "<" + Encoding.ASCII.GetString(bufmessage).ToUpper() + ">" + " Invalid Command"));

                            DoActionAccordingKey(sender, action, source, lstcommands, null);
                        }
                    }
				}
			}
			catch (Exception ex)
			{
				// Exceptions are dropped the same way as on GPIB; the message gets no reply.
				String errmsg = ex.Message;
			}
		}

		#endregion

		#region Commands Processing by Aliens

		/// <summary>
		/// The packet's first byte is a record count and records of 25 bytes start at offset 2. A
		/// count of 0, or a FIFOMask of 0, adds nothing.
		/// </summary>
		private void WriteToDB(byte[] packet)
		{
			if ((packet[0] > 0) && (myform.FIFOMask != 0))
			{
				byte[] squitter = new byte[25];

				for (int i = 0; i < packet[0]; i++)
				{
					// Record i occupies bytes 2+25i to 26+25i, e.g. a count of 3 copies bytes
					// 2–26, 27–51 and 52–76. The packet must be at least 2+25×count bytes long or
					// BlockCopy throws.
					System.Buffer.BlockCopy(packet, 2 + (i * 25), squitter, 0, 25);

					myform.myContainer.AddRcvdSquitter(squitter);

					// Counts every record handed to the container, one per loop pass.
					myform.rcvrcount++;
				}
			}
		}

		#endregion

		#region Threads Control

		/// <summary>
		/// Consumer for the shared receive ring of 16384 entries. Entries between ptrRead and
		/// ptrWrite are dispatched in order, and the loop blocks on doInterpret when it catches up.
		/// Any exception is reported and ends the loop, so decoding stops until the thread is
		/// restarted.
		/// </summary>
		public void DoDecoding()
		{
			try
			{
				while (!_shouldStop)
				{
					// CERO AMBIGUITY IN LOGIC
					if ((myform.ptrRead != myform.ptrWrite) && (myform.ptrRead < 16384))
					{
						// The Source checks are separate ifs, not else-ifs. Each entry has one
						// Source, so at most one handler runs, and an unmatched Source is skipped
						// without error.
						if ((myform.bufferAliens[myform.ptrRead].Source == TPGEAliens.eAliensSources.CLIENT) || (myform.bufferAliens[myform.ptrRead].Source == TPGEAliens.eAliensSources.UDP))
						{
							AnalyzeMessagePacket((ListenerClass.UserConnection)myform.bufferAliens[myform.ptrRead].Sender, myform.bufferAliens[myform.ptrRead].Source, (TPGEMessage.TMessage)myform.bufferAliens[myform.ptrRead].Object);
						}

						if (myform.bufferAliens[myform.ptrRead].Source == TPGEAliens.eAliensSources.ExternalAPI)
						{
							AnalyzeExternalAPIRead((ListenerClass.UserConnection)myform.bufferAliens[myform.ptrRead].Sender, myform.bufferAliens[myform.ptrRead].Action, TPGEMessage.eSourceChr.EXTERNALAPI, (Object[])myform.bufferAliens[myform.ptrRead].Object);
						}

						if (myform.bufferAliens[myform.ptrRead].Source == TPGEAliens.eAliensSources.USB)
						{
							AnalyzeUSBBufferRead((SerialPort)myform.bufferAliens[myform.ptrRead].Sender, myform.bufferAliens[myform.ptrRead].Action, TPGEMessage.eSourceChr.USB, (Object[])myform.bufferAliens[myform.ptrRead].Object);
						}

						if (myform.bufferAliens[myform.ptrRead].Source == TPGEAliens.eAliensSources.GPIB)
						{
							AnalyzeGPIBBufferRead((Board)myform.bufferAliens[myform.ptrRead].Sender, myform.bufferAliens[myform.ptrRead].Action, TPGEMessage.eSourceChr.GPIB, (byte[])myform.bufferAliens[myform.ptrRead].Object);
						}

						if (myform.bufferAliens[myform.ptrRead].Source == TPGEAliens.eAliensSources.AIRBUSTG)
						{
							AnalyzeMelriTixTGMessage((ListenerClass.UserConnection)myform.bufferAliens[myform.ptrRead].Sender, myform.bufferAliens[myform.ptrRead].Source, (TPGEMessage.TMessage)myform.bufferAliens[myform.ptrRead].Object);
						}

						// Index 16383 is the last slot: the read index wraps to 0 and ptrCircular
						// is cleared to mark that the reader has crossed the end.
						if (myform.ptrRead >= 16383)
						{
							myform.ptrRead = 0;
							myform.ptrCircular = false;
						}
						else
						{
							myform.ptrRead++;
						}
					}
					else
					{
						// Blocks until a producer signals new data or RequestStop wakes the
						// thread. The loop condition is then checked again.
						myform.doInterpret.WaitOne();

                        // A read index left at or past 16384 is pulled back to 0, because the
                        // condition above never processes that range.
                        if (myform.ptrRead >= 16384)
                        {
                    		myform.ptrRead = 0;
                        }
					}
				}
			}
			catch (Exception ex)
			{
				myform.ShowErrorIndicator(myform.cmdTray, "Message Packet Decoding - " + ex.Message, "Commands Failed", true);
			}
		}

		/// <summary>
		/// A second consumer with the same ring and wrap logic over the transmit buffer, signalled
		/// by txdoInterpret. It accepts IR and UDP entries where the receive loop accepts CLIENT
		/// and UDP, and it has no separate AIRBUSTG source check.
		/// </summary>
		public void TxDoDecoding()
		{
			try
			{
				while (!_shouldStop)
				{
					// CERO AMBIGUITY IN LOGIC
					if ((myform.txptrRead != myform.txptrWrite) && (myform.txptrRead < 16384))
					{
						// The cast of Object to TMessage runs only for UDP entries, because &&
						// stops before it when Source is IR.
						if ((myform.txbufferAliens[myform.txptrRead].Source == TPGEAliens.eAliensSources.IR) || (myform.txbufferAliens[myform.txptrRead].Source == TPGEAliens.eAliensSources.UDP))
						{
							// UDP packets whose SourceChr marks AIRBUST6 go to the MelriTix
							// handler; all other TCP and UDP packets go to the generic message
							// analyzer.
							if ((myform.txbufferAliens[myform.txptrRead].Source == TPGEAliens.eAliensSources.UDP) && (((TPGEMessage.TMessage)myform.txbufferAliens[myform.txptrRead].Object).SourceChr == (int)TPGEMessage.eSourceChr.AIRBUST6))
							{
								AnalyzeMelriTixTGMessage((ListenerClass.UserConnection)myform.txbufferAliens[myform.txptrRead].Sender, myform.txbufferAliens[myform.txptrRead].Source, (TPGEMessage.TMessage)myform.txbufferAliens[myform.txptrRead].Object);
							}
							else
							{
								AnalyzeMessagePacket((ListenerClass.UserConnection)myform.txbufferAliens[myform.txptrRead].Sender, myform.txbufferAliens[myform.txptrRead].Source, (TPGEMessage.TMessage)myform.txbufferAliens[myform.txptrRead].Object);
							}
						}

						if (myform.txbufferAliens[myform.txptrRead].Source == TPGEAliens.eAliensSources.ExternalAPI)
						{
							AnalyzeExternalAPIRead((ListenerClass.UserConnection)myform.txbufferAliens[myform.txptrRead].Sender, myform.txbufferAliens[myform.txptrRead].Action, TPGEMessage.eSourceChr.EXTERNALAPI, (Object[])myform.txbufferAliens[myform.txptrRead].Object);
						}

						if (myform.txbufferAliens[myform.txptrRead].Source == TPGEAliens.eAliensSources.USB)
						{
							AnalyzeUSBBufferRead((SerialPort)myform.txbufferAliens[myform.txptrRead].Sender, myform.txbufferAliens[myform.txptrRead].Action, TPGEMessage.eSourceChr.USB, (Object[])myform.txbufferAliens[myform.txptrRead].Object);
						}

						if (myform.txbufferAliens[myform.txptrRead].Source == TPGEAliens.eAliensSources.GPIB)
						{
							AnalyzeGPIBBufferRead((Board)myform.txbufferAliens[myform.txptrRead].Sender, myform.txbufferAliens[myform.txptrRead].Action, TPGEMessage.eSourceChr.GPIB, (byte[])myform.txbufferAliens[myform.txptrRead].Object);
						}

						// Wraps at the last slot exactly as the receive loop does, clearing
						// txptrCircular.
						if (myform.txptrRead >= 16383)
						{
							myform.txptrRead = 0;
							myform.txptrCircular = false;
						}
						else
						{
							myform.txptrRead++;
						}
					}
					else
					{
						// Blocks until new transmit data arrives or a stop request sets the event.
						myform.txdoInterpret.WaitOne();

                        if (myform.txptrRead >= 16384)
                        {
                    		myform.txptrRead = 0;
                        }
					}
				}
			}
			catch (Exception ex)
			{
				myform.ShowErrorIndicator(myform.cmdTray, "TX Message Packet Decoding - " + ex.Message, "Commands Failed", true);
			}
		}

		/// <summary>
		/// A third consumer over bufferDB, signalled by dbdoWriter. Each slot must hold a byte
		/// array in the count-plus-records layout that WriteToDB expects.
		/// </summary>
		public void DoDBWriter()
		{
			try
			{
				while (!_shouldStop)
				{
					// CERO AMBIGUITY IN LOGIC
					if ((myform.dbptrRead != myform.dbptrWrite) && (myform.dbptrRead < 16384))
					{
						// The cast throws if a slot holds anything other than a byte array. The
						// catch below then reports the error and the writer stops.
						WriteToDB((byte[])myform.bufferDB[myform.dbptrRead]);

						if (myform.dbptrRead >= 16383)
						{
							myform.dbptrRead = 0;
							myform.dbptrCircular = false;
						}
						else
						{
							myform.dbptrRead++;
						}
					}
					else
					{
						myform.dbdoWriter.WaitOne();

                        if (myform.dbptrRead >= 16384)
                        {
                    	    myform.dbptrRead = 0;
                        }
					}
				}
			}
			catch (Exception ex)
			{
				myform.ShowErrorIndicator(myform.cmdTray, "DB Writer - " + ex.Message, "Commands Failed", true);
			}
		}

		/// <summary>
		/// A loop blocked in WaitOne never sees the flag change, so each of the three events is set
		/// to let every loop wake and re-check _shouldStop. A loop busy with an entry finishes it
		/// first.
		/// </summary>
		public void RequestStop()
		{
			myform.doInterpret.Set();
			myform.txdoInterpret.Set();
			myform.dbdoWriter.Set();
			// The flag is read at the top of each loop pass, so loops exit only after the entry
			// they are processing.
			_shouldStop = true;
		}

		#endregion


		/// <summary>
		/// Case-sensitive substring test: "Gen A" anywhere matches, "gen a" does not. The C and D
		/// checks below work the same way.
		/// </summary>
		static bool IsGeneratorA(String x)
		{
			return x.Contains("Gen A");
		}

		static bool IsGeneratorC(String x)
		{
			return x.Contains("Gen C");
		}

		static bool IsGeneratorD(String x)
		{
			return x.Contains("Gen D");
		}

		/// <summary>
		/// An exact equality test, not a bit mask: 32 returns true, but 33 or 96 return false.
		/// </summary>
		static bool IsEventStatusBit(Byte b)
		{
			return (b == 32);
		}
	}
}
