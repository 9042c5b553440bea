/*
 * Handles remote commands that arrive as comma-separated ASCII frames, plus DME readings that
 * arrive as raw big-endian byte arrays. S1403_Gen applies setting commands to the transponder
 * pages. S1403_Query builds a reply string and sends it back to the frame's source through
 * FromUIToKernel.SDX2000_Instrument. Both S1403 handlers act only while the "Transponder Test
 * Menu" or "Instrument Settings Menu" is current and the XPDR page exists. Both raise
 * DefineTestModeBySDXCmd while they dispatch and then restart the test unless SDX_RF_OUT_CW is
 * set. Apart from XPDR_PeriodicGetRateData, each handler ends by signalling
 * frmTMain.doScenarioMember, so a scenario waiting on that signal can continue.
 */
using System;
using System.Text;
using System.Threading;
using System.ServiceModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ServiceProcess;

using TPGEUtilities;
using DorbeVan;
using NationalInstruments;
using NationalInstruments.UI;

namespace PelsaDex
{
  partial class frmTMain : System.Windows.Forms.Form
  {
    #region Class Private Methods

    /// <summary>
    /// Applies one setting command. Field 0 of the decoded frame is the numeric eS1403Commands
    /// code, and the later fields are its arguments, passed on unchanged to S1403Class or handled
    /// inline. Nothing is sent back to the source. Any exception ends the command, is shown through
    /// ShowErrorIndicator, and still reaches the finally block that signals doScenarioMember.
    /// </summary>
    private void S1403_Gen(Byte source, Byte[] data)   //for S1403DL Command Response
    {
      // A frame with no commas yields a single-element array, so any case that reads mySplit[1] or
      // mySplit[2] throws IndexOutOfRangeException, which the catch below reports.
      string[] mySplit = System.Text.Encoding.ASCII.GetString(data).Split(',');
      // Filled only by the RPI and RPIRATE cases.
      double interval;

      try
      {
        // If neither menu is current, no command is applied, but the finally block still runs and
        // releases the waiting scenario.
        if (collectionMenus[frmTMain.currentMenu].ToString().CompareTo("Transponder Test Menu") == 0
            || collectionMenus[frmTMain.currentMenu].ToString().CompareTo("Instrument Settings Menu") == 0
            ) // return if menu not XPDR Test Screen
        {
          if (frmTMain.tpgeXPDRSDX != null)
          {
            // Marks the following page changes as command-driven. The finally block clears it only
            // when the current menu is "Transponder Test Menu".
            frmTMain.tpgeXPDRSDX.DefineTestModeBySDXCmd = true;

            // When the XPDR page is in Generator mode, it is switched to the eSDXInstruments
            // member whose value is 0, selected by its enum name, and swTopBottom is forced on
            // before the command is applied.
            if (frmTMain.tpgeXPDRSDX.Instrument == TPGEUtilities.eSDXInstruments.Generator)
            {
              frmTMain.tpgeXPDRSDX.SetSDXInstrument(Enum.GetName(typeof(TPGEUtilities.eSDXInstruments), 0));
              frmTMain.tpgeXPDRSDX.swTopBottom.Value = true;
            }

            // Convert.ToInt32 throws FormatException on a non-numeric first field. A numeric code
            // that matches no case falls through to the restart step below.
            switch (Convert.ToInt32(mySplit[0]))
            {
              case (int)TPGEUtilities.eS1403Commands.GENS:
                {
                  // Brings up the settings view before its generator switches are written, and
                  // XPDRModeGoto runs after them. Field 1 equal to "TOP" drives generators A and
                  // B, and any other text drives C and D. Field 2 must be exactly "ON"
                  // (case-sensitive) to switch a pair on; every other value switches it off.
                  SettingsGoto(GoToSettingsForAllScenarioType);
                  if (String.Compare(mySplit[1], "TOP") == 0)
                  {
                    if (String.Compare(mySplit[2], "ON") == 0)
                    {
                      frmTMain.tpgeXPDRSettings.swhGenAOnOff.Value = true;
                      frmTMain.tpgeXPDRSettings.swhGenBOnOff.Value = true;
                    }
                    else
                    {
                      frmTMain.tpgeXPDRSettings.swhGenAOnOff.Value = false;
                      frmTMain.tpgeXPDRSettings.swhGenBOnOff.Value = false;
                    }
                  }
                  else // BOTTOM 
                  {
                    if (String.Compare(mySplit[2], "ON") == 0)
                    {
                      frmTMain.tpgeXPDRSettings.swhGenCOnOff.Value = true;
                      frmTMain.tpgeXPDRSettings.swhGenDOnOff.Value = true;
                    }
                    else
                    {
                      frmTMain.tpgeXPDRSettings.swhGenCOnOff.Value = false;
                      frmTMain.tpgeXPDRSettings.swhGenDOnOff.Value = false;
                    }
                  }

                  XPDRModeGoto();
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.GENT:
                {
                  // This command is now an alias for GTDR [TIME DELAY] 
                  // GENT [,TOP /BOT /ALL][,time value]   
                  S1403Class.GeneratorTimeOffset(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.GENV:
                {
                  // This command is now an alias for GLDR [LEVEL] 
                  // GENV [,TOP /BOT /ALL][,value][,UV /W /DBW /DBMV /DBUV](option)
                  S1403Class.GeneratorLevel(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.GENTOPV:
                {
                  S1403Class.GeneratorLevelOffsetTop(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.GENBOTV:
                {
                  S1403Class.GeneratorLevelOffsetBottom(mySplit);
                  break;
                }
              // ATC and ATCRBS share one handler, and only the command code is passed, so any
              // later fields of the frame are ignored here.
              case (int)TPGEUtilities.eS1403Commands.ATC:
              case (int)TPGEUtilities.eS1403Commands.ATCRBS:
                {
                  //S1403FUNC ATC [,INT /IPC] [,ON / OFF]
                  S1403Class.InterrogationFunctionATC(mySplit[0]);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.ACS:
                {
                  //S1403FUNC ACS[,INT / IPC][,ON / OFF]
                  S1403Class.InterrogationFunctionACS(mySplit[0]);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.ACL:
                {
                  //S1403FUNC ACL[,INT / IPC][,ON / OFF]
                  S1403Class.InterrogationFunctionACL(mySplit[0]);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.SEQ:
                {
                  //S1403FUNC SEQ[,INT / IPC][,ON / OFF]
                  S1403Class.InterrogationFunctionSeq(mySplit[0]);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.MODEC:
                {
                  //S1403FUNC MODEC[,INT/ IPC][,ON / OFF]
                  S1403Class.InterrogationFunctionInterlace(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.MODX:
                {
                  //S1403FUNC MODX[,INT / IPC][,ON / OFF]
                  S1403Class.InterrogationFunctionDoubleInterrogation(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.MODB:
                {
                  //S1403FUNC MODB[,INT / IPC][,ON / OFF]
                  S1403Class.InterrogationFunctionBurst(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.P3:
                {
                  //S1403FUNC P3[, INT / IPC][, value]
                  S1403Class.InterrogationP3(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.P2:
                {
                  //S1403FUNC P2[, INT / IPC][, value]
                  S1403Class.InterrogationP2(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.P4:
                {
                  //S1403FUNC P4[, INT / IPC][, value]
                  S1403Class.InterrogationP4(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.P6:
                {
                  S1403Class.InterrogationP6(mySplit);
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.P6SPR:
                {
                  S1403Class.InterrogationP6SPR(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.PPMG:
                {
                  S1403Class.InterrogationPPMG(mySplit);
                  break;
                }


              // Only turns the Mode S burst switch on, and only while chkBurst is checked;
              // otherwise the command does nothing.
              case (int)TPGEUtilities.eS1403Commands.DACQ:
                {
                  //	DACQ		
                  if (frmTMain.tpgeXPDRSDX.chkBurst.Checked)
                  {
                    frmTMain.tpgeXPDRSDX.SetSDXModeSBurstSwitch(true);
                  }
                  break;
                }
              // The value in field 1 is a period, and 1 / interval converts it to a rate in double
              // arithmetic. For example, 0.004 gives 250. If parsing fails, interval is 0 and the
              // division yields positive infinity rather than an exception.
              case (int)TPGEUtilities.eS1403Commands.RPI:
                {
                  // 	RPI(option)			RPIp, [,DUR /RATE], [,value], [,DBR/PPS](option)
                  // generalize the period/rate conversion
                  double.TryParse(mySplit[1], out interval);
                  frmTMain.tpgeXPDRSDX.SetPRF(-1, (double)(1 / interval));
                  break;
                }
              // Field 1 is already a rate and is passed through directly. A value that does not
              // parse becomes 0.
              case (int)TPGEUtilities.eS1403Commands.RPIRATE:
                {
                  // 	RPIRATE 	RPIp, [,DUR /RATE], [,value], [,DBR/PPS](option)
                  // generalize the period/rate conversion
                  double.TryParse(mySplit[1], out interval);
                  frmTMain.tpgeXPDRSDX.SetPRF(-1, interval);

                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.SCOPE:
                {
                  //SCOPE[,TOP /BOT /ALL][,SUM /DIF /REA /IMA][,INT /IPC]
                  // SCOPE[,BOT,DIF, INT]
                  S1403Class.InterrogationScope(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.SMENU_DEF:
                {
                  S1403Class.InterrogationSMenuFormat(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.SMENUYA:
                {
                  S1403Class.InterrogationSMenuGlobalAddress(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.SMENUAPXOR:
                {
                  S1403Class.InterrogationSMenuGlobalAPXOR(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.SMENU:
                {
                  //SMENU(0,0)[,DATA value][,FORM1 / FORM2 / FORM3 / FORM4][,TRIG time][,ON / OFF]
                  S1403Class.InterrogationSmenu(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.SMENUBITS:
                {
                  S1403Class.InterrogationSMenuBITS(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.SMENUALL:
                {
                  //S1403FUNC SMENUALL[,value][,ON / OFF][,CLR]
                  S1403Class.InterrogationSmenuSetAll(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.ATCRBSMODE:
                {
                  S1403Class.ATC1400AATCRBS(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.RFMODE:
                {
                  // 	RFMODE[,A / C]
                  S1403Class.ATC1400AMode(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.PWIDTH:
                {
                  // PWIDTH[,ALL / P1 / P2 / P3][,value][,WIDTH1 / WIDTH2](option at ATC-AAA for P1 only)
                  S1403Class.ATC1400AP123Width(mySplit);

                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.PDEVP2:
                {
                  //PDEVP2[,value]							
                  S1403Class.ATC1400AP2Deviation(mySplit);
                  break;
                }
              case (int)TPGEUtilities.eS1403Commands.PDEVP3:
                {
                  //	PDEVP3[,value]						
                  S1403Class.ATC1400AP3Deviation(mySplit);
                  break;
                }

              // Byte.TryParse assigns 0 when it fails, including for text outside 0 to 255, so in
              // those cases 0 reaches System_GPIBPAD rather than the initial 1.
              case (int)TPGEUtilities.eS1403Commands.GPIBPAD:
                {
                  byte newGPIBPAD = 1;
                  Byte.TryParse(mySplit[1], out newGPIBPAD);
                  System_GPIBPAD(newGPIBPAD);
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.REPLYTIMEOUT:
                {
                  S1403Class.ReplyTimeout(mySplit);
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.RESETFRAMECOUNT:
                {
                  FromUIToKernel.TransmitterSettings_ResetFrameCounts();
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.SQCNTPER:
                {
                  S1403Class.SquitterCountPeriod(mySplit);
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.SQGRPDF17:
                {
                  S1403Class.SquitterGroupingDF17(mySplit);
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.SQCAPTFILTER:
                {
                  S1403Class.SquitterCaptureFilter(mySplit);
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.SQCAPTCLEAR:
                {
                  S1403Class.SquitterCaptureClear();
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.SQCAPTSTATE:
                {
                  S1403Class.SquitterCaptureState(mySplit);
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.SQTIMECLEAR:
                {
                  S1403Class.SquitterTimeClear();
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.SQTIMETIMEOUTDEFAULT:
                {
                  S1403Class.SquitterTimeTimeoutDefault();
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.SQTIMETIMEOUT:
                {
                  S1403Class.SquitterTimeTimeout(mySplit);
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.SQCAPTMODE:
                {
                  S1403Class.SquitterCaptureMode(mySplit);
                  break;
                }
                 
              case (int)TPGEUtilities.eS1403Commands.FORMAT:
                {
                  S1403Class.Format(mySplit);
                  break;
                }

              // Normalizes the file name. A name with no dot has its double quotes removed and
              // ".CSV" appended, so "run1" becomes "run1.CSV". A name with a dot keeps its quotes
              // and gets ".CSV" appended only when it has two or more dots and its last segment is
              // not CSV in any case. So "a.b.txt" becomes "a.b.txt.CSV", while "a.txt" is left as
              // it is.
              case (int)TPGEUtilities.eS1403Commands.SAVEXPDR:
                {
                  string doSaveDot = ".CSV";
                  string save_fileName = mySplit[1];

                  if (!save_fileName.Contains("."))
                  {
                    save_fileName = save_fileName.Replace("\"", "");
                    save_fileName += doSaveDot;
                  }
                  else
                  {
                    string[] ext = save_fileName.Split('.');
                    if (ext.Length > 2 && ext[ext.Length - 1].ToUpper().CompareTo(doSaveDot.Substring(1).ToUpper()) != 0)
                    {
                      save_fileName += doSaveDot;
                    }
                  }

                  // Files are always placed under the Scripts\XPDR Tests folder beside the
                  // executable.
                  string scriptFoldername = System.Windows.Forms.Application.StartupPath + "\\Scripts\\XPDR Tests\\";
                  string path2Save = scriptFoldername + save_fileName;

                  // A name containing segments such as "..\\" can resolve outside the folder. The
                  // check rejects that by throwing, which the catch reports, so nothing is saved.
                  if (!IsPathInsideFolder(scriptFoldername, path2Save))
                  {
                    throw new ArgumentException("File name is outside the XPDR Tests folder: " + mySplit[1]);
                  }

                  DoSaveXPDRSDX(path2Save);
                  break;
                }

              case (int)TPGEUtilities.eS1403Commands.LOADXPDR:
                {
                  // Stops the running test, then pumps the message loop every 50 ms for about one
                  // second so the UI can process the stop before the load begins.
                  tpgeXPDRSDX.chkStartStop.Checked = false;
                  Stopwatch sw400 = new Stopwatch();
                  sw400.Reset();
                  sw400.Start();
                  while (sw400.ElapsedMilliseconds < 1000)
                  {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(50);
                  }

                  // Same name normalization and folder check as SAVEXPDR.
                  string doSaveDot = ".CSV";
                  string save_fileName = mySplit[1];

                  if (!save_fileName.Contains("."))
                  {
                    save_fileName = save_fileName.Replace("\"", "");
                    save_fileName += doSaveDot;
                  }
                  else
                  {
                    string[] ext = save_fileName.Split('.');
                    if (ext.Length > 2 && ext[ext.Length - 1].ToUpper().CompareTo(doSaveDot.Substring(1).ToUpper()) != 0)
                    {
                      save_fileName += doSaveDot;
                    }
                  }

                  string scriptFoldername = System.Windows.Forms.Application.StartupPath + "\\Scripts\\XPDR Tests\\";
                  string path2Save = scriptFoldername + save_fileName;

                  if (!IsPathInsideFolder(scriptFoldername, path2Save))
                  {
                    throw new ArgumentException("File name is outside the XPDR Tests folder: " + mySplit[1]);
                  }

                  // Loads only after the resolved path passes IsPathInsideFolder.
                  DoLoadXPDRSDX(path2Save);
                  break;
                }
            }

            // Runs after every matched or unmatched code, including LOADXPDR, which stopped the
            // test above. An exception skips this restart.
            if (!SDX_RF_OUT_CW)
              frmTMain.tpgeXPDRSDX.chkStartStop.Checked = true;
          }
        }
      }
      catch (Exception ex)
      {
        // Errors are shown to the user and not rethrown, so the caller never sees them.
        ShowErrorIndicator(txtMenuName, "Refresh Controls - S1403DL Commands - " + ex.Message, "Update Failed", true);
      }
      finally
      {
        // This cleanup runs on success, on exception and when the menu check failed.
        if (collectionMenus[frmTMain.currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)// return if menu not XPDR Test Screen
        {
          frmTMain.tpgeXPDRSDX.DefineTestModeBySDXCmd = false;
        }
        // Signalled on every path, so anything waiting for this command to finish is released
        // whether or not the command ran.
        frmTMain.doScenarioMember.Set();
      }
    }

    /// <summary>
    /// GetFullPath resolves "." and ".." segments in both paths before they are compared. The
    /// separator appended to the base stops a sibling such as "XPDR Tests2" from matching by
    /// prefix. For example, "...\\XPDR Tests\\..\\x.csv" resolves to "...\\Scripts\\x.csv" and
    /// returns false. The comparison ignores case.
    /// </summary>
    private static bool IsPathInsideFolder(string folder, string path)
    {
      string baseFull = System.IO.Path.GetFullPath(folder);
      if (!baseFull.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
        baseFull += System.IO.Path.DirectorySeparatorChar;
      string full = System.IO.Path.GetFullPath(path);
      return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Answers one query. The menu and page gating, the switch away from Generator mode, the
    /// restart step and the finally cleanup match S1403_Gen. Each matched case sends exactly one
    /// reply string to the frame's source through SDX2000_Instrument, except REPLYDELAY, which
    /// sends none. Codes with no case send nothing.
    /// </summary>
    private void S1403_Query(Byte source, Byte[] data)
    {
      string[] myFrameS1403 = System.Text.Encoding.ASCII.GetString(data).Split(',');
      // Reply text built only by the ESID case.
      string destR232T = "";
      int command = 0;
      Stopwatch myWaitStopwatch = new Stopwatch();

      try
      {
        if (collectionMenus[frmTMain.currentMenu].ToString().CompareTo("Transponder Test Menu") == 0
            || collectionMenus[frmTMain.currentMenu].ToString().CompareTo("Instrument Settings Menu") == 0
            ) // return if menu not XPDR Test Screen
        {
          if (frmTMain.tpgeXPDRSDX != null)
          {
            frmTMain.tpgeXPDRSDX.DefineTestModeBySDXCmd = true;

            if (frmTMain.tpgeXPDRSDX.Instrument == TPGEUtilities.eSDXInstruments.Generator)
            {
              frmTMain.tpgeXPDRSDX.SetSDXInstrument(Enum.GetName(typeof(TPGEUtilities.eSDXInstruments), 0));
              frmTMain.tpgeXPDRSDX.swTopBottom.Value = true;
            }

            command = Convert.ToInt32(myFrameS1403[0]);
            switch (command)
            {
              // If the settings page has not been created yet, the settings menu is opened before
              // GeneratorStateQuery reads it, and XPDRModeGoto runs after the reply is sent.
              case (int)TPGEUtilities.eS1403Commands.GENSQ:
                //	GENS(4)		TOP or BOT	
                if (frmTMain.tpgeXPDRSettings == null)
                {
                  MovetoXPDRSettingsMenu();
                }

                FromUIToKernel.SDX2000_Instrument(source, S1403Class.GeneratorStateQuery(myFrameS1403));
                XPDRModeGoto();
                break;

              case (int)TPGEUtilities.eS1403Commands.GENVQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.GeneratorLevelOffsetQuery(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.GENTQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.GeneratorTimeOffsetQuery(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.GENL:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.GeneratorLevelQuery(myFrameS1403));
                break;

              //	Response Function Query Commands 
              case (int)TPGEUtilities.eS1403Commands.MODECQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationFunctionInterlaceQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.DACQQ:
                //	DACQQ					Return Burst Setting	
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationFunctionBurstQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.DACQCQ:
                //	DACQCQ[,P1 /P2]				Return Burst Threshold Condition Setting	
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationFunctionBurstConditionQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.MODXQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationFunctionDoubleInterrogationQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.ATCQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationFunctionQuery(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.P3Q:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationP3Query(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.P2Q:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationP2Query(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.P4Q:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationP4Query(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.P6Q:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationP6Query(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.P6SPRQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationP6SPRQuery(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.PPMGQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationPPMGQuery(myFrameS1403));
                break;



              case (int)TPGEUtilities.eS1403Commands.SMENU_DEFQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationSMenuFormatQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.SCOPEQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationScopeQuery(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.SMENUDATAQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationSMenuQuery(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.SMENUYAQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationSMenuGlobalAddressQuery(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.SMENUAPXORQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationSMenuGlobalAPXOrQuery(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.SMENUBITSDATAQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationSMenuBITSQuery(myFrameS1403));
                break;

              // Field 1 is converted with Convert.ToInt16. A missing or non-numeric field throws,
              // which the catch reports, and no reply is sent.
              case (int)TPGEUtilities.eS1403Commands.SQTRIG:
                //	SQTRIG[,IN][,1 /2 /3]				Return Squitter Generator Setting	
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.InterrogationTriggerGenerator(Convert.ToInt16(myFrameS1403[1])));
                break;

              // Always replies with the fixed text "TRIG".
              case (int)TPGEUtilities.eS1403Commands.SQQ:
                FromUIToKernel.SDX2000_Instrument(source, "TRIG");
                break;

              case (int)TPGEUtilities.eS1403Commands.ATCRBSMODEQ:
                // An S1403ATCRBSMODE of 0 replies "A", and every other value replies "C".
                FromUIToKernel.SDX2000_Instrument(source, (frmTMain.tpgeXPDRSDX.S1403ATCRBSMODE == 0) ? "A" : "C");
                break;

              case (int)TPGEUtilities.eS1403Commands.RFMODEQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ATC1400ARFQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.ATCSCOPEQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ATC1400AScopeQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.MODE:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ATC1400AModeQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.WIDTH:// P1, P2, and P3
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ATC1400AP123WidthQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.P2DEV:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ATC1400AP2DeviationQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.P3DEV:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ATC1400AP3DeviationQuery());
                break;

              // Formats the GPIB pad according to S1403FORMAT, compared case-sensitively. For a
              // pad of 10, "HEX" gives "#HA", "OCT" gives "#Q12", "BIN" gives "#B1010", and any
              // other format gives plain "10".
              case (int)TPGEUtilities.eS1403Commands.ESID:
                if (string.Compare(frmTMain.tpgeXPDRSDX.S1403FORMAT, "HEX") == 0)
                {
                  destR232T = "#H" + Convert.ToString(TTG7000GPIBpad, 16).ToUpper();
                }
                else if (string.Compare(frmTMain.tpgeXPDRSDX.S1403FORMAT, "OCT") == 0)
                {
                  destR232T = "#Q" + Convert.ToString(TTG7000GPIBpad, 8);
                }
                else if (string.Compare(frmTMain.tpgeXPDRSDX.S1403FORMAT, "BIN") == 0)
                {
                  destR232T = "#B" + Convert.ToString(TTG7000GPIBpad, 2);
                }
                else
                {
                  destR232T = TTG7000GPIBpad.ToString();
                }
                FromUIToKernel.SDX2000_Instrument(source, destR232T);
                break;

              case (int)TPGEUtilities.eS1403Commands.REPLYATCRBS:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ReplyATCRBS());
                break;
              
              case (int)TPGEUtilities.eS1403Commands.REPLYDELAYFIRST:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ReplyDelayFirst(myFrameS1403));
                break;

              // Same call as REPLYQDELAY, but the returned string is discarded.
              case (int)TPGEUtilities.eS1403Commands.REPLYDELAY:
                // sets the delay only, no response is sent back (e.g. "REPLYDELAY,10\r\n")
                S1403Class.ReplyDelay(myFrameS1403, frmTMain.tpgeXPDRSDX.GetSyncModeType(), frmTMain.tpgeXPDRSDX.ModeMaxMinDelay);
                break;

              // Applies the delay exactly like REPLYDELAY, then sends the returned string as the
              // reply.
              case (int)TPGEUtilities.eS1403Commands.REPLYQDELAY:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ReplyDelay(myFrameS1403, frmTMain.tpgeXPDRSDX.GetSyncModeType(), frmTMain.tpgeXPDRSDX.ModeMaxMinDelay));
                break;

              case (int)TPGEUtilities.eS1403Commands.REPLYJITTER:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ReplyJitter(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.REPLYSPACING:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ReplySpacing(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.REPLYWIDTH:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ReplyWidth(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.REPLYPCTREPLY:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ReplyPercentReply(myFrameS1403));
                break;

              // Field 1 must be exactly "N" including its double quotes to select the standby
              // message (false). Any other value, such as N without quotes, selects the operation
              // message (true). A frame without field 1 throws.
              case (int)TPGEUtilities.eS1403Commands.REPLYMS:// it's for mode-S reply on current code
                if (String.Compare(myFrameS1403[1], "\"N\"") == 0 ) //standby ModeS reply
                {
                  FromUIToKernel.SDX2000_Instrument(source, frmTMain.tpgeXPDRSDX.GetModeSReplyMessage(false));
                }
                else //Operation ModeS reply
                {
                  FromUIToKernel.SDX2000_Instrument(source, frmTMain.tpgeXPDRSDX.GetModeSReplyMessage(true));
                }
                break;

              case (int)TPGEUtilities.eS1403Commands.SMENUQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ReplySMenu(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.SMENUBITSQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.ReplySMenuBits(myFrameS1403));
                break;

              //Squitter Queries
              
              case (int)TPGEUtilities.eS1403Commands.SQA:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.SquitterAddress(myFrameS1403));
                break;

              // SquitterTail is called first. The reply is then the page's TailString and
              // CountryString joined by one comma.
              case (int)TPGEUtilities.eS1403Commands.SQDATA: //no use on RF control, so blend it to Squitter calc command
                S1403Class.SquitterTail();
                FromUIToKernel.SDX2000_Instrument(source, frmTMain.tpgeXPDRSDX.TailString + "," + frmTMain.tpgeXPDRSDX.CountryString);
                break;

              case (int)TPGEUtilities.eS1403Commands.SQCNTPERQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.SquitterCountPeriodQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.SQCNTQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.SquitterCountQuery(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.SQCAPTFILTERQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.SquitterCaptureFilterQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.SQCAPTSTATEQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.SquitterCaptureStateQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.SQTIMEQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.SquitterTimeQuery(myFrameS1403));
                break;

              case (int)TPGEUtilities.eS1403Commands.SQCAPTMODEQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.SquitterCaptureModeQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.SQCAPTCNTQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.SquitterCaptureCountQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.SQCAPTCONQ:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.SquitterCaptureConditionQuery());
                break;

              case (int)TPGEUtilities.eS1403Commands.SQCAPTGET:
                FromUIToKernel.SDX2000_Instrument(source, S1403Class.SquitterCaptureGet(myFrameS1403));
                break;
            }

            // Same restart step as S1403_Gen, and it is skipped when a query throws.
            if (!SDX_RF_OUT_CW)
              frmTMain.tpgeXPDRSDX.chkStartStop.Checked = true;
          }
        }
      }
      catch (Exception ex)
      {
        // Query errors are reported with the same message prefix as setting commands.
        ShowErrorIndicator(txtMenuName, "Refresh Controls - S1403DL Commands - " + ex.Message, "Update Failed", true);
      }
      finally
      {
        if (collectionMenus[frmTMain.currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)// return if menu not XPDR Test Screen
        {
          frmTMain.tpgeXPDRSDX.DefineTestModeBySDXCmd = false;
        }

        // Released on every path, including unmatched codes and exceptions.
        frmTMain.doScenarioMember.Set();
      }
    }

    /// <summary>
    /// Feeds each periodic rate frame into the XPDR page's rate table. The receiver summary grid is
    /// rebuilt from that table only while the Receiver Summary page exists and is the current menu,
    /// and it is given the own-position latitude, longitude and altitude. Unlike the other
    /// handlers, this one does not signal doScenarioMember.
    /// </summary>
    private void XPDR_PeriodicGetRateData(Byte[] data)
    {
      tpgeXPDRSDX.PopulateRateDataTable(data);
      if (this.tpgeXPDRSDXRxInfo != null && frmTMain.collectionMenus[frmTMain.currentMenu].ToString().CompareTo("Receiver Summary Menu") == 0)
      {
        tpgeXPDRSDXRxInfo.UpdateSummaryGrid(tpgeXPDRSDX.dataSetSDX.Tables[(int)CYVIDOR.SDXTables.RateTab],
                                            frmTMain.mytools.OwnLatitude, frmTMain.mytools.OwnLongitude, frmTMain.mytools.OwnAltitude);
      }
    }

    /// <summary>
    /// Blocks the calling thread for value milliseconds, then releases the scenario step waiting on
    /// doScenarioMember.
    /// </summary>
    private void Instrument_ThreadSleep(int value)
    {
      Thread.Sleep(value);
      frmTMain.doScenarioMember.Set();
    }

    /// <summary>
    /// Bytes 0 and 1 form a big-endian unsigned 16-bit value in tenths. For example, 0x2B,0x5C
    /// gives 11100, which becomes 1110.0. DMEGotFrequency is set even when the DME page does not
    /// exist. The array must hold at least two bytes.
    /// </summary>
    private void DME_GetTxFrequency(byte[] data)
    {
      DMEGotFrequency = true;
      if (tpgeDMETx != null)
        tpgeDMETx.numFreq.Value = ((double)(UInt16)((data[0] << 8) | data[1])) / 10;
      frmTMain.doScenarioMember.Set();
    }

    /// <summary>
    /// Bytes 0 and 1 form a big-endian unsigned 16-bit PRF used without scaling. For example,
    /// 0x00,0x96 gives 150.
    /// </summary>
    private void DME_GetUUTPRF(byte[] data)
    {
      if (tpgeDMETx != null)
        tpgeDMETx.numPRF.Value = (UInt16)((data[0] << 8) | data[1]);
      frmTMain.doScenarioMember.Set();
    }

    /// <summary>
    /// Bytes 0 to 3 form a big-endian 32-bit value that is divided by 1000, reduced by the scope's
    /// undersampledFrqDev[0] and rounded. The UInt32 cast keeps a first byte of 0x80 or more from
    /// turning the value negative. For example, a raw value of 1087000 with zero deviation gives
    /// 1087, and dmeCh becomes 62.
    /// </summary>
    private void DME_GetRxFrequency(byte[] data)
    {
      int iTempValue = 0;

      if (tpgeDMETx != null)
      {
        iTempValue = (int)Math.Round(((double)(UInt32)((data[0] << 24) | (data[1] << 16) | (data[2] << 8) | data[3]) / 1000) - tpgeDMETx.measScope.undersampledFrqDev[0]);
        // The result is treated as a negative-offset reading only when it lands exactly 2 above
        // the current numRxFreq and the PRF is at least 3. For example, with numRxFreq at 1087 a
        // computed 1089 is replaced by 1087 and dmeDrFreqNegative is set; any other result clears
        // the flag.
        if (iTempValue - (int)tpgeDMETx.numRxFreq.Value == 2 && tpgeDMETx.numPRF.Value >= 3)  //this may not be the case, but lets do it for now
        {
          iTempValue = (int)tpgeDMETx.numRxFreq.Value;
          tpgeDMETx.measScope.dmeFreqNegative = true;
        }
        else
          tpgeDMETx.measScope.dmeFreqNegative = false;

        // For example, a value of 1087 gives channel 62. The result can be negative for values
        // below 1025.
        tpgeDMETx.measScope.dmeCh = iTempValue - 1025;  // dme channel mhz
      }

      if (tpgeMeasScope != null)
      {
        // The standalone measurement scope computes its own channel from the raw bytes and its own
        // undersampledFrqDev[0], without the 2-step correction applied above.
        this.tpgeMeasScope.dmeCh = (int)(Math.Round(((double)(UInt32)((data[0] << 24) | (data[1] << 16) | (data[2] << 8) | data[3]) / 1000) - this.tpgeMeasScope.undersampledFrqDev[0]) - 1025);
      }
      frmTMain.doScenarioMember.Set();
    }

    /// <summary>
    /// Bytes 0 to 3 go through SwapFourBytes and BitConverter.ToInt32, and the result is divided by
    /// 10 in integer arithmetic, which truncates toward zero: -15 becomes -1. The magnitude goes to
    /// numCalcVelocity, and the sign is kept in current_velocity and picks the direction name. Zero
    /// or positive selects eDMESimulaDirection member 0, negative selects member 1. Bytes 4 and 5
    /// form a big-endian range in hundredths, so 0x04,0xB0 gives 12.00, and the array needs at
    /// least six bytes.
    /// </summary>
    private void DME_GetDistance(byte[] data)
    {
      if (tpgeDMETx != null)
      {
        byte[] distance = new byte[4];
        Buffer.BlockCopy(data, 0, distance, 0, 4);
        int iDistance;
        iDistance = BitConverter.ToInt32(frmTMain.mytools.SwapFourBytes(distance), 0) / 10;
        tpgeDMETx.numCalcVelocity.Value = Math.Abs(iDistance);
        tpgeDMETx.current_velocity = iDistance;
        tpgeDMETx.txtCalcDirection.Text = iDistance >= 0 ?
          Enum.GetName(typeof(TPGEUtilities.eDMESimulaDirection), 0) :
          Enum.GetName(typeof(TPGEUtilities.eDMESimulaDirection), 1);
        double tempRange = ((double)(UInt16)((data[4] << 8) | data[5])) / 100;

        // In any mode other than Normal, 1 is subtracted from the range, so the 12.00 example
        // shows 11.00.
        if (tpgeDMETx.cboNormal.SelectedIndex == (int)TPGEUtilities.eDMESimulaMode.Normal)//  normal mode there is hybrid bit so we have to do a calc
          tpgeDMETx.numCalcRange.Value = tempRange;
        else
          tpgeDMETx.numCalcRange.Value = tempRange - 1;
      }

      frmTMain.doScenarioMember.Set();
    }

    /// <summary>
    /// Stops the DME test by clearing its start/stop box when the page exists, then signals
    /// doScenarioMember in every case.
    /// </summary>
    private void DME_StopScenario()
    {
      if (tpgeDMETx != null)
      {
        tpgeDMETx.chkStartStop.Checked = false;
      }
      frmTMain.doScenarioMember.Set();
    }
    #endregion
  }
}
