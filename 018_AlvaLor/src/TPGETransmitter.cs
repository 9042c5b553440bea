/*
 * Defines a Windows Forms user control that publishes its interactions as public events, one per
 * delegate type, so a hosting form can subscribe and react to them. The control itself only stores
 * state: two properties backed by private fields, public flags that callers read and write
 * directly, and private settings fields. No code here raises the events or reads the fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DorbeVan;

using NationalInstruments.UI;
using TPGEUtilities;

namespace AlvaLor
{
	public partial class TPGETransmitter : System.Windows.Forms.UserControl
	{


		/// <summary>
		/// Child controls exist only after InitializeComponent returns, so any setup that touches
		/// them has to come after this call.
		/// </summary>
		public TPGETransmitter()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();

		}





		private bool _availableStart;
		/// <summary>
		/// Virtual so a derived control can override it. The base version stores and returns the
		/// flag as given, with no checks and no change event.
		/// </summary>
		public virtual bool AvailableStart
		{
			get
			{
				return _availableStart;
			}
			set
			{
				_availableStart = value;
			}
		}
		/// <summary>
		/// Public fields like this one and PopulatingGrid can be set by any caller without raising
		/// anything, so code that depends on them must read the current value each time.
		/// </summary>
		public bool changingRow;

		private bool fromSDX;

		private bool ready25, readyverylow;

		private short minpwr;
		private short maxpwr;
		private uint ownaddress;
		private byte releasenumber;

		public bool PopulatingGrid;



		public eActionEvent actionEvent;

		private DorbeVan.TPGEContainer myContainer;

		private TPGEUtilities.eTxType myTxType;


		bool wasffsadded;


		#region SetParameter

		/// <summary>
		/// Each event stays null until a handler subscribes, so code raising it must check for null
		/// or it throws NullReferenceException.
		/// </summary>
		public event cboIMode_OnSelectedIndexChanged EventModeOnSelectedIndexChanged;



		public event cboMasks_OnSelectedIndexChanged EventMasksOnSelectedIndexChanged;




		public event numAAOrig_OnAfterChangeValue EventAAOrigOnAfterChangeValue;





		public event numAAInt_OnAfterChangeValue EventAAIntOnAfterChangeValue;



		public event numIWS1_OnAfterChangeValue EventWS1OnAfterChangeValue;




		public event numIWS2_OnAfterChangeValue EventWS2OnAfterChangeValue;



		public event numTime_OnAfterChangeValue EventTimeOnAfterChangeValue;




		public event cboRFSwitch_OnSelectedIndexChanged EventRFSwitchOnSelectedIndexChanged;



		public event numIPhase_OnAfterChangeValue EventPhaseOnAfterChangeValue;




		public event numPwrLvl_OnAfterChangeValue EventPwrLvlOnAfterChangeValue;

		#endregion
		#region  dgTransmitter

		public event dgdTransmitter_OnCellDoubleClick EventTransmitterTableOnCellDoubleClick;




		public event dgdTransmitter_OnCellClick EventTransmitterTableOnCellClick;
		#endregion

		#region Buttons and Checkboxes

		public event cmdRemove_OnTextChanged EventRemoveMessageOnTextChanged;





		public event chkBadParity_OnCheckedChanged EventBadParityOnCheckedChanged;



		public event cmdLoad_OnTextChanged EventLoadOnTextChanged;


		public event cmdSave_OnTextChanged EventSaveOnTextChanged;



		#endregion
		#region Transmitter Settings

		public event dgdTransmitter_OnRowEnter EventTransmitterTableOnRowEnter;









		#endregion
		#region Transmitter Parameters

		public event cboSOSTxID_OnSelectedIndexChanged EventTxIDOnSelectedIndexChanged;


		public event numSQuantity_OnAfterChangeValue EventQuantityOnAfterChangeValue;




		#region "Pulse Modulation Parameters"
		public event chkAC_OnCheckedChanged EventACOnCheckedChanged;


		public event chkTxMode_OnCheckedChanged EventTxModeOnCheckedChanged;

		public event chkTxBNoLimit_OnCheckedChanged EventNoLimitOnCheckedChanged;


		public event numSending_OnAfterChangeValue EventSendingOnAfterChangeValue;



		public event numMissing_OnAfterChangeValue EventMissingOnAfterChangeValue;




		public event chkTxStartStop_OnCheckedChanged EventStartStopOnCheckedChanged;

		public event numTxFramePeriod_OnAfterChangeValue EventFramePeriodOnAfterChangeValue;



		public event dgdTransmitter_OnKeyDown EventDataGridViewOnKeyDown;





        #endregion



        #region "Non CBR Parameters"

        public event numTxBNTx_OnAfterChangeValue EventNTxOnAfterChangeValue;






		#endregion

		#endregion

		public bool OnParentPage;


		private bool _used;
		/// <summary>
		/// Plain flag storage like AvailableStart, but not virtual, so derived controls cannot
		/// change how it is read or set.
		/// </summary>
		public bool Used
		{
			get
			{
				return _used;
			}
			set
			{
				_used = value;
			}
		}

		private System.ComponentModel.IContainer components;
	}
}
