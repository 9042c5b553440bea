using System;
using System.ComponentModel;

namespace TPGEAliens {
	public enum eDualPortAddress {
      DSPCounter,
      DSPCommand
   }

	public enum eMeanings {
		READADDRESS,
		SCOPESET,
		RXPATHSET,
		WRITEDATA,
		ANTISPOOFTURNONOFF,
		ANTENNADECODEREPLYTURNONOFF,
		RANGEOFFSET,
		DSPBUSY,
		TXRFRCVDRDCOUNT,
		TXRFRCVDRESETMASK,
		RCVDTYPE,
		RESPONSEFILERESET,
		TXRFRCVDRDBUFFERCOUNT,
		PHASEBIASTURNONOFF,
		INTTURNON
	}

	public enum eTTG7000Meanings {
		SUPP,
		FREQ,
		MOD,
		PATH,
		POWER,
		PHASE,
		EXTMOD,
		SLEW,
		DSP,
		SQL,
		RF,
		// The kernel's names for the meanings above
		MODE = MOD,
		ATT = POWER,
		TTG_CALIBRATION_SELFSUPPRESSIONCAL = SUPP,
		TTG_CALIBRATION_TXFREQUENCYCAL = FREQ,
		TTG_CALIBRATION_TXCWPULSECAL = MOD,
		TTG_CALIBRATION_TXPATHCAL = PATH,
		TTG_CALIBRATION_TXPOWERCAL = POWER,
		TTG_CALIBRATION_TXPHASECAL = PHASE,
		TTG_CALIBRATION_TXEXTERNALCAL = EXTMOD,
		TTG_CALIBRATION_TXRISEFALLCAL = SLEW,
		TTG_CALIBRATION_DSPCALIBRATION = DSP,
		TTG_CALIBRATION_SQLCALIBRATION = SQL
	}

	public class TAliens {
		/// <summary>Slots in the kernel's ring buffers of aliens.</summary>
		public const int maxBuffer = 16384;
		private eAliensSources _Source;
		private eAliensActions _Action;
		/// <summary>
		/// Both are untyped, so readers must cast and check the payload themselves.
		/// </summary>
		private object _Sender, _Object;
		
		/// <summary>
		/// A new container starts as Unknown/Unknown with no sender or payload, so a receiver can
		/// tell an unset source or action from a real one.
		/// </summary>
		public TAliens() {
			_Source = eAliensSources.Unknown;
			_Action = eAliensActions.Unknown;
			_Sender = null;
			_Object = null;
		}

		[Description("Gets or Sets the Object's Source")] public eAliensSources Source {
			get { return _Source; } set { _Source = value; }
		}

		[Description("Gets or Sets the Object's Action")] public eAliensActions Action {
			get { return _Action; } set { _Action = value; }
		}

		[Description("Gets or Sets the Object's Sender")] public object Sender {
			get { return _Sender; } set { _Sender = value; }
		}

		[Description("Gets or Sets the Object")] public object Object {
			get { return _Object; }	set { _Object = value; }
		}
	}

   /// <summary>
   /// Public Enumerations - Aliens Source
   /// </summary>
   public enum eAliensSources {
      /// <summary>
      /// Unknown is declared last, so a default(eAliensSources) value is GPIBRS232; inserting
      /// members shifts the numeric values of those after them.
      /// </summary>
      GPIBRS232,
      USBRS232,
      DSP,
      Touchscreen,
      ExternalAPI,
      GPIB,
      Kernel,
      MelritixTG,
      /// <summary>
      /// The kernel's own links: IR is the touch front end, CLIENT the DSP board, ExternalAPI the
      /// front/back hosts' text commands; the others tag the remaining sockets and ports.
      /// </summary>
      IR,
      CLIENT,
      UDP,
      USB,
      AIRBUSTG,
      VCOMBroadcast,
      HostSimulation,
      UI,
      SourceGPIB,
      vHostPort,
      vUSBPort,
      RSBN,
      asABTGClient,
      SourceALIENDSP,
      SourceALIENWEB,
      SourceALIENDTG,
      Unknown
   }

   /// <summary>
   /// Public Enumerations - Aliens Actions
   /// </summary>
   public enum eAliensActions {
      /// <summary>
      /// Unknown is declared last, so a default(eAliensActions) value is TranslateSend, not
      /// Unknown; only the constructor sets Unknown.
      /// </summary>
      TranslateSend,
      TranslateIgnore,
      Send,
      Commands,
      TPGE,
      PARSE,
      Write,
      Requests,
      Response,
      Receive,
      DoReceivedMessage,
      DECODE_DATA,
      aaNone,
      Unknown
   }
}
