/*
 * Converts pulse timing settings into two sampled pulse patterns of 0/1 bytes. GetStuffLength
 * turns each duration into a sample count using CLOCK. GetPulse builds one pattern of P1, a gap
 * and P3, and a second pattern of a low lead-in followed by P2. The patterns are copied into
 * caller buffers, but only when Interrogation is ModeA.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace TPGEPulses
{
    public class TPGEPulse
    {
        /// <summary>
        /// Each sample spans CLOCK thousandths of the input time unit, so every width and spacing
        /// is quantised to this step.
        /// </summary>
        private const int CLOCK = 25;		// has to be one in this entire assembly..
        private double mP1_P2Spacing;
        private double mP1_P3Spacing;
        private double mP3_P4Spacing;
        private double mP1Width;
        private double mP2Width;
        private double mP3Width;
        private double mP4Width;

        public enum InterrogationType { ModeA = 0, ModeC, ModeAModeSAllCall, ModeCModeSAllCall, ModeAOnlyAllCall, ModeCOnlyAllCall }
        private InterrogationType mInterrogation;

        // Accessors
        public InterrogationType Interrogation
        {
            get { return mInterrogation; }
            set { mInterrogation = value; }
        }

        public double P1_P2Spacing
        {
            get { return mP1_P2Spacing; }
            set { mP1_P2Spacing = value; }
        }

        public double P1_P3Spacing
        {
            get { return mP1_P3Spacing; }
            set { mP1_P3Spacing = value; }
        }

        public double P3_P4Spacing
        {
            get { return mP3_P4Spacing; }
            set { mP3_P4Spacing = value; }
        }

        public double P1Width
        {
            get { return mP1Width; }
            set { mP1Width = value; }
        }

        public double P2Width
        {
            get { return mP2Width; }
            set { mP2Width = value; }
        }

        public double P3Width
        {
            get { return mP3Width; }
            set { mP3Width = value; }
        }

        public double P4Width
        {
            get { return mP4Width; }
            set { mP4Width = value; }
        }

        private bool mSLS;
        public bool SLS
        {
            get { return mSLS; }
            set { mSLS = value; }
        }

        /*  Generate Pulse Patterns 
         * ------------------------
         * inputs - byte normal :: normal pulse (LE, P1 + P2)
         *        - byte sls :: P2 pulse (SLS, P1 without the width offset)
         */

        public void GetPulse(byte[] normal, byte[] sls)
        {
            // only Mode A patterns are generated
            if (mInterrogation != InterrogationType.ModeA)
                return;

            // first generate Bits for each pulse
            var p1 = GetStuffLength(mP1Width);
            var p2 = GetStuffLength(mP2Width);
            var p1norm = GetStuffLength(mP1_P2Spacing);
            // This is the low gap between the end of P1 and the start of P3: for example, a
            // spacing of 2.0 gives 80 samples, a width of 0.8 gives 32, and the gap is 48. A
            // spacing shorter than P1Width makes this count negative, and the BitArray constructor
            // then throws.
            var p1sls = GetStuffLength(mP1_P3Spacing) - p1;
            var p3 = GetStuffLength(mP3Width);

            BitArray bp1 = new BitArray(p1);
            BitArray bp2 = new BitArray(p2);
            BitArray bp1norm = new BitArray(p1norm);
            BitArray bpslsP1 = new BitArray(p1sls);
            BitArray bp3 = new BitArray(p3);

            bp1.SetAll(true); 
            bp2.SetAll(true); 
            bp1norm.SetAll(false);
            bpslsP1.SetAll(false);
            bp3.SetAll(true);

            // The first pattern is P1 high, then the gap low, then P3 high, so P3 starts exactly
            // P1_P3Spacing after P1 starts.
            bool[] sp1 = new bool[bp1.Length + bpslsP1.Length + bp3.Length];
            bp1.CopyTo(sp1,0);
            bpslsP1.CopyTo(sp1, bp1.Length);
            bp3.CopyTo(sp1, bp1.Length + bpslsP1.Length);

            // The second pattern holds the line low for P1_P2Spacing and then raises it for P2,
            // which places P2 at its offset from the start of P1.
            bool[] sp2 = new bool[bp1norm.Length + bp2.Length];
            bp1norm.CopyTo(sp2,0);
            bp2.CopyTo(sp2, bp1norm.Length);

            // Normal LE + SP
            byte[] normalOut = new byte[sp1.Length];
            int count = 0;
            foreach (bool b in sp1)
                normalOut[count++] = (byte)(b==false?0:1);
            // The copy is cut to the shorter length, so a small buffer is truncated and a longer
            // one keeps its tail unchanged. A null buffer is skipped.
            if (normal != null)
                Array.Copy(normalOut, normal, Math.Min(normalOut.Length, normal.Length));

            // P1 SLS SP

            byte[] slsOut = new byte[sp2.Length];
            count = 0;
            foreach (bool b in sp2)
                slsOut[count++] = (byte)(b == false ? 0 : 1);
            if (sls != null)
                Array.Copy(slsOut, sls, Math.Min(slsOut.Length, sls.Length));



        }

        // Private Methods
        private int GetStuffLength(double mSec)
        {			// convert it into Symbol Rate
            // Convert.ToInt32 rounds to the nearest integer, with ties going to even. For example,
            // 0.81 gives 810/25 = 32.4, which becomes 32 samples.
            return Convert.ToInt32((mSec * 1000) / CLOCK);
        }

    }
}
