using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DorbeVan;
using TPGEFruitPower;
using TPGEUtilities;
using TalsaVex;
using AlvaLor;

namespace AlvaLor
{
	public partial class TPGESMLat : UserControl
	{
		#region consts
		// Convert Milliseconds to Microseconds
		public double MillisecondsToMicroseconds = 1000.0; 

		// SMLat message requires 16*2 us to transmit. Minimum time between SMLat messages are 120us
		public double MinimumInc = 120.0;

		//S-ModeM message requires 26.7us * (2+112+56) + 40.6us (15.3 for Preamble+ 25.3 High Tag) = 13,177us
		//	Double this for total of 26 + 120us
		//	But we are only emitting a Long or Short Sync 130us prior to the Tag Pulse)
		//	so, use a delta change of FramePeriod (was 140) to MsgRate
		public double FrameMessagePeriod = 130.0;
		#endregion

		#region Vars
		//Variables. The MLatList is used to store the pulses prior to transmission
		public List<MLatMessage> MLatList = new List<MLatMessage>();

		//The MLatMap is used for random transmission of Pulses. MLatMap[0..4] maintains the index into the MlatList indicating
		//the next Position in the MLatList of that Pulse type to be sent
		//	0=Doublet All Call
		//	1=Doublet All Call
		//	2=Mode A
		//	3=Mode C
		//	4=Mode S
		public ushort[] MLatMap = new ushort[5];

		//Class from TPGE tools library to provide needed functionality. The Toolset is added to the Container
		TPGEUtility myTools = new TPGEUtility();
		#endregion

		#region Events
		public event numSMLatHit_OnAfterChangeValue EventSMLatHitOnAfterChangeValue
		{
			add { HitChanged += value; }
			remove { HitChanged -= value; }
		}

		public event numSMLatFramePeriod_OnAfterChangeValue EventSMLatFramePeriodOnAfterChangeValue
		{
			add { FramePeriodChanged += value; }
			remove { FramePeriodChanged -= value; }
		}

		public event numSMLatNTx_OnAfterChangeValue EventSMLatNTxOnAfterChangeValue
		{
			add { nq += value; }
			remove { nq -= value; }
		}

		public event swhContInterrupt_OnStateChanged EventContInterruptOnStateChanged
		{
			add { nr += value; }
			remove { nr -= value; }
		}

		public event numSMLatMiss_OnAfterChangeValue EventSMLatMissOnAfterChangeValue
		{
			add { MissChanged += value; }
			remove { MissChanged -= value; }
		}

		public event numSMLatDoubletsAA_OnAfterChangeValue EventSMLatNDoubletsAAOnAfterChangeValue
		{
			add { DoubletsAAChanged += value; }
			remove { DoubletsAAChanged -= value; }
		}

		public event numSMLatDoubletsAC_OnAfterChangeValue EventSMLatNDoubletsACOnAfterChangeValue
		{
			add { DoubletsACChanged += value; }
			remove { DoubletsACChanged -= value; }
		}

		public event numSMLatModeA_OnAfterChangeValue EventSMLatNModeAOnAfterChangeValue
		{
			add { ModeAChanged += value; }
			remove { ModeAChanged -= value; }
		}

		public event numSMLatModeC_OnAfterChangeValue EventSMLatNModeCOnAfterChangeValue
		{
			add { ModeCChanged += value; }
			remove { ModeCChanged -= value; }
		}

		public event numSMLatModeS_OnAfterChangeValue EventSMLatNModeSOnAfterChangeValue
		{
			add { ModeSChanged += value; }
			remove { ModeSChanged -= value; }
		}

		public event numSMLatDoubletsAASp_OnAfterChangeValue EventSMLatDoubletsAASpacingOnAfterChangeValue
		{
			add { DoubletsAASpacingChanged += value; }
			remove { DoubletsAASpacingChanged -= value; }
		}

		public event numSMLatDoubletsACSp_OnAfterChangeValue EventSMLatDoubletsACSpacingOnAfterChangeValue
		{
			add { DoubletsACSpacingChanged += value; }
			remove { DoubletsACSpacingChanged -= value; }
		}

		public event numSMLatMsgsSpacing_OnAfterChangeValue EventSMLatMsgsSpacingOnAfterChangeValue
		{
			add { MsgsSpacingChanged += value; }
			remove { MsgsSpacingChanged -= value; }
		}

		public event chkSMLatAutoMix_OnCheckedChanged EventSMLatAutoMixOnCheckedChanged
		{
			add { AutoMixChanged += value; }
			remove { AutoMixChanged -= value; }
		}

		public event chkSMLatStartStop_OnCheckedChanged EventSMLatStartStopOnCheckedChanged
		{
			add { StartStopChanged += value; }
			remove { StartStopChanged -= value; }
		}

		public event chkSMLatReplyIntFruits_OnCheckedChanged EventSMLatReplyIntFruitsOnCheckedChanged
		{
			add { ReplyIntFruitsChanged += value; }
			remove { ReplyIntFruitsChanged -= value; }
		}

		public event chkSMLatNoLimit_OnCheckedChanged EventSMLatNoLimitOnCheckedChanged
		{
			add { NoLimitChanged += value; }
			remove { NoLimitChanged -= value; }
		}

		public event cmdSMLatLoad_OnTextChanged EventSMLatLoadOnTextChanged
		{
			add { LoadRequested += value; }
			remove { LoadRequested -= value; }
		}

		public event cmdSMLatSave_OnTextChanged EventSMLatSaveOnTextChanged
		{
			add { SaveRequested += value; }
			remove { SaveRequested -= value; }
		}

		public event cmdSMLatReset_OnTextChanged EventSMLatResetOnTextChanged
		{
			add { ResetRequested += value; }
			remove { ResetRequested -= value; }
		}

		// Handlers the events hold, under the names the controls' handlers raise them by
		private numSMLatHit_OnAfterChangeValue HitChanged;
		private numSMLatFramePeriod_OnAfterChangeValue FramePeriodChanged;
		private numSMLatNTx_OnAfterChangeValue nq;
		private swhContInterrupt_OnStateChanged nr;
		private numSMLatMiss_OnAfterChangeValue MissChanged;
		private numSMLatDoubletsAA_OnAfterChangeValue DoubletsAAChanged;
		private numSMLatDoubletsAC_OnAfterChangeValue DoubletsACChanged;
		private numSMLatModeA_OnAfterChangeValue ModeAChanged;
		private numSMLatModeC_OnAfterChangeValue ModeCChanged;
		private numSMLatModeS_OnAfterChangeValue ModeSChanged;
		private numSMLatDoubletsAASp_OnAfterChangeValue DoubletsAASpacingChanged;
		private numSMLatDoubletsACSp_OnAfterChangeValue DoubletsACSpacingChanged;
		private numSMLatMsgsSpacing_OnAfterChangeValue MsgsSpacingChanged;
		private chkSMLatAutoMix_OnCheckedChanged AutoMixChanged;
		private chkSMLatStartStop_OnCheckedChanged StartStopChanged;
		private chkSMLatReplyIntFruits_OnCheckedChanged ReplyIntFruitsChanged;
		private chkSMLatNoLimit_OnCheckedChanged NoLimitChanged;
		private cmdSMLatLoad_OnTextChanged LoadRequested;
		private cmdSMLatSave_OnTextChanged SaveRequested;
		private cmdSMLatReset_OnTextChanged ResetRequested;

		private TPGEContainer myContainer;
		private bool _availableStart;
		// Set while a scenario controls the screen: hit, miss and transmit count stay hidden
		private bool ignoredctrls;
		public eActionEvent actionEvent;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Init
		//Constructor; save parent container (TPGEFRF for containing this control) and initialize Component
		public TPGESMLat(TPGEContainer mc)
		{
			InitializeComponent();

			//set the local Param Container
			myContainer = mc;
		}
		#endregion

		#region Properties
		//Must call Start to enable this Control (Sets availableStart true when OK. Reset in case Stop called
		public bool AvailableStart
		{
			get
			{ return _availableStart; }
			set
			{ _availableStart = value; }
		}

		//Returns true when at least one message count is above zero
		private bool AnyForTransmit()
		{
			return (numDoubletsAA.Value > 0.0) || (numDoubletsAC.Value > 0.0) || (numModeA.Value > 0.0) || (numModeC.Value > 0.0) || (numModeS.Value > 0.0);
		}
		#endregion


		#region Enable
		//Called from Main to EnableControls when Locked, Not Started or Stopped
		//	For SMLat the messaging list MLatMessages are also cleared
		public void EnableControls()
		{
			//Need to double check if Stopped
			bool okStart = (_availableStart == true) && (AnyForTransmit() == true);

			//Clear list if some Unchecked
			if (okStart == false)
			{
				// Queued messages are dropped whenever starting is not allowed or every count is
				// zero. The next-position indexes are reset together with the list so that none
				// points past the now empty list.
				MLatList.Clear();
				MLatMap[0] = 0;
				MLatMap[1] = 0;
				MLatMap[2] = 0;
				MLatMap[3] = 0;
				MLatMap[4] = 0;
			}

			//this sets Enable State
			dataSetSMLat.Tables[2].Rows[0][2] = okStart;
			dataSetSMLat.Tables[2].Rows[0][0] = okStart;
			dataSetSMLat.Tables[2].Rows[0][3] = okStart;
		}

		//Delayed Initialization from Scenario or Control Panel
		public void InitializeMLat(bool fromscenario, string fpath)
		{
			//Can't change from Scenario Controlled
			ignoredctrls = fromscenario;
			chkNoLimit.Visible = !(fromscenario);

			//5221 Do not go to ctrlPanel when in System View
			swhContInterrupt.Visible = !(fromscenario);
			if (swhContInterrupt.Visible == false)
			{
				// Hit and miss are only hidden here. Leaving scenario control does not make them
				// visible again.
				lblMiss.Visible = swhContInterrupt.Visible;
				numMiss.Visible = swhContInterrupt.Visible;
				lblHit.Visible = swhContInterrupt.Visible;
				numHit.Visible = swhContInterrupt.Visible;
			}
			// These labels follow the switch both ways.
			lblInterrupt.Visible = swhContInterrupt.Visible;
			lblContinuous.Visible = swhContInterrupt.Visible;
			if (chkNoLimit.Visible == false)
			{
				// The transmit count is likewise only hidden, never shown again here.
				lblNumTx.Visible = chkNoLimit.Visible;
				numNTx.Visible = chkNoLimit.Visible;
			}

			//3937
			txtMLatFileName.Text = fpath;
			dataSetSMLat.Tables[3].Rows[0][2] = !(fromscenario);
			dataSetSMLat.Tables[3].Rows[0][1] = !(fromscenario);
			dataSetSMLat.Tables[3].Rows[0][3] = !(fromscenario);
			//Data Out should not be active
			dataSetSMLat.Tables[3].Rows[0][10] = !(fromscenario);
			//see clsTPGEGTS
			dataSetSMLat.Tables[3].Rows[0][11] = !(fromscenario);
		}

		//This is called after Stop or Disable (including Generators and Ports)
		public void InitializeControls()
		{
			// Only the start flag is refreshed here. The queued list and the other two flags set
			// by EnableControls are left as they are.
			dataSetSMLat.Tables[2].Rows[0][2] = ((_availableStart == true) && (AnyForTransmit() == true));
		}

		//Rebuild the Reference Group based on ParentIndent & Child Index
		private void ReEnumReferenceGroup()
		{
			ushort[] counts = new ushort[5] {0, 0, 0, 0, 0};

			// Each message type counts on its own from 1. The ushort counters wrap to 0 after
			// 65535 entries of one type.
			for (int i = 0; i < MLatList.Count; i++)
			{
				//start with Group 0 All Call (Doublet)
				switch (MLatList[i].ParentIdent)
				{
					case (int)eTLAType.eSMLatDblAC:
						switch (MLatList[i].ChildIndex)
						{
							case 0:
								// Doublet pairs share one group number: child 0 starts a new group
								// and child 1 reuses it, so DblAC child 0, child 1, child 0, child
								// 1 get groups 1, 1, 2, 2. A child 1 that comes before any child 0
								// gets 0, and other child indexes keep their old value.
								MLatList[i].ReferenceGroup = ++counts[0];
								break;
							case 1:
								MLatList[i].ReferenceGroup = counts[0];
								break;
							default:
								break;
						}
						break;
					case (int)eTLAType.eSMLatDblAA:
						switch (MLatList[i].ChildIndex)
						{
							case 0:
								MLatList[i].ReferenceGroup = ++counts[1];
								break;
							case 1:
								MLatList[i].ReferenceGroup = counts[1];
								break;
							default:
								break;
						}
						break;
					case (int)eTLAType.eSMLatModeA:
						// Single-message types get a new group number for every entry.
						MLatList[i].ReferenceGroup = ++counts[2];
						break;
					case (int)eTLAType.eSMLatModeC:
						MLatList[i].ReferenceGroup = ++counts[3];
						break;
					case (int)eTLAType.eSMLatModeS:
						MLatList[i].ReferenceGroup = ++counts[4];
						break;

					default:
						break;
				}
			}
		}
		#endregion

		#region Menu File Utility
		//This updates from the file
		private void UpdateMLatOneATCRBSPulseInfo(string line)
		{
			Type tabletype = typeof(eSMLatATCRBSPulseTableCols);

			//Check Specific
			string[] chunks = line.Split(new char[] { ',' });

			// Only the first low-power generator's pulse tables are loaded from the file.
			DataRow[] drWidth = GetATCRBSPulseDeltaWidth(myTools.LowPowerGenerators[0]);
			DataRow[] drPosition = GetATCRBSPulseDeltaPosition(myTools.LowPowerGenerators[0]);
			DataRow[] drAmplitude = GetATCRBSPulseDeltaAmplitude(myTools.LowPowerGenerators[0]);
			DataRow[] drEnable = GetATCRBSPulseEnable(myTools.LowPowerGenerators[0]);

			//Pulse columns 1..16 of the ATCRBS pulse tables
			for (int col = 1; col <= 16; col++)
			{
				// Case-insensitive substring match, so one line can update every column whose name
				// it contains. Each value 1..16 must be named in the enum, or the null name
				// throws.
				if (chunks[0].ToUpper().Contains(Enum.GetName(tabletype, col).ToUpper()))
				{
					UpdateMLatPulseColumn(chunks, col, drWidth, drPosition, drAmplitude, drEnable);
				}
			}
		}

		//Update the Mode-S Pulses from the Test Config File
		private void UpdateMLatOneModeSPulseInfo(string line)
		{
			Type tabletype = typeof(eSMLatModeSPulseTableCols);

			//Check Specific
			string[] chunks = line.Split(new char[] { ',' });

			DataRow[] drWidth = GetModeSPulseDeltaWidth(myTools.LowPowerGenerators[0]);
			DataRow[] drPosition = GetModeSPulseDeltaPosition(myTools.LowPowerGenerators[0]);
			DataRow[] drAmplitude = GetModeSPulseDeltaAmplitude(myTools.LowPowerGenerators[0]);
			DataRow[] drEnable = GetModeSPulseEnable(myTools.LowPowerGenerators[0]);

			//Pulse columns 1..4 of the Mode-S pulse tables
			for (int col = 1; col <= 4; col++)
			{
				// Same matching rule as the ATCRBS pulses, over columns 1..4.
				if (chunks[0].ToUpper().Contains(Enum.GetName(tabletype, col).ToUpper()))
				{
					UpdateMLatPulseColumn(chunks, col, drWidth, drPosition, drAmplitude, drEnable);
				}
			}
		}

		//Writes Delta Width, Delta Position, Delta Amplitude and Enable of one pulse column from the file chunks
		private void UpdateMLatPulseColumn(string[] chunks, int col, DataRow[] drWidth, DataRow[] drPosition, DataRow[] drAmplitude, DataRow[] drEnable)
		{
			short val = 0;
			bool b = true;

			// Only the first row of each result is written, and an empty array throws here before
			// the null check. Chunks 1 to 4 must all be present, or the line throws.
			if ((drWidth[0] != null) && (drWidth[0].ItemArray.Length > 0))
			{
				drWidth[0].BeginEdit();
				// A value that does not parse as a short is stored as 0 and does not skip the
				// column.
				drWidth[0][col] = short.TryParse(chunks[1], out val) == true ? val : (short)0;
				drWidth[0].EndEdit();
			}
			if ((drPosition[0] != null) && (drPosition[0].ItemArray.Length > 0))
			{
				drPosition[0].BeginEdit();
				drPosition[0][col] = short.TryParse(chunks[2], out val) == true ? val : (short)0;
				drPosition[0].EndEdit();
			}
			if ((drAmplitude[0] != null) && (drAmplitude[0].ItemArray.Length > 0))
			{
				drAmplitude[0].BeginEdit();
				drAmplitude[0][col] = short.TryParse(chunks[3], out val) == true ? val : (short)0;
				drAmplitude[0].EndEdit();
			}
			if ((drEnable[0] != null) && (drEnable[0].ItemArray.Length > 0))
			{
				drEnable[0].BeginEdit();
				// A missing or unparseable enable value leaves the pulse enabled. Only true or
				// false in any case parse, not 1 or 0.
				drEnable[0][col] = bool.TryParse(chunks[4], out b) == true ? b : true;
				drEnable[0].EndEdit();
			}
		}
		#endregion
	}
}
