/*
 * Handles the kernel's housekeeping on the main form. ReadAppConfig loads the DSP connection, USB
 * port, GPIB address and product key, and that key then drives the add-in flags that
 * InitializeDictionaries and WriteProductKey recompute through RefreshAddInsDictionary. The GPIB
 * status helpers turn parser results and DSP answers into event status register bits and the GPIB
 * output buffer. Timers and background workers run periodic chores: a 100 ms tick that can enqueue
 * kill-inactive-intruder messages into the shared circular aliens transmit buffer, a one-minute
 * memory trim, and a 5 s instrument refresh loop. A retrying traffic-generator client connection
 * replays, once it finishes, any request that arrived while it was busy.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using System.IO;

using System.Net;
using System.Net.Sockets;


using System.Resources;

using System.Security.Cryptography;
using System.Timers;
using BrireRex.Properties;
using TPGEMessage;
using TPGEUtilities;
using DorbeVan;
using GarneVik;

using SoltaVel;
using TPGEAliens;
using ListenerClass;

using S1403DL;
using RGS2000;
using ATC1400A;
using MELRITIX;
using simulationMode;
using SDX2000;

namespace BrireRex
{
	public partial class frmMain: System.Windows.Forms.Form
	{
    #region "Fields Declaration"

		#region "Kernel Declaration"

    #region "Channel Configuration"
    #region "AppConfig File"
    private void ReadAppConfig()
    {
      // MoveDSPConfigToProductFolder runs before any read of TTG7000DSPConnectionFile, so whatever
      // it changes is what the reads below see.
      MoveDSPConfigToProductFolder();

      // IP address and gateway lose trailing spaces only. The port goes through Convert.ToInt32,
      // so a non-numeric entry throws here and stops every later setting in this method from being
      // read.
      KernelDSPConversationHandle.ipAddress = ApplicationConfig.GetConfigValueFromPathName(TTG7000DSPConnectionFile, "DSPConnection", "IPAddress").TrimEnd(' ');
      KernelDSPConversationHandle.gateway = ApplicationConfig.GetConfigValueFromPathName(TTG7000DSPConnectionFile, "DSPConnection", "Gateway").TrimEnd(' ');
      KernelDSPConversationHandle.portNumber = Convert.ToInt32(ApplicationConfig.GetConfigValueFromPathName(TTG7000DSPConnectionFile, "DSPConnection", "PortNumber"));
      // The DSP link is fixed to TCP with a non-blocking receiver, and its traffic is tagged with
      // the DSP alien source.
      KernelDSPConversationHandle.protocolType = ProtocolType.Tcp;
      KernelDSPConversationHandle.blockingReceiver = false;
      KernelDSPConversationHandle.alienSource = eAliensSources.SourceALIENDSP;


      GlobalConst.CompanyName = ApplicationConfig.GetConfigValue("Company", "Name");
      GlobalConst.AdminPassword = ApplicationConfig.GetConfigValue("Administrative", "Password");
      GlobalConst.TTG7000ProductKey = ApplicationConfig.GetConfigValueFromPathName(TTG7000ProductFile, "Product", "ProductKey");

      serialPortUSB.PortName = ApplicationConfig.GetConfigValue("USB", "PortName");
      // Convert.ToByte throws on a non-numeric value or one outside 0–255.
      TTG7000GPIBpad = Convert.ToByte(ApplicationConfig.GetConfigValue("GPIB", "PrimaryAddress"));

      // A demo key always counts as valid. An empty key is invalid. Any other key is checked by
      // ValidateHD against the serial of the volume named by the first character of
      // Application.StartupPath, e.g. "C" for a path starting "C:\". WriteProductKey repeats this
      // expression, so the two must be kept in step.
      IsValidKey = (mytools.IsTTGDemo(GlobalConst.TTG7000ProductKey) ? true : (GlobalConst.TTG7000ProductKey.Length > 0 ? mytools.ValidateHD(GlobalConst.TTG7000ProductKey, mytools.GetVolumeSerial(Application.StartupPath.Substring(0, 1))) : false));
      // These two parser flags are set only at load; WriteProductKey does not recompute them.
      myTTG7000Parser.IsDO260CIncluded = mytools.IsDO260CInclude(GlobalConst.TTG7000ProductKey);
      myTTG7000Parser.IsDO282CIncluded = mytools.IsDO282CInclude(GlobalConst.TTG7000ProductKey);
    }
    #endregion
    #region "Kernel Management"

    /// <summary>
    /// Stores a new key in memory and in TTG7000ProductFile, then rebuilds the add-in flags and
    /// IsValidKey from it. The parser's copy is updated only when myTTG7000Parser already exists.
    /// Title, IDN and the parser option flags are left as they were.
    /// </summary>
    public void WriteProductKey(string pkey)
    {
      GlobalConst.TTG7000ProductKey = pkey;
      ApplicationConfig.SetConfigValueFromPathName(TTG7000ProductFile, "Product", "ProductKey", pkey);

      var bkey = mytools.GetAddInsFromProductKey(GlobalConst.TTG7000ProductKey);
      RefreshAddInsDictionary(bkey);

      IsValidKey = (mytools.IsTTGDemo(GlobalConst.TTG7000ProductKey) ? true : (GlobalConst.TTG7000ProductKey.Length > 0 ? mytools.ValidateHD(GlobalConst.TTG7000ProductKey, mytools.GetVolumeSerial(Application.StartupPath.Substring(0, 1))) : false));
      if (myTTG7000Parser != null)
        myTTG7000Parser.ProductKey = GlobalConst.TTG7000ProductKey;
    }
    #endregion

    #region "Remote Clients"

    /// <summary>
    /// Removes the sender from the parallel lists myUserConnectionName and myUserConnection. One
    /// IndexOf result drives both RemoveAt calls, so the lists must stay index-aligned; an unknown
    /// name changes nothing.
    /// </summary>
    private void RemoteClientConnection(ListenerClass.UserConnection sender)
    {
      bool bTouchPresent = false;
      int index = 0;
      index = myUserConnectionName.IndexOf(sender.Name);
      if (index >= 0)
      {
        myUserConnectionName.RemoveAt(index);
        myUserConnection.RemoveAt(index);

        // Any remaining name containing "Touch" keeps the touch UI marked connected.
        for (int Count = 0; Count < myUserConnectionName.Count; Count++)
        {
          if (myUserConnectionName[Count].ToString().Contains("Touch"))
          {
            bTouchPresent = true;
            break;
          }
        }
        if (!bTouchPresent)
        {
          // Reached only when no touch client remains, so TouchConnected is set to false here.
          // Cancelling the instrument worker is cooperative: backInstsConnection_DoWork polls
          // CancellationPending on each pass.
          TouchConnected = bTouchPresent;
          if (backInstsConnection.IsBusy)
            backInstsConnection.CancelAsync();
          tbUIStatus.Image = Resources.lan_disconnect;
        }
      }
    }
    #endregion

    #region "AddIns Initializations"
    /// <summary>
    /// Each add-in is one character of bkey at a fixed position, and "1" enables it. The positions
    /// used are 1, 2, 3, 4, 6, 8, 12, 14, 18 and 19; for example, "0100…" turns Line1 on. Line5 is
    /// always on, and Line2 and Line7 are also forced on by hardware release checks on
    /// TxReleaseNumber, so the result depends on whether SetHardwareRelease has already run. An
    /// empty bkey leaves the dictionary untouched.
    /// </summary>
    private void RefreshAddInsDictionary(string bkey)
    {
      if (bkey.Length > 0)
      {
        myDictionary.dAddIns["Line1_Extra_Instrument"] = bkey.Length >= 1 && bkey.Substring(1, 1).Contains("1") ? true : false;
        myDictionary.dAddIns["Line2_Extra_Instrument"] = bkey.Length >= 2 && bkey.Substring(2, 1).Contains("1") || mytools.IsRGS2000NG(TxReleaseNumber)? true : false;
        myDictionary.dAddIns["Line3_Extra_Instrument"] = bkey.Length >= 3 && bkey.Substring(3, 1).Contains("1") ? true : false;
        myDictionary.dAddIns["Line4_Extra_Instrument"] = bkey.Length >= 4 && bkey.Substring(4, 1).Contains("1") ? true : false;
        myDictionary.dAddIns["Line5_Extra_Instrument"] = true;
        myDictionary.dAddIns["Line6_Extra_Instrument"] = bkey.Length >= 6 && bkey.Substring(6, 1).Contains("1") ? true : false;
        myDictionary.dAddIns["Line7_Extra_Instrument"] = bkey.Length >= 8 && bkey.Substring(8, 1).Contains("1") || mytools.IsATC5000NG(TxReleaseNumber) ? true : false;
        myDictionary.dAddIns[ "Line8_Extra_Instrument"] = bkey.Length >= 12 && bkey.Substring(12, 1).Contains("1") ? true : false;
        myDictionary.dAddIns[ "Line9_Extra_Instrument"] = bkey.Length >= 14 && bkey.Substring(14, 1).Contains("1") ? true : false;
        myDictionary.dAddIns[ "Line10_Extra_Instrument"] = bkey.Length >= 18 && bkey.Substring(18, 1).Contains("1") ? true : false;
        myDictionary.dAddIns[ "Winglets"] = bkey.Length >= 19 && bkey.Substring(19, 1).Contains("1") ? true : false;

        bool bLine8 = false;
        bool bXPDR = false;
        bool bZALLENIX = false;

        // TryGetValue yields false for a missing key. The intruders report is enabled when any of
        // Line8, Line10 or Winglets is set.
        myDictionary.dAddIns.TryGetValue(eAddIns.Line8_Extra_Instrument.ToString(), out bLine8);
        myDictionary.dAddIns.TryGetValue(eAddIns.Line10_Extra_Instrument.ToString(), out bZALLENIX);
        myDictionary.dAddIns.TryGetValue(eAddIns.Winglets.ToString(), out bXPDR);
        SimulaIntrudersReport(bLine8 || bXPDR || bZALLENIX ? true : false);
      }
    }

    #region "Dictionaries"
    /// <summary>
    /// Fills the HW, add-in and command dictionaries and primes the parsers.
    /// RefreshAddInsDictionary runs last, so its key-derived values overwrite whatever
    /// AddInsDictionary_AddItems placed in dAddIns.
    /// </summary>
    private void InitializeDictionaries()
    {
      string bkey = mytools.GetAddInsFromProductKey(GlobalConst.TTG7000ProductKey);
      eRGSTypeOfQuery isquery = eRGSTypeOfQuery.Query;

      //HWEXECDictionary
      myDictionary.HWEXECDictionary_AddItems();
      myDictionary.AddInsDictionary_AddItems();

      //TTG7000Dictionary
      myTTG7000Dictionary.TTG7000_AddItems();
      myTTG7000Dictionary.TTG7000GoTo_AddItems();

      //TTG7000Parser
      myTTG7000Parser.ProductKey = GlobalConst.TTG7000ProductKey;
      // isquery serves only as the ref argument here; its value after the call is not used.
      myTTG7000Parser.IdentifyCommand(Encoding.ASCII.GetBytes(""), ref isquery);

      //RGSParser
      myRGS2000Parser.CommandGroup = RGS2000.eCommandGroup.HW_SCENARIO_GENERIC;

      RefreshAddInsDictionary(bkey);
    }
    #endregion
    #endregion
    #region "Physical Release"
    /// <summary>
    /// Stores the release number and then picks title and IDN from two tests: Is5000 on the release
    /// and the maker check on the product key, which gives four combinations. Each IDN string has
    /// three semicolon-separated fields. A later WriteProductKey does not redo this choice.
    /// </summary>
    public void SetHardwareRelease(byte value)
    {
      TxReleaseNumber = value;
      if (mytools.Is5000(TxReleaseNumber))
      {
        AppTitle = mytools.IsMadeInZALLENIX(GlobalConst.TTG7000ProductKey) ? "TTG-5000 RF Test Set (Kernel Application)" : "ATC-5000NG RF Test Set (Kernel Application)";
        InstrumentIDN = mytools.IsMadeInZALLENIX(GlobalConst.TTG7000ProductKey) ? "ZALLENIX;TTG-5000 RF Test Set;90-5000-0003" : "Fenmenia;ATC-5000NG RF Test Set;138156";
        RefreshControls(tbKernel, "FormTitle", AppTitle, null);
      }
      else
      {
        AppTitle = mytools.IsMadeInZALLENIX(GlobalConst.TTG7000ProductKey) ? "TTG-7000 TCAS\\XPDR RF Generator  (Kernel Application)" : "RGS-2000NG TCAS Test Set  (Kernel Application)";
        InstrumentIDN = mytools.IsMadeInZALLENIX(GlobalConst.TTG7000ProductKey) ? "ZALLENIX;TTG-7000 TCAS\\XPDR RF Generator;90-7000-0001" : "Fenmenia;RGS-2000NG TCAS Test Set;113956"; ;
        RefreshControls(tbKernel, "FormTitle", AppTitle, null);
      }
    }
    #endregion

    #region "BackGround"
    #region "Kernel Closing"
    /// <summary>
    /// The tray icon is hidden before Application.Exit so it doesn't linger in the notification
    /// area. KernelClose and both exit menu items come through here.
    /// </summary>
    protected void Shutdown()
    {
      ntfSystemInfo.Visible = false;
      Application.Exit();
    }
    public void KernelClose()
    {
      Shutdown();
    }
    private void mnuMainFileExit_Click(object sender, EventArgs e)
    {
      Shutdown();
    }

    private void frmMain_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Minimises to the tray, with the tooltip chosen by the same release/maker tests as
    /// SetHardwareRelease.
    /// </summary>
    private void cmdTray_Click(object sender, EventArgs e)
    {
      this.Hide();
      ntfSystemInfo.Visible = true;
      if (mytools.Is5000(TxReleaseNumber))
        ntfSystemInfo.Text = mytools.IsMadeInZALLENIX(GlobalConst.TTG7000ProductKey) ? "TTG-5000 Kernel" : "ATC-5000NG Kernel";
      else
        ntfSystemInfo.Text = mytools.IsMadeInZALLENIX(GlobalConst.TTG7000ProductKey) ? "TTG-7000 Kernel" : "RGS-2000NG Kernel";
    }
    /// <summary>
    /// The form starts hidden in the tray with a generic tooltip; a double-click on the icon
    /// (below) shows it again.
    /// </summary>
    private void frmMain_Shown(object sender, System.EventArgs e)
    {
      ntfSystemInfo.Visible = true;
      ntfSystemInfo.Text = "System Information";
      this.Hide();
    }

    private void mnuCTxtExit_Click(object sender, EventArgs e)
    {
      Shutdown();
    }

    private void ntfSystemInfo_DoubleClick(object sender, EventArgs e)
    {
      ntfSystemInfo.Visible = false;
      this.Show();
    }

    #endregion

    #region "GPIB Status Reports"
    private void HandleEventStatusByte(byte status)
    {
      // The status byte is passed straight to the GPIB service-request update.
      myGPIBComm.Updateibrsv(status);
    }

    /// <summary>
    /// Marks a command error. DataTermination is true only when the source command was
    /// FM_QueuedData, and a non-empty answer is queued for output. Bits 0x20 and 0x01 are ORed in,
    /// and the next read is treated as a query.
    /// </summary>
    public void SetStatusRegisterCmdError(string sanswer)
    {
      myGPIBComm.DataTermination = (myGPIBComm.SourceCmd == eTTGScenarioMode.FM_QueuedData);
      if (sanswer.Length > 0)
      {
        myGPIBESR.QueueNotEmpty = true;
        myGPIBComm.OutBuffer = sanswer;
      }
      myGPIBESR.EventStatusRegister |= 0x20 | 0x01;
      myGPIBComm.RGSQuery = eRGSTypeOfQuery.Query;
    }
    /// <summary>
    /// Routes a parsed command by its first space-separated token, upper-cased and looked up in the
    /// TTG7000 dictionary; "abc 12", for example, looks up "ABC". A null or empty parser result
    /// changes nothing. DSP and unknown destinations mark the command as I488 and set 0x01 for
    /// every query kind. KERNEL behaves like SetStatusRegisterCmdError without touching
    /// DataTermination. TASKS only gets the bit clear.
    /// </summary>
    public void SetStatusRegisterBySyntax(string sanswer, eRGSTypeOfQuery isquery, ArrayList lparserresult)
    {
      if (lparserresult != null && lparserresult.Count > 0)
      {
        string[] items = Encoding.ASCII.GetString((byte[])lparserresult[0]).Split(' ');
        // ~0x20 & ~0x01 is the int -34 (0xFFFFFFDE). The unchecked cast keeps its low byte 0xDE,
        // so the AND clears just bits 0x20 and 0x01.
        myGPIBESR.EventStatusRegister &= unchecked((byte)(~0x20 & ~0x01));// to clean the bits that must be asserted dynamically
        switch (myTTG7000Dictionary.TTG7000_GetValue(items[0].ToUpper()))
        {
          case (int)eTypeOfDestination.DSP:
          default:
            myGPIBComm.SourceCmd = eTTGScenarioMode.I488_Command;
            switch (isquery)
            {
              case eRGSTypeOfQuery.Cmd:
                myGPIBESR.EventStatusRegister |= 0x01;
                myGPIBComm.RGSQuery = eRGSTypeOfQuery.Query;
                break;
              case eRGSTypeOfQuery.Query:
                myGPIBESR.EventStatusRegister |= 0x01;
                myGPIBComm.RGSQuery = eRGSTypeOfQuery.Query;
                break;
              case eRGSTypeOfQuery.OPC:
                myGPIBESR.EventStatusRegister |= 0x01;
                myGPIBComm.RGSQuery = eRGSTypeOfQuery.Query;
                break;
            }
            break;
          case (int)eTypeOfDestination.KERNEL:
            if (sanswer.Length > 0)
            {
              myGPIBESR.QueueNotEmpty = true;
              myGPIBComm.OutBuffer = sanswer;
            }
            myGPIBESR.EventStatusRegister |= 0x20 | 0x01;
            myGPIBComm.RGSQuery = eRGSTypeOfQuery.Query;
            break;
          case (int)eTypeOfDestination.TASKS:
            break;
        }
      }
    }
    /// <summary>
    /// For I488 commands, any non-empty answer is queued with 0x01. The "#" and "*" branches act
    /// like the general one-character branch; only "?" and "!" also set 0x10. An empty answer marks
    /// the queue empty but still sets 0x01. Any other source writes the buffer and raises service
    /// request 0x20 without touching QueueNotEmpty.
    /// </summary>
    public void SetStatusRegisterByAnswer(string sanswer)
    {
      switch (myGPIBComm.SourceCmd)
      {
        case eTTGScenarioMode.I488_Command://para el SCPI
          {
            if (sanswer.Length > 1)
            {
              myGPIBESR.QueueNotEmpty = true;
              myGPIBComm.OutBuffer = sanswer;
              myGPIBESR.EventStatusRegister |= 0x01;
            }
            else if (sanswer.CompareTo("#") == 0)
            {
              myGPIBESR.QueueNotEmpty = true;
              myGPIBComm.OutBuffer = sanswer;
              myGPIBESR.EventStatusRegister |= 0x01;
            }
            else if (sanswer.CompareTo("*") == 0)
            {
              myGPIBESR.QueueNotEmpty = true;
              myGPIBComm.OutBuffer = sanswer;
              myGPIBESR.EventStatusRegister |= 0x01;
            }
            else if (sanswer.CompareTo("?") == 0 || sanswer.CompareTo("!") == 0)
            {
              myGPIBESR.QueueNotEmpty = true;
              myGPIBComm.OutBuffer = sanswer;
              myGPIBESR.EventStatusRegister |= 0x10 | 0x01;
            }
            else if (sanswer.Length == 1)
            {
              myGPIBESR.QueueNotEmpty = true;
              myGPIBComm.OutBuffer = sanswer;
              myGPIBESR.EventStatusRegister |= 0x01;
            }
            else
            {
              myGPIBESR.QueueNotEmpty = false;
              myGPIBESR.EventStatusRegister |= 0x01;
            }
          }
          break;
        default:
          {
            myGPIBComm.OutBuffer = sanswer;
            myGPIBComm.Updateibrsv(0x20);
          }
          break;
      }
    }

    /// <summary>
    /// Same rules as the overload above, but an answer whose message reference differs from
    /// myGPIBComm.MessageReference is dropped entirely. Changes to one overload should be mirrored
    /// in the other.
    /// </summary>
    public void SetStatusRegisterByAnswer(string sanswer, byte msgreference)
    {
      if (msgreference == myGPIBComm.MessageReference)
      {
        switch (myGPIBComm.SourceCmd)
        {
          case eTTGScenarioMode.I488_Command://para el SCPI
            {
              if (sanswer.Length > 1)
              {
                myGPIBESR.QueueNotEmpty = true;
                myGPIBComm.OutBuffer = sanswer;
                myGPIBESR.EventStatusRegister |= 0x01;
              }
              else if (sanswer.CompareTo("#") == 0)
              {
                myGPIBESR.QueueNotEmpty = true;
                myGPIBComm.OutBuffer = sanswer;
                myGPIBESR.EventStatusRegister |= 0x01;
              }
              else if (sanswer.CompareTo("*") == 0)
              {
                myGPIBESR.QueueNotEmpty = true;
                myGPIBComm.OutBuffer = sanswer;
                myGPIBESR.EventStatusRegister |= 0x01;
              }
              else if (sanswer.CompareTo("?") == 0 || sanswer.CompareTo("!") == 0)
              {
                myGPIBESR.QueueNotEmpty = true;
                myGPIBComm.OutBuffer = sanswer;
                myGPIBESR.EventStatusRegister |= 0x10 | 0x01;
              }
              else if (sanswer.Length == 1)
              {
                myGPIBESR.QueueNotEmpty = true;
                myGPIBComm.OutBuffer = sanswer;
                myGPIBESR.EventStatusRegister |= 0x01;
              }
              else
              {
                myGPIBESR.QueueNotEmpty = false;
                myGPIBESR.EventStatusRegister |= 0x01;
              }
            }
            break;
          default:
            {
              myGPIBComm.OutBuffer = sanswer;
              myGPIBComm.Updateibrsv(0x20);
            }
            break;
        }
      }
    }
    #endregion
    #region "Kernel Utilities"
    #region "Timers"

    /// <summary>
    /// Runs every 100 ms on a thread-pool thread, because no SynchronizingObject is set.
    /// DualPort[0] counts 0..0xFFFD: from 0xFFFD, adding 1 gives 0xFFFE, so it wraps to 0.
    /// Exceptions are swallowed so the timer keeps running.
    /// </summary>
    public void HandleBackGroundDualPortAddress(Object sender,System.Timers.ElapsedEventArgs e) 
    {
      try 
      {
        DualPort[0] = (DualPort[0] + 1 >= 0xFFFE ? 0 : DualPort[0] + 1);
        if (SimulationStatus == eRealSimStatus.ON)
        {
          // The post-increment compares the old value. Ticks see 0..10, and the kill fires on the
          // 11th tick, about every 1.1 s while simulation is ON, then the counter restarts at 0.
          if (DualPort[5]++ >= 10)
          {
            Simula_DoKillNonActiveIntruders();
            DualPort[5] = 0;
          }
        }
      }
      catch (Exception mye)
      {
        string strEx = mye.Message;//only for breakpoint
      }
    }
    public void HandleBackGroundOperationsTimer(Object sender, System.Timers.ElapsedEventArgs e)
    {
      try
      {
        // Runs once a minute; any exception is swallowed.
        Memory.ReduceMemory();
      }
      catch (Exception mye)
      {
        string strEx = mye.Message;//only for breakpoint
      }
    }

    /// <summary>
    /// Each timer and its Elapsed handler are created only once, so repeated calls just re-enable
    /// them and never attach duplicate handlers.
    /// </summary>
    private void CreateUtilityTimers()
    {
      if (BackGroundOperations == null)
      {
        BackGroundOperations = new System.Timers.Timer();

        // Tell the timer what to do when it elapses
        BackGroundOperations.Interval = 60000;//60000=1 minute;
        BackGroundOperations.Elapsed += new ElapsedEventHandler(HandleBackGroundOperationsTimer);
      }
      // And start it
      BackGroundOperations.Enabled = true;

      if (BackGroundDualPortAddress == null)
      {
        BackGroundDualPortAddress = new System.Timers.Timer();

        // Tell the timer what to do when it elapses
        BackGroundDualPortAddress.Interval = 100;
        BackGroundDualPortAddress.Elapsed += new ElapsedEventHandler(HandleBackGroundDualPortAddress);
      }
      // And start it
      BackGroundDualPortAddress.Enabled = true;

    }
    #endregion

    #region "Background Workers"

    #region "Connections"
    
    private void BeginBackInstrumentConnection()
    {
      // The stopwatch is restarted before the worker starts so the first refresh comes 5 s later.
      // RunWorkerAsync throws InvalidOperationException if the worker is already busy.
      InstStatus.Reset();
      InstStatus.Start();
      backInstsConnection.RunWorkerAsync();
    }

    private void backInstsConnection_DoWork(object sender, DoWorkEventArgs e)
    {
      while (!e.Cancel)
      {
        // The stopwatch is stopped during the refresh, so the next 5 s interval is counted from
        // the end of this pass. The 5 ms sleep keeps the polling loop from spinning.
        if (InstStatus.ElapsedMilliseconds >= 5000)
        {
          InstStatus.Stop();
          if (serialPortUSB.IsOpen)
            FromKernelToUI_Instruments_USB(serialPortUSB.CtsHolding);

          // Cleared first so host entries from the previous pass don't carry into this pass's
          // calls.
          myIPHostEntries.Clear();
          CreateListenerFrontBackSockets();
          FromUIToKernel_Instruments_IPHostEntries();

          InstStatus.Reset();
          InstStatus.Start();
        }
        if (((BackgroundWorker)sender).CancellationPending)
        {
          e.Cancel = true;
        }
        Thread.Sleep(5);
      }
    }

    #endregion
    #region "MelriTix Traffic Generator"

    #region "Backup List of Traffic"
    /// <summary>
    /// Acts only when the Line8 add-in flag is present and true (read into bLine7). The value is
    /// matched case-insensitively; anything other than ON or OFF is ignored. Both states reset
    /// IntruderContent to Ordinal before starting or stopping the packet queue.
    /// </summary>
    public void ABTG_VCOMConnectOnOff(string svalue)
    {
      bool bLine7 = false;
      if (myDictionary.dAddIns.TryGetValue(eAddIns.Line8_Extra_Instrument.ToString(), out bLine7))
      {
        if (bLine7)
        {
          switch (svalue.ToUpper())
          {
            case "ON":
              IntruderContent = eSimulationIntruderContent.Ordinal;
              VCOMStatus = eRealSimStatus.ON;
              BeginSimDataPacketQueue();
              break;
            case "OFF":
              IntruderContent = eSimulationIntruderContent.Ordinal;
              VCOMStatus = eRealSimStatus.OFF;
              StopSimDataPacketQueue();
              break;
          }
        }
      }
    }
    public void ABTG_RecordingToPathName(string pathname)
    {
      // Any recording already open is closed before the path changes, and it is reopened on the
      // new path only if recording is enabled.
      if ((ABTGRecordingToPathName.Length > 0) && (bw_abtgrecord != null))
      {
        bw_abtgrecord.Close();
        fs_abtgrecord.Close();
        bw_abtgrecord = null;
      }

      ABTGRecordingToPathName = pathname;
      if (ABTGRecordingTo)
      {
        //esto lo tienes que hacer cada vez que te cambie la configuracion de files...
        if (!File.Exists(ABTGRecordingToPathName))
          fs_abtgrecord = new FileStream(ABTGRecordingToPathName, FileMode.CreateNew);
        else
          fs_abtgrecord = new FileStream(ABTGRecordingToPathName, FileMode.Create);
        bw_abtgrecord = new BinaryWriter(fs_abtgrecord);
      }
    }
    /// <summary>
    /// ABTGRecordingToPathName must be set before turning recording on, since FileStream throws on
    /// an empty path. Turning it off closes the writer and stream and nulls the writer, which
    /// ABTG_RecordingTo checks.
    /// </summary>
    public void ABTG_TurnOnOffRecordingTo(bool state)
    {
      ABTGRecordingTo = state;
      if (ABTGRecordingTo)
      {
        //esto lo tienes que hacer cada vez que te cambie la configuracion de files...
        if (!File.Exists(ABTGRecordingToPathName))
          fs_abtgrecord = new FileStream(ABTGRecordingToPathName, FileMode.CreateNew);
        else
          fs_abtgrecord = new FileStream(ABTGRecordingToPathName, FileMode.Create);
        bw_abtgrecord = new BinaryWriter(fs_abtgrecord);
      }
      else
      {
        if (bw_abtgrecord != null)
        {
          bw_abtgrecord.Close();
          fs_abtgrecord.Close();
          bw_abtgrecord = null;
        }
      }
    }
    /// <summary>
    /// Each record is a little-endian Int16 length followed by the bytes; a 5-byte packet writes 05
    /// 00 and then the 5 bytes. Lengths above 32767 wrap to a negative prefix in the cast. Nothing
    /// is written while the writer is null.
    /// </summary>
    public void ABTG_RecordingTo(byte[] data)
    {
      if ((bw_abtgrecord != null) && (bw_abtgrecord.BaseStream != null))
      {
        bw_abtgrecord.Write((Int16)data.Length);
        bw_abtgrecord.Write(data);
      }
    }
    /// <summary>
    /// Builds a block from an empty filter. It is sent only when the block is non-empty and
    /// simulation mode was already enabled on the DSP.
    /// </summary>
    public void ABTG_AllInactiveIntruders()
    {
      ArrayList myFilter = new ArrayList();
      byte[] myBlock = myVCOMParser.endParmsList(myFilter);
      if ((myBlock != null) && (myBlock.Length > 0) && WasSentSimulationModeEnableToDSP)
        FromKernelToDSP_MelriTixTrafficGenerator_IntruderDefinition((byte)eAliensDestinations.SimulaDSP, myBlock);
    }
    #endregion


    #region "External API Actions"
    public void ABTG_VCOMConnectOnOffExtApi(string svalue)
    {
      // The UI gets 1 for any value containing "ON". It is notified before the add-in gate in
      // ABTG_VCOMConnectOnOff, so the UI sees the request even when the add-in is off.
      FromKernelToUI_MelriTixTrafficGenerator_VCOMConnectOnOff((byte)(svalue.ToUpper().Contains("ON") ? 1 : 0));
      ABTG_VCOMConnectOnOff(svalue);
    }
    /// <summary>
    /// Builds a message with an empty packet and fills the checksum last, after every header field
    /// is set. The message is enqueued as if it had arrived from GPIB, to be interpreted by
    /// whatever txdoInterpret wakes.
    /// </summary>
    private void ABTG_DoKillNonActiveIntruders()
    {
      TMessage myReceivedMessage = new TMessage();
      myReceivedMessage.SyncChr = 0xCC;
      myReceivedMessage.SourceChr = 0x06;
      myReceivedMessage.Length = 0x03;
      myReceivedMessage.MessageID = 0xB0;
      myReceivedMessage.MessageSubID = 0x0B;
      myReceivedMessage.Packet = new byte[0]{ };
      myReceivedMessage.Checksum = myReceivedMessage.GetChecksum();

      WaitForUnLockTxBufferAliens();
      // Slots are allocated on first use and then reused.
      if (txbufferAliens[txptrWrite] == null)
        txbufferAliens[txptrWrite] = new TAliens();
      txbufferAliens[txptrWrite].Source = eAliensSources.SourceGPIB;
      txbufferAliens[txptrWrite].Action = eAliensActions.DoReceivedMessage;
      txbufferAliens[txptrWrite].Sender = null;
      txbufferAliens[txptrWrite].Object = myReceivedMessage;
      //circular buffer
      if (txptrWrite >= 16383)
      {
        txptrWrite = 0;
        txptrCircular = true;
      }
      else
        txptrWrite++;
      txdoInterpret.Set();
      // Every producer must follow the same sequence: wait for unlock, fill the slot, advance the
      // pointer, signal, and clear LockedTxBufferAliens.
      LockedTxBufferAliens = false;
    }
    #endregion

    #endregion
    #region "Simula Traffic Generator"
    #region "Backup List of Traffic"

    public void Simula_AllInactiveIntruders()
    {
      ArrayList myFilter = new ArrayList();
      byte[] myBlock = mySimParser.endParmsList(myFilter);
      if ((myBlock != null) && (myBlock.Length > 0) && WasSentSimulationModeEnableToDSP)
        FromKernelToDSP_MelriTixTrafficGenerator_IntruderDefinition((byte)eAliensDestinations.SimulaDSP, myBlock);
    }
    #endregion


    #region "External API Actions"
    /// <summary>
    /// Same enqueue as ABTG_DoKillNonActiveIntruders with a different ID and sub-ID. It is called
    /// from the 100 ms timer thread, so it shares txbufferAliens with every other producer; changes
    /// should be mirrored between the two.
    /// </summary>
    private void Simula_DoKillNonActiveIntruders()
    {
      TMessage myReceivedMessage = new TMessage();
      myReceivedMessage.SyncChr = 0xCC;
      myReceivedMessage.SourceChr = 0x06;
      myReceivedMessage.Length = 0x03;
      myReceivedMessage.MessageID = 0xC2;
      myReceivedMessage.MessageSubID = 0x0D;
      myReceivedMessage.Packet = new byte[0]{ };
      myReceivedMessage.Checksum = myReceivedMessage.GetChecksum();

      WaitForUnLockTxBufferAliens();
      if (txbufferAliens[txptrWrite] == null)
        txbufferAliens[txptrWrite] = new TAliens();
      txbufferAliens[txptrWrite].Source = eAliensSources.SourceGPIB;
      txbufferAliens[txptrWrite].Action = eAliensActions.DoReceivedMessage;
      txbufferAliens[txptrWrite].Sender = null;
      txbufferAliens[txptrWrite].Object = myReceivedMessage;
      //circular buffer
      if (txptrWrite >= 16383)
      {
        txptrWrite = 0;
        txptrCircular = true;
      }
      else
        txptrWrite++;
      txdoInterpret.Set();
      LockedTxBufferAliens = false;
    }

    #endregion
    #endregion
    #region "Common MelriTix Traffic Generator Actions"
    public void SetMelriTixTGSocketBind(byte data)
    {
      // Any non-zero byte means true. The value is kept even with no handle, and
      // ConnectToMelriTixTG copies it onto the next handle.
      ABTGSocketBind = Convert.ToBoolean(data);
      if (TGConversationHandle != null)
        TGConversationHandle.socketbind = ABTGSocketBind;
    }
    /// <summary>
    /// A zero byte retags the handle's source before teardown. TCP disposes the whole handle; UDP
    /// calls clientTCPDisconnect and clears UDPConnected. VCOM is switched off only when something
    /// was connected.
    /// </summary>
    public void DisconnectFromMelriTixTG(byte data)
    {
      if (!Convert.ToBoolean(data))
        TGConversationHandle.alienSource = eAliensSources.SourceALIENWEB;

      if ((TGConversationHandle.sClient.Connected) || (TGConversationHandle.UDPConnected))
      {
        if (TGConversationHandle.protocolType == ProtocolType.Tcp)
        {
          TGConversationHandle.Dispose();
          Memory.ReduceMemory();
        }
        else
        {
          TGConversationHandle.clientTCPDisconnect();
          TGConversationHandle.UDPConnected = false;
        }
        ABTG_VCOMConnectOnOff("OFF");
      }
    }
    /// <summary>
    /// Holds only the newest request that arrived while a connection attempt was running; a later
    /// request overwrites an earlier one.
    /// </summary>
    private byte[] pendingMelriTixTGPacket = null;
    /// <summary>
    /// Packet layout: byte 0 is the protocol (0 = TCP, anything else UDP), bytes 1–2 and 3–4 are
    /// big-endian ports, bytes 5 and 6 are the string lengths, and both ASCII addresses follow from
    /// byte 7. For example, bytes 0x1F,0x90 give port 8080; with lengths 9 and 9, ipAddress spans
    /// bytes 7–15 and cipAddress bytes 16–24.
    /// </summary>
    public void ConnectToMelriTixTG(byte[] msgpacket)
    {
      // A request arriving while an attempt is still running stops that attempt and is started
      // once it has finished.
      if (backMelritixTGConnection.IsBusy)
      {
        pendingMelriTixTGPacket = msgpacket;
        CancelBackMelritixTGConnection = true;
        return;
      }
      // A live connection is dropped before a fresh handle replaces it.
      if (MelriTixTGConnected())
        DisconnectFromMelriTixTG(0);
      TGConversationHandle = new ClientClass(this);
      TGConversationHandle.protocolType = (msgpacket[0] == 0 ? ProtocolType.Tcp : ProtocolType.Udp);
      TGConversationHandle.portNumber = (int)(((uint)msgpacket[1] << 8) | msgpacket[2]);
      TGConversationHandle.ipAddress = Encoding.ASCII.GetString(msgpacket, 7, msgpacket[5]);
      TGConversationHandle.cportNumber = (int)(((uint)msgpacket[3] << 8) | msgpacket[4]);
      TGConversationHandle.cipAddress = Encoding.ASCII.GetString(msgpacket, 7 + msgpacket[5], msgpacket[6]);
      TGConversationHandle.blockingReceiver = false;
      TGConversationHandle.alienSource = eAliensSources.SourceALIENDTG;
      TGConversationHandle.socketbind = ABTGSocketBind;
      TGConversationHandle.UDPConnected = false;
      backMelritixTGConnection.RunWorkerAsync();
    }
    public bool MelriTixTGConnected()
    {
      // Connected means the handle and socket exist and either TCP reports connected or the UDP
      // flag is set.
      return ((TGConversationHandle != null) && (TGConversationHandle.sClient != null) && ((TGConversationHandle.sClient.Connected) || (TGConversationHandle.UDPConnected)));
    }
    /// <summary>
    /// A reader is started only after a successful connect. VCOM is switched to match the result on
    /// every attempt.
    /// </summary>
    private bool TryConnectToMelriTixTG()
    {
      bool connection = false;
      switch (TGConversationHandle.protocolType)
      {
        case ProtocolType.Tcp:
          connection = TGConversationHandle.connectToTCPServer();
          if (connection)
            TGConversationHandle.clientTCPTGRead();
          break;
        case ProtocolType.Udp:
          connection = TGConversationHandle.connectToUDPServer();
          if (connection)
            TGConversationHandle.clientUDPRead();
          break;
      }
      ABTG_VCOMConnectOnOff(connection ? "ON" : "OFF");
      return connection;
    }
    /// <summary>
    /// Connects only while not already connected. The loop ends on success, or when no optimistic
    /// retry applies, so with optimisticConnection false there is exactly one attempt. Otherwise it
    /// retries every 10 ms until CancelBackMelritixTGConnection is raised by a newer request.
    /// </summary>
    private void ExecuteContinuousRequestToMelriTixTG(BackgroundWorker worker, DoWorkEventArgs e)
    {
      bool connection = false;
      bool optimistic = false;
      while (!e.Cancel)
      {
        if (TGConversationHandle.sClient != null)
        {
          if (!MelriTixTGConnected())
            connection = TryConnectToMelriTixTG();
        }
        else
          connection = TryConnectToMelriTixTG();

        optimistic = (!MelriTixTGConnected() && TGConversationHandle.optimisticConnection);
        if ((connection) || (!optimistic))
          e.Cancel = true;
        else
          if (CancelBackMelritixTGConnection)
            e.Cancel = true;
          else
            Thread.Sleep(10);
      }
    }
    private void backMelritixTGConnection_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;
      ExecuteContinuousRequestToMelriTixTG(worker, e);
    }
    private void backMelritixTGConnection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // BackgroundWorker raises this on the context of the thread that started it. The cancel flag
      // is cleared before replaying the pending packet so the replayed attempt is not cancelled at
      // once. The packet is taken and nulled before ConnectToMelriTixTG so it can't be replayed
      // twice.
      CancelBackMelritixTGConnection = false;
      FromKernelToUI_Instruments_ABTGConnStatus(MelriTixTGConnected() ? (byte)1 : (byte)0);   
      if (pendingMelriTixTGPacket != null)
      {
        byte[] packet = pendingMelriTixTGPacket;
        pendingMelriTixTGPacket = null;
        ConnectToMelriTixTG(packet);
      }
    }
    #endregion
    #region "DSP State"
    private void RefreshToolBarDSPState(string dspstate, string dsptransition, string dspattempts)
    {
      // Calls from other threads are marshalled through Invoke, which blocks the caller until the
      // toolbar labels are updated on the UI thread.
      if (dgdGPIBActivity.InvokeRequired)
      {
        var d = new RefreshToolBarDSPStateCallback(RefreshToolBarDSPState);
        this.Invoke(d, new object[] { dspstate, dsptransition, dspattempts });
      }
      else
      {
        tbDSPNetInterfaceState.Text = dspstate;
        tbDSPTransition.Text = dsptransition;
        tbDSPAttempts.Text = dspattempts;
      }
    }
    #endregion
    #endregion
    #endregion
    #endregion

    #endregion

		#endregion

		#endregion
    }
}
