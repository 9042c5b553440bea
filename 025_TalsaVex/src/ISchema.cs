/*
 * Holds the settings of one pulse-pattern table row and serialises them into a fixed-layout byte
 * array, one call per pass. The first GetPulseBitmap overload allocates a fresh array, and the
 * second fills an array the caller supplies. Both stamp byte 0 from SetTopBotByte and byte 1 with
 * a mode value, convert times and widths through GetStuffLength, derive per-pulse power codes
 * through GetCorrectPower, and write each multi-byte field in reversed BitConverter byte order.
 * Each call stores its minpwr/maxpwr arguments in _minpwr/_maxpwr before any power code is
 * computed, because GetCorrectPower reads the bounds from those fields. Within a pass, the power
 * of an earlier pulse is handed on by ref and becomes the reference for a later pulse's direction
 * bit, so pulse order matters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using TPGEUtilities;
using DorbeVan;

namespace TalsaVex
{
    /// <summary>
    /// The properties read and write their fields with no checks, so any value is accepted here. A
    /// bad value only surfaces when GetPulseBitmap converts it, for example a zero PRF dividing in
    /// GetPeriod or a null frame string in mode 6.
    /// </summary>
    public class ISchema
    {
        /// <summary>
        /// Length of the array the first GetPulseBitmap overload allocates. The ratio is always
        /// written at offsets 60–61, so a size below 62 makes a BlockCopy throw ArgumentException.
        /// With the default 64, bytes 62–63 are never written and stay 0.
        /// </summary>
        private int _bitmapsize = 64;
        private short _rowindex;
        private bool _ready25;
        private byte _releasenumber;
        private byte _mode;
        private short _prf;
        private double _power;
        private double _frequency;
        private double _topcableloss;
        private double _bottomcableloss;
        private double _psp1;
        private double _psp2;
        private double _psp3;
        private double _psp4;
        private double _psp5;
        private double _pwp1;
        private double _pwp2;
        private double _pwp3;
        private double _pwp4;
        private bool _suppression;
        private bool _sls;
        private short _slspwrdev;
        private double _tbpwrdev;
        private double _tbtime;
        private string _plp1level;
        private string _plp2level;
        private string _plp3level;
        private string _plp4level;
        private double _plp1pwrdev;
        private double _plp2pwrdev;
        private double _plp3pwrdev;
        private double _plp4pwrdev;
        private string _msframe;
        private bool _sync;
        private double _pwidth;
        private double _delayinterference;
        private bool _doubleint;
        private byte _memberof;
        private bool _alternate;
        private bool _enable;
        private bool _interlace;
        private short _iratio;
        private int _pmode;
        private double _maxpwrdev;
        /// <summary>
        /// No constructor sets these two fields. Each GetPulseBitmap call copies its minpwr/maxpwr
        /// arguments here first, and GetCorrectPower passes them as the bounds to
        /// mytools.GetCorrectPower, so a power code computed before that copy would use 0 and 0.
        /// </summary>
        private double _minpwr;
        private double _maxpwr;
        private bool _prfsync;
        /// <summary>
        /// Read only in GetCorrectPower, as the source of the attenuation-code table when _ready25
        /// is true. The one-argument constructor sets it and leaves every other setting at its
        /// default.
        /// </summary>
        private TPGEContainer myContainer;
        /// <summary>
        /// Shared helper used for every unit conversion in this class (GetStuffLength, GetSDXPower,
        /// GetFrequencyGroup, GetAntennaPwrSwitch) and for the byte helpers SwapFourBytes, GetBytes
        /// and GetBinFormat.
        /// </summary>
        private TPGEUtility mytools = new TPGEUtility();

        /// <summary>
        /// Leaves every setting at its type default: numbers 0, flags false, strings null. Building
        /// a bitmap in that state reaches mode 0, which divides by the zero PRF in GetPeriod and
        /// throws DivideByZeroException.
        /// </summary>
        public ISchema(TPGEContainer mc)
        {
            myContainer = mc;
        }

        /// <summary>
        /// Copies each argument into its matching field one-for-one. _minpwr and _maxpwr are not
        /// parameters and stay 0 until GetPulseBitmap sets them, and _bitmapsize keeps its initial
        /// 64.
        /// </summary>
        public ISchema(TPGEContainer mc, short rowindex, bool ready25, byte releasenumber, byte mode, short prf, double power, double frequency, double topcabloss,
            double bottomcabloss, double psp1, double psp2, double psp3, double psp4, double psp5, double pwp1, double pwp2, double pwp3, double pwp4, bool suppression, bool sls, short slspwrdev,
            double tbpwrdev, double tbtime, string p1level, string p2level, string p3level, string p4level, double p1pwrdev, double p2pwrdev, double p3pwrdev, double p4pwrdev, string msframe, bool sync,
            double pwidth, double delayinterference, bool doubleint, byte memberof, bool alternate, bool enable, bool interlace, short iratio, int pmode, double maxpwrdev, bool prfsync)
        {
            myContainer = mc;
            _rowindex = rowindex;
            _ready25 = ready25;
            _releasenumber = releasenumber;
            _mode = mode;
            _prf = prf;
            _power = power;
            _frequency = frequency;
            _topcableloss = topcabloss;
            _bottomcableloss = bottomcabloss;
            _psp1 = psp1;
            _psp2 = psp2;
            _psp3 = psp3;
            _psp4 = psp4;
            _psp5 = psp5;
            _pwp1 = pwp1;
            _pwp2 = pwp2;
            _pwp3 = pwp3;
            _pwp4 = pwp4;
            _suppression = suppression;
            _sls = sls;
            _slspwrdev = slspwrdev;
            _tbpwrdev = tbpwrdev;
            _tbtime = tbtime;
            _plp1level = p1level;
            _plp2level = p2level;
            _plp3level = p3level;
            _plp4level = p4level;
            _plp1pwrdev = p1pwrdev;
            _plp2pwrdev = p2pwrdev;
            _plp3pwrdev = p3pwrdev;
            _plp4pwrdev = p4pwrdev;
            _msframe = msframe;
            _sync = sync;
            _pwidth = pwidth;
            _delayinterference = delayinterference;
            _doubleint = doubleint;
            _memberof = memberof;
            _alternate = alternate;
            _enable = enable;
            _interlace = interlace;
            _iratio = iratio;
            _pmode = pmode;
            _maxpwrdev = maxpwrdev;
            _prfsync = prfsync;
        }

        /// <summary>
        /// Read only by SetTopBotByte, where under double interrogation the sync bit is written
        /// only for row 0.
        /// </summary>
        [Description("Gets or Sets the Table Index")]
        public short RowIndex
        {
            set { _rowindex = value; }
            get { return _rowindex; }
        }

        /// <summary>
        /// Switches GetCorrectPower between the table lookup (true) and the arithmetic code
        /// (false). When false, cable losses are also rounded to whole numbers before GetSDXPower
        /// sees them.
        /// </summary>
        [Description("Gets or Sets the Ready for 0.25")]
        public bool Ready25
        {
            set { _ready25 = value; }
            get { return _ready25; }
        }

        /// <summary>
        /// Passed only to GetAntennaPwrSwitch, which is called only when neither MemberOf rule
        /// fixes the switch index.
        /// </summary>
        [Description("Gets or Sets the hardware Release Number")]
        public byte ReleaseNumber
        {
            set { _releasenumber = value; }
            get { return _releasenumber; }
        }

        /// <summary>
        /// Selects the layout in the first overload. Values 0–10 and 12 have cases, and 12 is
        /// written to byte 1 as 7. Any other value leaves only bytes 0, 1 and 60–61 filled. The
        /// second overload writes fields only for 0 and 1.
        /// </summary>
        [Description("Gets or Sets the Mode")]
        public byte Mode
        {
            set { _mode = value; }
            get { return _mode; }
        }

        /// <summary>
        /// GetPeriod turns this into 40,000,000 / PRF with integer division. For example, 1000
        /// gives 40000 and 3 gives 13333333. Zero throws in every mode that writes the period.
        /// </summary>
        [Description("Gets or Sets the PRF")]
        public short PRF
        {
            set { _prf = value; }
            get { return _prf; }
        }

        [Description("Gets or Sets the Power Level")]
        public double Power
        {
            set { _power = value; }
            get { return _power; }
        }

        /// <summary>
        /// Truncated to int before GetFrequencyGroup, so 1030.9 is grouped as 1030.
        /// </summary>
        [Description("Gets or Sets the Frequency")]
        public double Frequency
        {
            set { _frequency = value; }
            get { return _frequency; }
        }

        /// <summary>
        /// Used on top passes and, under double interrogation, on bottom passes too.
        /// </summary>
        [Description("Gets or Sets the Top cable Loss")]
        public double TopCableLoss
        {
            set { _topcableloss = value; }
            get { return _topcableloss; }
        }

        /// <summary>
        /// Used only on bottom passes without double interrogation. In mode 12 it is used on every
        /// bottom pass.
        /// </summary>
        [Description("Gets or Sets the Bottom cable Loss")]
        public double BottomCableLoss
        {
            set { _bottomcableloss = value; }
            get { return _bottomcableloss; }
        }

        [Description("Gets or Sets the Pulse Spacing P1")]
        public double PSP1
        {
            set { _psp1 = value; }
            get { return _psp1; }
        }

        [Description("Gets or Sets the Pulse Spacing P2")]
        public double PSP2
        {
            set { _psp2 = value; }
            get { return _psp2; }
        }

        [Description("Gets or Sets the Pulse Spacing P3")]
        public double PSP3
        {
            set { _psp3 = value; }
            get { return _psp3; }
        }

        [Description("Gets or Sets the Pulse Spacing P4")]
        public double PSP4
        {
            set { _psp4 = value; }
            get { return _psp4; }
        }

        /// <summary>
        /// Written only by mode 6, at offsets 54–55.
        /// </summary>
        [Description("Gets or Sets the Pulse Spacing P5")]
        public double PSP5
        {
            set { _psp5 = value; }
            get { return _psp5; }
        }

        [Description("Gets or Sets the Pulse Width P1")]
        public double PWP1
        {
            set { _pwp1 = value; }
            get { return _pwp1; }
        }

        [Description("Gets or Sets the Pulse Width P2")]
        public double PWP2
        {
            set { _pwp2 = value; }
            get { return _pwp2; }
        }

        [Description("Gets or Sets the Pulse Width P3")]
        public double PWP3
        {
            set { _pwp3 = value; }
            get { return _pwp3; }
        }

        /// <summary>
        /// Modes 2–5 write it at offsets 18–19. Mode 6 writes it at 56–57 only when SLS is on and
        /// P1's level is not Supp.
        /// </summary>
        [Description("Gets or Sets the Pulse Width P4")]
        public double PWP4
        {
            set { _pwp4 = value; }
            get { return _pwp4; }
        }

        [Description("Gets or Sets the Suppression")]
        public bool Suppression
        {
            set { _suppression = value; }
            get { return _suppression; }
        }

        /// <summary>
        /// Besides the 0/1 field at 20–21, this flag does three things. It switches mode 6 between
        /// level-driven and fixed transmitter numbers. It gates P4's width in mode 6. It stops
        /// Alternate from zeroing P2's width in modes 0 and 1.
        /// </summary>
        [Description("Gets or Sets the SLS")]
        public bool SLS
        {
            set { _sls = value; }
            get { return _sls; }
        }

        [Description("Gets or Sets the SLS Power Deviation")]
        public short SLSPwrDev
        {
            set { _slspwrdev = value; }
            get { return _slspwrdev; }
        }

        /// <summary>
        /// On bottom passes without double interrogation, it is added to the reference power before
        /// the switch index is picked. GetCorrectPower also receives it as bdevpwr for every pulse.
        /// Mode 12 never uses it.
        /// </summary>
        [Description("Gets or Sets the Top-Bottom Power Deviation")]
        public double TBPwrDev
        {
            set { _tbpwrdev = value; }
            get { return _tbpwrdev; }
        }

        /// <summary>
        /// Signed start of the bottom pass relative to the top pass, which sits at 0. GetDelay and
        /// GetInteferenceDelay treat a negative value as the bottom starting first.
        /// </summary>
        [Description("Gets or Sets the Top-Bottom Time")]
        public double TBTime
        {
            set { _tbtime = value; }
            get { return _tbtime; }
        }

        /// <summary>
        /// Compared by ordinal, case-sensitive string equality against the enum member names Dev
        /// and Supp. Any other text, including null, counts as neither.
        /// </summary>
        [Description("Gets or Sets the Pulse Level P1")]
        public string PLP1Level
        {
            set { _plp1level = value; }
            get { return _plp1level; }
        }

        [Description("Gets or Sets the Pulse Level P2")]
        public string PLP2Level
        {
            set { _plp2level = value; }
            get { return _plp2level; }
        }

        [Description("Gets or Sets the Pulse Level P3")]
        public string PLP3Level
        {
            set { _plp3level = value; }
            get { return _plp3level; }
        }

        [Description("Gets or Sets the Pulse Level P4")]
        public string PLP4Level
        {
            set { _plp4level = value; }
            get { return _plp4level; }
        }

        /// <summary>
        /// Applied only while PLP1Level equals the Dev member name; otherwise GetP1PowerDeviation
        /// returns 0.0.
        /// </summary>
        [Description("Gets or Sets the Pulse Level P1 Power Deviation")]
        public double PLP1PwrDev
        {
            set { _plp1pwrdev = value; }
            get { return _plp1pwrdev; }
        }

        [Description("Gets or Sets the Pulse Level P2 Power Deviation")]
        public double PLP2PwrDev
        {
            set { _plp2pwrdev = value; }
            get { return _plp2pwrdev; }
        }

        [Description("Gets or Sets the Pulse Level P3 Power Deviation")]
        public double PLP3PwrDev
        {
            set { _plp3pwrdev = value; }
            get { return _plp3pwrdev; }
        }

        [Description("Gets or Sets the Pulse Level P4 Power Deviation")]
        public double PLP4PwrDev
        {
            set { _plp4pwrdev = value; }
            get { return _plp4pwrdev; }
        }

        /// <summary>
        /// Used only in mode 6. For example, a 14-character frame gives 14/2*8 = 56 bits and 7
        /// copied bytes, and a 28-character frame gives 112 bits and 14 bytes. A length of 64 or
        /// more makes Convert.ToByte throw OverflowException.
        /// </summary>
        [Description("Gets or Sets the Mode-S Frame")]
        public string MSFrame
        {
            set { _msframe = value; }
            get { return _msframe; }
        }

        /// <summary>
        /// Becomes bit 1 of byte 0 on top passes, subject to the row-0 rule under double
        /// interrogation.
        /// </summary>
        [Description("Gets or Sets the Pulse Sync")]
        public bool PSync
        {
            set { _sync = value; }
            get { return _sync; }
        }

        /// <summary>
        /// Used only by mode 8, as its single pulse width at offsets 12–13.
        /// </summary>
        [Description("Gets or Sets the Pulse Width")]
        public double PWidth
        {
            set { _pwidth = value; }
            get { return _pwidth; }
        }

        /// <summary>
        /// Signed start of the interference pulse on the same axis as TBTime, with the top pass at
        /// 0. GetDelay and GetInteferenceDelay shift all three starts so that the earliest lands at
        /// 0.
        /// </summary>
        [Description("Gets or Sets the Start Of Interference Pulse P1")]
        public double DelayInterference
        {
            set { _delayinterference = value; }
            get { return _delayinterference; }
        }

        [Description("Gets or Sets the Double Interrogation")]
        public bool DoubleInterrogation
        {
            set { _doubleint = value; }
            get { return _doubleint; }
        }

        /// <summary>
        /// Values 1 and 2 let a non-negative PMode fix the switch index. Value 4 forces index 0.
        /// Any other value lets GetAntennaPwrSwitch decide.
        /// </summary>
        [Description("Gets or Sets the Member Of")]
        public byte MemberOf
        {
            set { _memberof = value; }
            get { return _memberof; }
        }

        /// <summary>
        /// In modes 0 and 1, forces P2's width to 0 unless SLS is on, whatever P2's level is.
        /// </summary>
        [Description("Gets or Sets the Alternate Mode A/Mode C")]
        public bool Alternate
        {
            set { _alternate = value; }
            get { return _alternate; }
        }

        [Description("Gets or Sets the Enable")]
        public bool Enable
        {
            set { _enable = value; }
            get { return _enable; }
        }

        /// <summary>
        /// Ignored by the second GetPulseBitmap overload, which writes into the caller's array.
        /// </summary>
        [Description("Gets or Sets the Bitmap Size")]
        public int BitMapSize
        {
            set { _bitmapsize = value; }
            get { return _bitmapsize; }
        }

        /// <summary>
        /// Decides whether bottom passes write IRatio or 1 at offsets 60–61; top passes always
        /// write 1.
        /// </summary>
        [Description("Gets or Sets the Interlace")]
        public bool Interlace
        {
            set { _interlace = value; }
            get { return _interlace; }
        }

        /// <summary>
        /// Cast to UInt16 when written, so a negative value appears as its two's-complement bit
        /// pattern; for example, -1 is written as bytes FF FF.
        /// </summary>
        [Description("Gets or Sets the Interlace ratio")]
        public short IRatio
        {
            set { _iratio = value; }
            get { return _iratio; }
        }

        /// <summary>
        /// Honoured only when MemberOf is 1 or 2 and this value is non-negative. It then becomes
        /// the switch index directly, and the table-based power code shifts that index left by 13
        /// bits.
        /// </summary>
        [Description("Gets or Sets the Double Interrogation Power Mode")]
        public int PMode
        {
            set { _pmode = value; }
            get { return _pmode; }
        }

        /// <summary>
        /// Truncated toward zero when passed to GetAntennaPwrSwitch, so 3.9 is passed as 3 and -2.7
        /// as -2.
        /// </summary>
        [Description("Gets or Sets the Maximum Power Deviation Level Range")]
        public double MaxPowerDev
        {
            set { _maxpwrdev = value; }
            get { return _maxpwrdev; }
        }

        /// <summary>
        /// When false, modes 7–10 write a random jitter between 1000 and 7999 at offsets 52–53 on
        /// top passes. When true, they write 0.
        /// </summary>
        [Description("Gets or Sets the PRF Sync")]
        public bool PRFSync
        {
            set { _prfsync = value; }
            get { return _prfsync; }
        }

        /// <summary>
        /// Returns the 16-bit power code for one pulse and reports through ppower the power it
        /// asked mytools.GetCorrectPower for. Port 0 adds only devpwr to refpwr, while any other
        /// port also adds bdevpwr. txnum and freq select the table row. When setvar is true and
        /// ppower exceeds refppower (an earlier pulse's ppower), bit 15 is set.
        /// </summary>
        private UInt16 GetCorrectPower(int sw, double refpwr, double devpwr, double bdevpwr, int port, int freq, int txnum, bool setvar, double refppower, ref double ppower)
        {
            UInt16 pwrcode = 0x0000;
            // Deviations at or below -10.0 are raised by 0.25 before use. For example, -12.0
            // becomes -11.75, while -9.9 is used unchanged.
            if (devpwr <= -10.0) devpwr += 0.25;
            // Example: port 1, refpwr -30, bdevpwr -2 and devpwr -1 request -33 from the helper,
            // bounded by _minpwr/_maxpwr. With port 0 the same values request -31.
            ppower = mytools.GetCorrectPower(_minpwr, _maxpwr, (port == 0 ? refpwr + devpwr : refpwr + bdevpwr + devpwr));
            // With setvar false the direction bit is always 0, whatever the powers are.
            int direction = (setvar && ppower > refppower) ? 1 : 0;

            // Table path: the attenuation code is looked up by the GetDot25Power form of ppower,
            // the port, transmitter number, frequency group and switch index.
            if (_ready25)
            {
                DataTable attdatatb = myContainer.GetAttCode(mytools.GetDot25Power(ppower), port, txnum, mytools.GetFrequencyGroup(freq), sw);
                // If the lookup returns no rows, the code stays 0x0000 and the direction bit is
                // dropped, although ppower has already been updated for the caller.
                if (attdatatb.Rows.Count > 0)
                {
                    // Column 1 must hold a boxed int, which is split into a high part and a low
                    // byte. Example: 773 gives val1 3 and val2 5. With sw 1 and direction 0 the
                    // code is (1 << 13) | (3 << 7) | 5 = 8192 + 384 + 5 = 8581.
                    int val1 = (int)attdatatb.Rows[0][1] / 256;
                    int val2 = (int)attdatatb.Rows[0][1] % 256;
                    pwrcode = (ushort)((direction << 15) | (sw << 13) | (val1 << 7) | val2);
                }
            }
            else
            {
                // Arithmetic path: the power is negated and truncated toward zero, then 20 is
                // subtracted with a floor of 0. For example, -35.7 gives 35 and code 15, and -12.0
                // gives 12, which is below 20, so code 0. With direction 1, -35.7 gives 0x800F.
                short tmppwr = (short)(ppower * -1.0);
                pwrcode = (ushort)((direction << 15) | (tmppwr < 20 ? 0 : tmppwr - 20));
            }
            return pwrcode;
        }

        /// <summary>
        /// Returns _plp1pwrdev only while P1's level string equals the Dev member name, so a stored
        /// deviation is ignored for any other level.
        /// </summary>
        private double GetP1PowerDeviation()
        {
            Type plevel = typeof(eXPDRSDXPulseLevel);
            return _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) ? _plp1pwrdev : 0.0;
        }

        /// <summary>
        /// Same rule applied to P2's level and deviation.
        /// </summary>
        private double GetP2PowerDeviation()
        {
            Type plevel = typeof(eXPDRSDXPulseLevel);
            return _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) ? _plp2pwrdev : 0.0;
        }

        /// <summary>
        /// Same rule applied to P3's level and deviation.
        /// </summary>
        private double GetP3PowerDeviation()
        {
            Type plevel = typeof(eXPDRSDXPulseLevel);
            return _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) ? _plp3pwrdev : 0.0;
        }

        /// <summary>
        /// P4's deviation applies only in modes 2, 3, 4 and 5, the modes that write a fourth power
        /// code. Every other mode gets 0.0 even when P4's level is Dev. The four case bodies are
        /// identical.
        /// </summary>
        private double GetP4PowerDeviation()
        {
            Type plevel = typeof(eXPDRSDXPulseLevel);
            double pdev = 0.0;
            switch (_mode)
            {
                case 2: //MI6
                    pdev = _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) ? _plp4pwrdev : 0.0;
                    break;
                case 4: //MI7
                    pdev = _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) ? _plp4pwrdev : 0.0;
                    break;
                case 3: //MI5
                    pdev = _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) ? _plp4pwrdev : 0.0;
                    break;
                case 5: //MI8
                    pdev = _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) ? _plp4pwrdev : 0.0;
                    break;
            }
            return pdev;
        }



        /// <summary>
        /// Returns the transmitter number for P1 in mode 6 when SLS is off. A topbot of 0 gets 1 or
        /// 0, and any other topbot gets 3 or 2. The lower value (0/2) is chosen only when P2 is not
        /// Dev but P3 is; if P2 is Dev, or neither is, the result is 1/3.
        /// </summary>
        private int GetP1PowerDeviationGen(byte topbot)
        {
            Type plevel = typeof(eXPDRSDXPulseLevel);
            return _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) ? (topbot == 0 ? 1 : 3) : (_plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) ? (topbot == 0 ? 0 : 2) : (topbot == 0 ? 1 : 3));
        }

        /// <summary>
        /// P2 gets 0 (topbot 0) or 2 (otherwise) whenever P2 or P3 is Dev, and 1 or 3 otherwise.
        /// Example: P2 at Dev on a top pass gives P1 transmitter 1 and P2 transmitter 0.
        /// </summary>
        private int GetP2PowerDeviationGen(byte topbot)
        {
            Type plevel = typeof(eXPDRSDXPulseLevel);
            return _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) ? (topbot == 0 ? 0 : 2) : (_plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) ? (topbot == 0 ? 0 : 2) : (topbot == 0 ? 1 : 3));
        }

        /// <summary>
        /// P3 uses 1 when topbot is 0 and 3 for any other topbot, regardless of levels.
        /// </summary>
        private int GetP3PowerDeviationGen(byte topbot)
        {
            return (topbot == 0 ? 1 : 3);
        }

        /// <summary>
        /// Integer division of 40,000,000 by value; for example, 250 gives 160000. Zero throws
        /// DivideByZeroException, and a negative PRF gives a negative period.
        /// </summary>
        private int GetPeriod(int value)
        {
            return 40000000 / value;
        }

        /// <summary>
        /// Places three starts on one axis: the top pass at 0, the bottom pass at _tbtime and the
        /// interference at _delayinterference. It returns the chosen pass's start minus the
        /// earliest of the three, converted with GetStuffLength. The earliest event gets
        /// GetStuffLength(0) or no delay, and the argument is never negative.
        /// </summary>
        private int GetDelay(byte topbot)
        {
            int delval = 0;
            // Example: _tbtime 3 and _delayinterference 5. Top at 0 is earliest, so the top gets 0
            // and the bottom gets GetStuffLength(3).
            if (_tbtime >= 0.0)
            {
                if (_delayinterference >= 0.0)
                {
                    delval = topbot == 0 ? 0 : mytools.GetStuffLength(_tbtime);
                }
                else
                {
                    // Example: _tbtime 3 and _delayinterference -2. The interference is earliest,
                    // so the top is delayed by 2 and the bottom by 3 + 2 = 5 before conversion.
                    delval = topbot == 0 ? mytools.GetStuffLength(((-1.0) * _delayinterference)) : mytools.GetStuffLength(_tbtime + ((-1.0) * _delayinterference));
                }
            }
            else
            {
                if (_delayinterference >= 0.0)
                {
                    // The bottom is earliest here. Example: _tbtime -4 with the interference at 1
                    // delays the top by 4 and leaves the bottom at 0.
                    delval = topbot == 0 ? mytools.GetStuffLength((-1.0) * _tbtime) : 0;
                }
                else
                {
                    // With both negative, the smaller one is earliest, and a tie counts as the
                    // bottom being first. Example: _tbtime -4 and _delayinterference -6 fall to
                    // the else branch, giving the top 6 and the bottom 6 - 4 = 2 before
                    // conversion.
                    if (_delayinterference >= _tbtime)
                        delval = topbot == 0 ? mytools.GetStuffLength((-1.0) * _tbtime) : 0;
                    else
                        delval = topbot == 0 ? mytools.GetStuffLength((-1.0) * _delayinterference) : mytools.GetStuffLength((-1.0) * _delayinterference + _tbtime);
                }
            }
            return delval;
        }

        /// <summary>
        /// Returns the interference start minus the earliest of top (0), bottom (_tbtime) and
        /// interference, through GetStuffLength, so it is 0 whenever the interference comes first.
        /// Only mode 12 uses it, and there the same value is written for top and bottom passes.
        /// </summary>
        private int GetInteferenceDelay()
        {
            int delval = 0;
            if (_tbtime >= 0.0)
            {
                if (_delayinterference >= 0.0)
                {
                    // Top at 0 is earliest here, so the interference keeps its own offset; for
                    // example, 5 stays 5.
                    delval = mytools.GetStuffLength(_delayinterference);
                }
                else
                {
                    delval = 0;
                }
            }
            else
            {
                if (_delayinterference >= 0.0)
                {
                    // The bottom is earliest. Example: _tbtime -4 and _delayinterference 1 delay
                    // the interference by 1 + 4 = 5.
                    delval = mytools.GetStuffLength((-1.0) * _tbtime + _delayinterference);
                }
                else
                {
                    // A tie between the two negative offsets takes the first branch and converts
                    // 0.
                    if (_delayinterference >= _tbtime)
                        delval = mytools.GetStuffLength((-1.0) * _tbtime + _delayinterference);
                    else
                        delval = 0;
                }
            }
            return delval;
        }

        /// <summary>
        /// Builds byte 0: the topbot value itself, with bit 1 ORed in from _sync only when topbot
        /// is 0. Under double interrogation the sync bit is further limited to _rowindex 0.
        /// Example: topbot 0 with sync on gives 0x02, and topbot 1 gives 0x01 whatever _sync is.
        /// </summary>
        private byte SetTopBotByte(byte topbot)
        {
            byte @sbyte = topbot;
            if (_doubleint)
            {
                if (topbot == 0 && _rowindex == 0)
                    @sbyte = (byte)(@sbyte | Convert.ToByte(_sync) << 1);
            }
            else
            {
                if (topbot == 0)
                    @sbyte = (byte)(@sbyte | Convert.ToByte(_sync) << 1);
            }
            return @sbyte;
        }

        /// <summary>
        /// Allocates a fresh _bitmapsize-byte array, so any offset a mode skips reads 0, and fills
        /// the layout for _mode. topbot 0 builds the top pass, and any other value builds the
        /// bottom pass. Modes without a case (11 and 13 or above) return only bytes 0, 1 and the
        /// ratio at 60–61.
        /// </summary>
        public Byte[] GetPulseBitmap(byte topbot, double minpwr, double maxpwr)
        {
            Type plevel = typeof(eXPDRSDXPulseLevel);
            double antapwr = 0.0;
            double p1ppwr = 0.0;
            double p2ppwr = 0.0;
            double p3ppwr = 0.0;
            double p4ppwr = 0.0;
            // Drawn from only in modes 7–10, and only on top passes with PRF sync off.
            Random random = new Random();
            Byte[] bitmap = new Byte[_bitmapsize];
            byte[] tmparray;

            bitmap[0] = SetTopBotByte(topbot);
            bitmap[1] = _mode;

            // Must precede every GetCorrectPower call below, because the bounds are read from
            // these fields rather than from the parameters.
            _minpwr = minpwr;
            _maxpwr = maxpwr;

            // Chosen once per pass inside each case and reused for every pulse code in that pass.
            // Mode 6 reuses it again for the extra code at 58–59.
            int AntennaPwrReferenceIndex = 0;
            // Equivalent to switching on _mode, since byte 1 was just copied from it. Mode 12
            // changes byte 1 only inside its own case.
            switch (bitmap[1])
            {
                case 0: //MI1
                    // Mode 0 layout: P1 and P2 spacings at 2–5, widths P1–P3 at 12–17, SLS at
                    // 20–21, delay at 22–23, three codes at 24–29, period at 48–51 and jitter at
                    // 52–53. Each 16-bit field is BitConverter output reversed, which puts the
                    // most significant byte first on little-endian hosts.
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 2, 2);
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 4, 2);
                    // A pulse whose level string is the Supp name gets width 0, but its power code
                    // is still computed and written below.
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    // P2's width is also zeroed in alternate operation unless SLS is on. For
                    // example, Alternate true with SLS false writes 0 even when P2 is at Dev.
                    tmparray = BitConverter.GetBytes((_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) || (_alternate && !_sls)) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);
                    tmparray = BitConverter.GetBytes(_plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp3));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 16, 2);
                    // SLS is a full 16-bit field holding 0 or 1, so bytes 00 01 when on.
                    tmparray = BitConverter.GetBytes(_sls ? (UInt16)1 : (UInt16)0);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 20, 2);
                    // Computed once and written to 22–23 by every topbot branch below.
                    int delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            // Reference power for the top pass. With _ready25 off, the top cable
                            // loss is rounded first; Math.Round rounds halves to even, so 2.5
                            // becomes 2 and 3.5 becomes 4.
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            // Switch index rule: MemberOf 1 or 2 with PMode of 0 or more uses
                            // PMode, and MemberOf 4 uses 0. Otherwise GetAntennaPwrSwitch decides
                            // from the release number, Ready25, this reference power and the
                            // truncated maximum deviation.
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            // P1 uses port 0, transmitter 0, no bottom deviation and no direction
                            // bit. p1ppwr receives P1's power for the P2 comparison next.
                            ushort a1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(a1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            // P2 uses transmitter 1 and may set bit 15 when P1 or P2 is at Dev.
                            // Example: P1 requested -30 and a P2 deviation of +3 requests -27. If
                            // that comes back above p1ppwr, the bit is set.
                            ushort a2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(a2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            // P3 goes back to transmitter 0 with no direction bit. p3ppwr is
                            // filled here but not read again in this mode.
                            ushort a3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                            tmparray = BitConverter.GetBytes(a3);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            break;
                        default:
                            // Under double interrogation the bottom pass is encoded like the top
                            // pass: top cable loss, port 0, transmitters 0/1 and no top-bottom
                            // deviation. Only byte 0, the delay and the ratio differ.
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort b1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(b1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort b2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(b2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort b3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(b3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            }
                            else
                            {
                                // Plain bottom pass: bottom cable loss, port 1 and transmitters
                                // 2/3. _tbpwrdev is added both to the power used to pick the
                                // switch index and, as bdevpwr, to every pulse.
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                // Example: antapwr -30 and _tbpwrdev -3 make GetAntennaPwrSwitch
                                // see -33, the same total GetCorrectPower then requests for a
                                // pulse with no deviation.
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                UInt16 b1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(b1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort b2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(b2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort b3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(b3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            }
                            break;
                    }

                    // The period is a 32-bit field at 48–51, passed through SwapFourBytes rather
                    // than Array.Reverse.
                    byte[] tmparray2 = mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf)));
                    System.Buffer.BlockCopy(tmparray2, 0, bitmap, 48, 4);

                    // Modes 0 to 6 and 12 always write zero jitter.
                    short jitter = (0);
                    tmparray = BitConverter.GetBytes((UInt16)jitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);
                    break;
                case 1: //MI2
                    // Mode 1 writes the same fields at the same offsets as mode 0 in this
                    // overload; only byte 1 differs.
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 2, 2);
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 4, 2);
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    tmparray = BitConverter.GetBytes((_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) || (_alternate && !_sls)) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);
                    tmparray = BitConverter.GetBytes(_plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp3));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 16, 2);
                    tmparray = BitConverter.GetBytes(_sls ? (UInt16)1 : (UInt16)0);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 20, 2);
                    // delayval was declared in the mode 0 section. C# scopes it to the whole
                    // switch block, so it is reassigned here.
                    delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            // Same top-pass reference power and cable-loss rounding as in mode 0.
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            ushort c1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(c1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            // As in mode 0, P2's direction bit compares against P1 and depends on
                            // either level being Dev.
                            ushort c2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(c2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            ushort c3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                            tmparray = BitConverter.GetBytes(c3);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort d1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(d1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort d2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(d2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort d3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(d3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                // The bottom cable loss is used only on this branch, never under
                                // double interrogation.
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                UInt16 d1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(d1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort d2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(d2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort d3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(d3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            }
                            break;
                    }

                    tmparray2 = mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf)));
                    System.Buffer.BlockCopy(tmparray2, 0, bitmap, 48, 4);
                    jitter = (0);
                    tmparray = BitConverter.GetBytes((UInt16)jitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);
                    break;
                case 2: //MI6
                    // Mode 2 is a four-pulse layout. Offsets 6–7 hold the P2 and P3 spacings
                    // converted separately and then added, P4's width goes to 18–19 and a fourth
                    // code to 30–31. Example: conversions of 80 and 120 put 200 in 6–7.
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 2, 2);
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 4, 2);
                    tmparray = BitConverter.GetBytes((UInt16)(mytools.GetStuffLength(_psp2) + mytools.GetStuffLength(_psp3)));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 6, 2);
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    // Unlike modes 0 and 1, P2's width here depends only on its level; Alternate
                    // and SLS have no effect on it.
                    tmparray = BitConverter.GetBytes(_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);
                    tmparray = BitConverter.GetBytes(_plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp3));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 16, 2);
                    tmparray = BitConverter.GetBytes(_plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp4));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 18, 2);
                    tmparray = BitConverter.GetBytes(_sls ? (UInt16)1 : (UInt16)0);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 20, 2);
                    delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            // Top-pass reference power, computed as in the earlier modes.
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            ushort e1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(e1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            ushort e2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(e2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            ushort e3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                            tmparray = BitConverter.GetBytes(e3);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            // P4 mirrors P2 one pair later: transmitter 1, with a direction bit
                            // when P3 or P4 is Dev and P4's power exceeds p3ppwr. That is why P3
                            // must be encoded first.
                            ushort e4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                            tmparray = BitConverter.GetBytes(e4);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort f1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(f1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort f2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(f2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort f3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(f3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                                // Same P4 rule on a double-interrogation bottom pass, still on
                                // port 0 and transmitter 1.
                                ushort f4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                                tmparray = BitConverter.GetBytes(f4);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                UInt16 f1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(f1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort f2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(f2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort f3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(f3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                                // The bottom P4 uses transmitter 3 and compares against p3ppwr
                                // from this pass. Both powers include _tbpwrdev, so the offset
                                // cancels in the comparison.
                                ushort f4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                                tmparray = BitConverter.GetBytes(f4);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            }
                            break;
                    }

                    // Period and zero jitter follow, as in modes 0 and 1.
                    tmparray2 = mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf)));
                    System.Buffer.BlockCopy(tmparray2, 0, bitmap, 48, 4);
                    jitter = (0);
                    tmparray = BitConverter.GetBytes((UInt16)jitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);
                    break;
                // Mode 3 has the same body as mode 2, writing the same offsets; only byte 1
                // differs.
                case 3: //MI5
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 2, 2);
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 4, 2);
                    // Offsets 6–7 again hold the sum of the separately converted P2 and P3
                    // spacings.
                    tmparray = BitConverter.GetBytes((UInt16)(mytools.GetStuffLength(_psp2) + mytools.GetStuffLength(_psp3)));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 6, 2);
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    tmparray = BitConverter.GetBytes(_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);
                    tmparray = BitConverter.GetBytes(_plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp3));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 16, 2);
                    tmparray = BitConverter.GetBytes(_plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp4));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 18, 2);
                    tmparray = BitConverter.GetBytes(_sls ? (UInt16)1 : (UInt16)0);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 20, 2);
                    delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            // Same top-pass power path as mode 2; GetP4PowerDeviation also honours
                            // P4's level in this mode.
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            ushort g1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(g1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            ushort g2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(g2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            ushort g3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                            tmparray = BitConverter.GetBytes(g3);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            ushort g4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                            tmparray = BitConverter.GetBytes(g4);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort h1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(h1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort h2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(h2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort h3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(h3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                                ushort h4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                                tmparray = BitConverter.GetBytes(h4);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                // The switch index again sees antapwr plus _tbpwrdev, while each
                                // code adds _tbpwrdev through bdevpwr on port 1.
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                UInt16 h1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(h1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort h2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(h2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort h3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(h3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                                ushort h4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                                tmparray = BitConverter.GetBytes(h4);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            }
                            break;
                    }

                    tmparray2 = mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf)));
                    System.Buffer.BlockCopy(tmparray2, 0, bitmap, 48, 4);
                    jitter = (0);
                    tmparray = BitConverter.GetBytes((UInt16)jitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);
                    break;
                // Mode 4 has the same body as mode 2; only byte 1 differs.
                case 4: //MI7
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 2, 2);
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 4, 2);
                    tmparray = BitConverter.GetBytes((UInt16)(mytools.GetStuffLength(_psp2) + mytools.GetStuffLength(_psp3)));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 6, 2);
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    tmparray = BitConverter.GetBytes(_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);
                    tmparray = BitConverter.GetBytes(_plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp3));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 16, 2);
                    tmparray = BitConverter.GetBytes(_plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp4));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 18, 2);
                    tmparray = BitConverter.GetBytes(_sls ? (UInt16)1 : (UInt16)0);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 20, 2);
                    delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            // The cable loss is rounded here too when _ready25 is off, so a loss
                            // of 1.5 becomes 2.
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            ushort i1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(i1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            ushort i2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(i2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            ushort i3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                            tmparray = BitConverter.GetBytes(i3);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            // P4's code uses transmitter 1 and p3ppwr as its reference, exactly as
                            // in modes 2 and 3.
                            ushort i4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                            tmparray = BitConverter.GetBytes(i4);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort j1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(j1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort j2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(j2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort j3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(j3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                                ushort j4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                                tmparray = BitConverter.GetBytes(j4);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                UInt16 j1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(j1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort j2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(j2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort j3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(j3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                                ushort j4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                                tmparray = BitConverter.GetBytes(j4);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            }
                            break;
                    }

                    tmparray2 = mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf)));
                    System.Buffer.BlockCopy(tmparray2, 0, bitmap, 48, 4);
                    jitter = (0);
                    tmparray = BitConverter.GetBytes((UInt16)jitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);
                    break;
                // Mode 5 has the same body as mode 2; only byte 1 differs.
                case 5: //MI8
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 2, 2);
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 4, 2);
                    tmparray = BitConverter.GetBytes((UInt16)(mytools.GetStuffLength(_psp2) + mytools.GetStuffLength(_psp3)));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 6, 2);
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    tmparray = BitConverter.GetBytes(_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);
                    tmparray = BitConverter.GetBytes(_plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp3));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 16, 2);
                    tmparray = BitConverter.GetBytes(_plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp4));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 18, 2);
                    tmparray = BitConverter.GetBytes(_sls ? (UInt16)1 : (UInt16)0);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 20, 2);
                    // Same GetDelay rule: the earliest of top, bottom and interference gets no
                    // delay.
                    delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            ushort k1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(k1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            ushort k2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(k2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            ushort k3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                            tmparray = BitConverter.GetBytes(k3);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            // GetP4PowerDeviation returns P4's deviation in this mode too, since 5
                            // is one of its four cases.
                            ushort k4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                            tmparray = BitConverter.GetBytes(k4);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort l1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(l1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort l2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(l2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort l3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(l3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                                ushort l4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                                tmparray = BitConverter.GetBytes(l4);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                UInt16 l1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(l1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort l2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(l2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort l3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(l3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                                ushort l4 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP4PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp4level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p3ppwr, ref p4ppwr);
                                tmparray = BitConverter.GetBytes(l4);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            }
                            break;
                    }

                    tmparray2 = mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf)));
                    System.Buffer.BlockCopy(tmparray2, 0, bitmap, 48, 4);
                    jitter = (0);
                    tmparray = BitConverter.GetBytes((UInt16)jitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);
                    break;
                // Mode 6 layout: P1 spacing 2–3, P2 spacing 8–9, P3 spacing 10–11, P1 and P2
                // widths 12–15, SLS 20–21, delay 22–23 and codes 24–29. Then come P3's width at
                // 32–33, frame bits from 34, period and jitter 48–53, P5 spacing 54–55, P4 width
                // 56–57 and one more code at 58–59.
                case 6: //MS
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 2, 2);
                    // P2's spacing is zeroed only when SLS is off and P3's level is Supp.
                    tmparray = BitConverter.GetBytes(!_sls && _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_psp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 8, 2);
                    int psp3val = mytools.GetStuffLength(_psp3);
                    tmparray = BitConverter.GetBytes((UInt16)psp3val);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 10, 2);
                    // P1's width is written unconditionally; a Supp level has no effect on it in
                    // this mode.
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    // With SLS on, P2's width is always written, even at Supp.
                    tmparray = BitConverter.GetBytes((!_sls && _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp)) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);
                    tmparray = BitConverter.GetBytes(_sls ? (UInt16)1 : (UInt16)0);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 20, 2);
                    delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            // P1 carries no level deviation here. With SLS on the transmitter is
                            // 1, and with SLS off GetP1PowerDeviationGen picks it from the P2 and
                            // P3 levels.
                            ushort m1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, 0.0, 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), _sls ? 1 : GetP1PowerDeviationGen(topbot), false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(m1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            // P2's own deviation applies only with SLS off, and its direction bit
                            // compares against P1 and depends on P2's level alone.
                            ushort m2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, !_sls ? GetP2PowerDeviation() : 0.0, 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), _sls ? 1 : GetP2PowerDeviationGen(topbot), _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(m2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            // On the top pass, P3 can also set the direction bit when at Dev,
                            // compared with p1ppwr rather than p2ppwr. The two other branches pass
                            // false.
                            ushort m3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, !_sls ? GetP3PowerDeviation() : 0.0, 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), _sls ? 1 : GetP3PowerDeviationGen(topbot), _plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p3ppwr);
                            tmparray = BitConverter.GetBytes(m3);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                // With SLS on this uses transmitter 1 as on the top pass. With SLS
                                // off, the Gen helpers see the non-zero topbot and return 2 or 3
                                // even though this branch uses port 0.
                                ushort n1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, 0.0, 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), _sls ? 1 : GetP1PowerDeviationGen(topbot), false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(n1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort n2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, !_sls ? GetP2PowerDeviation() : 0.0, 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), _sls ? 1 : GetP2PowerDeviationGen(topbot), _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(n2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort n3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, !_sls ? GetP3PowerDeviation() : 0.0, 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), _sls ? 1 : GetP3PowerDeviationGen(topbot), false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(n3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                // With SLS on, every pulse of the plain bottom pass uses
                                // transmitter 3. With SLS off, the Gen helpers return 2 or 3.
                                UInt16 n1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, 0.0, _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), _sls ? 3 : GetP1PowerDeviationGen(topbot), false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(n1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort n2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, !_sls ? GetP2PowerDeviation() : 0.0, _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), _sls ? 3 : GetP2PowerDeviationGen(topbot), _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(n2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort n3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, !_sls ? GetP3PowerDeviation() : 0.0, _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), _sls ? 3 : GetP3PowerDeviationGen(topbot), false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(n3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            }
                            break;
                    }

                    // psp3val is reused for P3's width, written at 32–33; the spacing already
                    // written at 10–11 is unaffected.
                    psp3val = mytools.GetStuffLength(_pwp3);
                    tmparray = BitConverter.GetBytes((UInt16)psp3val);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 32, 2);

                    // Bits in the frame: two characters per byte, times 8, with integer division.
                    // For example, 28 characters give 112 bits and 15 characters give 56.
                    byte msframeb = Convert.ToByte(_msframe.Length / 2 * 8);
                    // A 56-bit frame copies 7 bytes to 34–40. Any other count copies 14 bytes to
                    // 34–47, ending just before the period at 48.
                    System.Buffer.BlockCopy(mytools.GetBytes(mytools.GetBinFormat(_msframe, msframeb)), 0, bitmap, 34, msframeb == 56 ? 7 : 14);

                    tmparray2 = mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf)));
                    System.Buffer.BlockCopy(tmparray2, 0, bitmap, 48, 4);
                    jitter = (0);
                    tmparray = BitConverter.GetBytes((UInt16)jitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);
                    
                    // The P5 spacing is always written.
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp5));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 54, 2);
                    // P4's width is written only when SLS is on and P1's level is not Supp;
                    // otherwise 0.
                    tmparray = BitConverter.GetBytes(!_sls || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp4));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 56, 2);

                    // The extra code at 58–59 reuses antapwr and the switch index from the pass
                    // above and overwrites p1ppwr. It applies P1's deviation only with SLS on, and
                    // otherwise encodes the reference power itself.
                    switch (topbot)
                    {
                        case 0:
                            // Top pass: port 0 and transmitter 0, with no direction bit.
                            UInt16 o1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, _sls ? GetP1PowerDeviation() : 0.0, 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(o1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 58, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                UInt16 o2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, _sls ? GetP1PowerDeviation() : 0.0, 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(o2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 58, 2);
                            }
                            else
                            {
                                // Plain bottom pass: transmitter 2 and port 1, with _tbpwrdev
                                // added as for the other bottom P1 codes.
                                UInt16 o2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, _sls ? GetP1PowerDeviation() : 0.0, _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(o2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 58, 2);
                            }
                            break;
                    }
                    break;
                // Mode 7 is a two-pulse layout: spacings at 2–5, widths at 12–15 and two codes at
                // 24–27. It writes no SLS field, so 20–21 stay 0 in the fresh array.
                case 7: //MI3 & MI4

                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 2, 2);
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 4, 2);
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    tmparray = BitConverter.GetBytes(_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);
                    delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            // Both codes follow the mode 0 pattern: transmitter 0 for P1, then 1
                            // for P2, with P2's direction bit compared against P1.
                            ushort p1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(p1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            ushort p2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(p2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort q1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(q1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort q2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(q2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                // Bottom codes use transmitters 2 and 3 on port 1 with _tbpwrdev,
                                // as in the other modes.
                                ushort q1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(q1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort q2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev) || _plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(q2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            }
                            break;
                    }
                    // The period is written inline, with the same encoding as the earlier modes.
                    System.Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf))), 0, bitmap, 48, 4);

                    // Random jitter is written only on top passes with PRF sync off.
                    // Random.Next(1000, 8000) yields 1000 to 7999, so 8000 is never written, and
                    // bottom or synced passes write 0.
                    short randomjitter = (short)(((topbot == 0) && (!_prfsync)) ? random.Next(1000, 8000) : 0);
                    tmparray = BitConverter.GetBytes(randomjitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);

                    break;
                // Mode 8 has a single pulse. Its width comes from _pwidth rather than _pwp1 and is
                // gated by P1's level, it has one code at 24–25, and it writes no spacing fields.
                case 8: //4ALT
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwidth));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            // Only P1's deviation affects this mode's code.
                            ushort r1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(r1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort s1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(s1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                ushort t1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(t1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            }
                            break;
                    }
                    System.Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf))), 0, bitmap, 48, 4);

                    // Same jitter rule as mode 7.
                    randomjitter = (short)(((topbot == 0) && (!_prfsync)) ? random.Next(1000, 8000) : 0);
                    tmparray = BitConverter.GetBytes(randomjitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);

                    break;
                // Mode 9 writes two widths and two codes but no spacings. P2's setvar is false, so
                // its code never carries the direction bit.
                case 9://MI2 INTERLEAVED & ALTERNATIVE
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    tmparray = BitConverter.GetBytes(_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);
                    delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            ushort u1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(u1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            ushort u2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, false, p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(u2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort v1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(v1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort v2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, false, p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(v2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                // Bottom pass with _tbpwrdev, transmitters 2 and 3 on port 1.
                                ushort v1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(v1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort v2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, false, p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(v2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            }
                            break;
                    }
                    System.Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf))), 0, bitmap, 48, 4);

                    randomjitter = (short)(((topbot == 0) && (!_prfsync)) ? random.Next(1000, 8000) : 0);
                    tmparray = BitConverter.GetBytes(randomjitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);

                    break;
                // Mode 10 writes the same fields as mode 9; only byte 1 differs.
                case 10://MS6R (Extra Power Reduction)
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    tmparray = BitConverter.GetBytes(_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);
                    delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            ushort w1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(w1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            // As in mode 9, P2 never gets the direction bit here.
                            ushort w2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, false, p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(w2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort x1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(x1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort x2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, false, p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(x2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                ushort x1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(x1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort x2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, false, p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(x2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            }
                            break;
                    }
                    System.Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf))), 0, bitmap, 48, 4);

                    // Same jitter rule as modes 7–9.
                    randomjitter = (short)(((topbot == 0) && (!_prfsync)) ? random.Next(1000, 8000) : 0);
                    tmparray = BitConverter.GetBytes(randomjitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);

                    break;
                // Mode 12 is written to byte 1 as 7 and fills a two-pulse layout: P2's spacing
                // (not P1's) at 2–3, widths at 12–15 and two codes at 24–27.
                case 12: //1090ES
                    bitmap[1] = 7;
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 2, 2);
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    // P2's width is 0 when either P1 or P2 is at Supp.
                    tmparray = BitConverter.GetBytes((_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp)) ? (UInt16)0 : (_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2)));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);

                    // The delay here is the interference offset from GetInteferenceDelay, the same
                    // for top and bottom, instead of GetDelay.
                    delayval = GetInteferenceDelay();
                    tmparray = BitConverter.GetBytes((UInt16)delayval);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);

                    // The cable loss follows topbot alone; double interrogation has no effect in
                    // this mode. _tbpwrdev is not added when picking the switch index.
                    antapwr = topbot == 0 ? mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr) : mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                    AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                    switch (topbot)
                    {
                        case 0:
                            // Both codes apply P1's deviation. The top pass uses transmitters 4
                            // and 5 on port 0.
                            UInt16 z1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 4, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(z1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            // setvar is false, so the p1ppwr passed here never produces a
                            // direction bit.
                            UInt16 z2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 5, false, p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(z2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            break;
                        default:
                            // Bottom pass: port 1 with transmitters 2 and 3, but bdevpwr is 0.0,
                            // so no top-bottom deviation is applied.
                            UInt16 a1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(a1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            UInt16 a2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 1, mytools.GetFrequencyGroup((int)_frequency), 3, false, p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(a2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            break;
                    }
                    System.Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf))), 0, bitmap, 48, 4);

                    short esjitter = 0;
                    tmparray = BitConverter.GetBytes((UInt16)esjitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);

                    break;
            }

            // Ratio at 60–61: 1 on top passes, and on bottom passes _iratio when interlaced, else
            // 1. Example: _interlace true, _iratio 4 and topbot 1 give bytes 00 04.
            short ratio = (short)(topbot == 0 ? 1 : (_interlace ? _iratio : 1));
            tmparray = BitConverter.GetBytes((UInt16)ratio);
            Array.Reverse(tmparray);
            System.Buffer.BlockCopy(tmparray, 0, bitmap, 60, 2);

            return bitmap;
        }

        /// <summary>
        /// Writes into a caller-supplied array in place. It must be at least 62 bytes, and any byte
        /// this call skips keeps its previous value. Byte 1 is always 11, but only _mode 0 and 1
        /// write fields; for every other mode only bytes 0, 1 and 60–61 change.
        /// </summary>
        public Byte[] GetPulseBitmap(byte topbot, Byte[] bitmap, double minpwr, double maxpwr)
        {
            Type plevel = typeof(eXPDRSDXPulseLevel);
            double antapwr = 0.0;
            double p1ppwr = 0.0;
            double p2ppwr = 0.0;
            double p3ppwr = 0.0;

            bitmap[0] = SetTopBotByte(topbot);
            bitmap[1] = 11;

            byte[] tmparray;
            int AntennaPwrReferenceIndex = 0;

            // Must precede the GetCorrectPower calls below, as in the other overload.
            _minpwr = minpwr;
            _maxpwr = maxpwr;

            // Switches on _mode, because byte 1 now holds 11 rather than the mode.
            switch (_mode)
            {
                // Mode 0 uses the same offsets as mode 0 in the other overload.
                case 0: //MI1
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 2, 2);
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 4, 2);
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 12, 2);
                    tmparray = BitConverter.GetBytes((_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) || (_alternate && !_sls)) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 14, 2);
                    tmparray = BitConverter.GetBytes(_plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp3));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 16, 2);
                    tmparray = BitConverter.GetBytes(_sls ? (UInt16)1 : (UInt16)0);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 20, 2);
                    int delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            ushort a1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(a1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                            // Unlike the other overload, P2's direction bit here depends on P2's
                            // level alone, not on P1's.
                            ushort a2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(a2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                            ushort a3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                            tmparray = BitConverter.GetBytes(a3);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort b1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(b1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort b2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(b2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort b3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(b3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                // Plain bottom pass: port 1, transmitters 2/3 and _tbpwrdev, as in
                                // the other overload.
                                UInt16 b1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(b1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 24, 2);
                                ushort b2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(b2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 26, 2);
                                ushort b3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(b3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 28, 2);
                            }
                            break;
                    }

                    byte[] tmparray2 = mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf)));
                    System.Buffer.BlockCopy(tmparray2, 0, bitmap, 48, 4);

                    short jitter = (0);
                    tmparray = BitConverter.GetBytes((UInt16)jitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);
                    break;
                // Mode 1 here uses a spread-out layout: P1 spacing 6–7, P2 spacing 8–9, P1 width
                // 18–19, SLS 20–21, delay 22–23, P1 code 30–31, P2 width 32–33, P3 width 34–35, P2
                // code 36–37 and P3 code 38–39. Bytes 2–5, 12–17 and 24–29 are left as the caller
                // supplied them.
                case 1: //MI2
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 6, 2);
                    tmparray = BitConverter.GetBytes((UInt16)mytools.GetStuffLength(_psp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 8, 2);
                    tmparray = BitConverter.GetBytes(_plp1level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp1));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 18, 2);
                    // The alternate rule still applies: P2's width is zeroed when Alternate is set
                    // and SLS is off.
                    tmparray = BitConverter.GetBytes((_plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) || (_alternate && !_sls)) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp2));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 32, 2);
                    tmparray = BitConverter.GetBytes(_plp3level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Supp) ? (UInt16)0 : (UInt16)mytools.GetStuffLength(_pwp3));
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 34, 2);
                    tmparray = BitConverter.GetBytes(_sls ? (UInt16)1 : (UInt16)0);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 20, 2);
                    delayval = GetDelay(topbot);
                    switch (topbot)
                    {
                        case 0:
                            tmparray = BitConverter.GetBytes((UInt16)delayval);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                            antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                            AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                            ushort c1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                            tmparray = BitConverter.GetBytes(c1);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                            // P2's direction bit depends only on P2's level, as in mode 0 of this
                            // overload.
                            ushort c2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                            tmparray = BitConverter.GetBytes(c2);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 36, 2);
                            ushort c3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                            tmparray = BitConverter.GetBytes(c3);
                            Array.Reverse(tmparray);
                            System.Buffer.BlockCopy(tmparray, 0, bitmap, 38, 2);
                            break;
                        default:
                            if (_doubleint)
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _topcableloss : (double)Math.Round(_topcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr, (int)_maxpwrdev);
                                ushort d1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(d1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                                ushort d2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 1, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(d2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 36, 2);
                                ushort d3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), 0.0, 0, mytools.GetFrequencyGroup((int)_frequency), 0, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(d3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 38, 2);
                            }
                            else
                            {
                                tmparray = BitConverter.GetBytes((UInt16)delayval);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 22, 2);
                                antapwr = mytools.GetSDXPower(_power, _ready25 == true ? _bottomcableloss : (double)Math.Round(_bottomcableloss), minpwr, maxpwr);
                                AntennaPwrReferenceIndex = (_memberof == 1 || _memberof == 2) && _pmode >= 0 ? _pmode : _memberof == 4 ? 0 : mytools.GetAntennaPwrSwitch(_releasenumber, _ready25, antapwr + _tbpwrdev, (int)_maxpwrdev);
                                UInt16 d1 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP1PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p1ppwr);
                                tmparray = BitConverter.GetBytes(d1);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 30, 2);
                                ushort d2 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP2PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 3, _plp2level == Enum.GetName(plevel, (int)eXPDRSDXPulseLevel.Dev), p1ppwr, ref p2ppwr);
                                tmparray = BitConverter.GetBytes(d2);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 36, 2);
                                ushort d3 = GetCorrectPower(AntennaPwrReferenceIndex, antapwr, GetP3PowerDeviation(), _tbpwrdev, 1, mytools.GetFrequencyGroup((int)_frequency), 2, false, 0.0, ref p3ppwr);
                                tmparray = BitConverter.GetBytes(d3);
                                Array.Reverse(tmparray);
                                System.Buffer.BlockCopy(tmparray, 0, bitmap, 38, 2);
                            }
                            break;
                    }

                    // Period and zero jitter go to the same offsets as in the other overload.
                    tmparray2 = mytools.SwapFourBytes(BitConverter.GetBytes(GetPeriod(_prf)));
                    System.Buffer.BlockCopy(tmparray2, 0, bitmap, 48, 4);
                    jitter = (0);
                    tmparray = BitConverter.GetBytes((UInt16)jitter);
                    Array.Reverse(tmparray);
                    System.Buffer.BlockCopy(tmparray, 0, bitmap, 52, 2);
                    break;
                // Cases 2 to 10 write nothing, so the caller's bytes between 2 and 59 pass through
                // unchanged.
                case 2: //MI6
                    break;
                case 3: //MI5
                    break;
                case 4: //MI7
                    break;
                case 5: //MI8
                    break;
                case 6: //MS
                    break;
                case 7: //MI3 & MI4
                    break;
                case 8: //4ALT
                    break;
                case 9://MI2 INTERLEAVED & ALTERNATIVE
                    break;
                case 10://MS6R (Extra Power Reduction)
                    break;
            }

            // Same ratio rule as the first overload: 1 on top passes, _iratio on interlaced bottom
            // passes.
            short ratio = (short)(topbot == 0 ? 1 : (_interlace ? _iratio : 1));
            tmparray = BitConverter.GetBytes((UInt16)ratio);
            Array.Reverse(tmparray);
            System.Buffer.BlockCopy(tmparray, 0, bitmap, 60, 2);

            // Returns the same array instance that was passed in.
            return bitmap;
        }
    }
}
