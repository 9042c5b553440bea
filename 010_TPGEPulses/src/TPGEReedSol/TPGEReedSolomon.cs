using System;
using System.Linq;

namespace TPGEReedSol
{
    /// <summary>
    /// Reed-Solomon encoder and decoder over GF(2^8). NPAR, MAXDEG and genPoly are instance state
    /// that every public encoder overwrites, so calls on one instance must not overlap.
    /// </summary>
    public class TPGEReedSolomon
    {


        #region variables

        //Reed Solomon
        private int MAXDEG;           //* Largest code generator
        private int NErrors = 0;      // How many errors were found?
        private int NErasures = 0;    // How many erasures were specified?
        /// <summary>
        /// Also the count of syndromes, and the highest degree Find_Roots evaluates in Lambda.
        /// </summary>
        private int NPAR = 12;        // Number of parity bytes to generate

        /// <summary>
        /// Exponent of the first generator root: the roots are gexp[120], gexp[121], and so on.
        /// compute_genpoly, decode_data and correct_errors_erasures all use it, so they only agree
        /// while they share this value.
        /// </summary>
        private int InitialStartingGaloisTable = 120;

        /// <summary>
        /// Holds two periods, gexp[i + 255] == gexp[i], so gmult can index glog[a] + glog[b] (at
        /// most 508) without a modulo.
        /// </summary>
        int[] gexp = new int[512]; // Contains powers of PE = 0x02;
        /// <summary>
        /// glog[0] is only a placeholder, since zero has no logarithm; gmult tests for zero before
        /// it reads this table.
        /// </summary>
        int[] glog = new int[256]; // Contains the antilog for 2

        /// <summary>
        /// Replaced by compute_genpoly with an array of length 2 * MAXDEG; encode_data reads only
        /// genPoly[0..NPAR-1].
        /// </summary>
        int[] genPoly = new int[256];      // Generator Polynomial. Generic size is 32 bytes
        int[] synBytes = new int[256];     // Syndrome Block (received code with errors)
        int[] ErasureLocs = new int[256]; // Erausure locations
        int[] Omega = new int[256];        // Error-Erasure evaluator polynomial
        int[] Lambda = new int[256];       // Error Locations
        int[] ErrorLocs = new int[256];    // Error locations found by Chein Search

        #endregion

        #region ADSB

        /// <summary>
        /// 18 bytes, the message length CalculateBasicADSBFEC encodes.
        /// </summary>
        public byte[] basicadsb = new byte[] { 0x00, 0xFA, 0xA1, 0x23, 0x55, 0x55, 0x55,
                                               0xC0, 0x00, 0x00, 0x03, 0x54, 0x06, 0x44,
                                               0x32, 0xC0, 0x28, 0x00};

        /// <summary>
        /// 34 bytes, the message length CalculateLongADSBFEC encodes.
        /// </summary>
        public byte[] longadsb = new byte[] { 0x08, 0xFA, 0xA1, 0x23, 0x55, 0x55, 0x55,
                                              0xC0, 0x00, 0x00, 0x03, 0x54, 0x06, 0x44,
                                              0x32, 0xC0, 0x28, 0x0e, 0x1b, 0x4d, 0x09,
                                              0x0c, 0xfc, 0x08, 0x88, 0x74, 0x00, 0x00,
                                              0x00, 0x03, 0x50, 0x00, 0x00, 0x00 };

        #endregion

        #region Ground Uplink

        /// <summary>
        /// 72 bytes, one block of the ground uplink encoder.
        /// </summary>
        public byte[] grounduplink = new byte[] { 0xFA, 0x1F, 0x42, 0x4A, 0xD9, 0xF4, 0xB0, 0x68, 0x14,
                                                 0xBB, 0xC1, 0x40, 0x19, 0x75, 0xCC, 0xBA, 0x86, 0xA6, 0xD9,
                                                 0x6E, 0xDA, 0xD2, 0x19, 0x85, 0x67, 0x2C, 0x1C, 0xDB, 0x81, 0x5E,
                                                 0x69, 0xF4, 0x42, 0x31, 0xD9, 0xA6, 0xEA, 0x90, 0xFC, 0x8F, 0x24,
                                                 0xA0, 0x59, 0xBE, 0x3F, 0x67, 0x41, 0x9B, 0xB1, 0x40, 0xA9, 0xF5, 0x56,
                                                 0x99, 0x24, 0xD1, 0xD3, 0xBD, 0xFA, 0x54, 0x20, 0x90, 0xFF, 0xDF, 0xF1,
                                                 0x9A, 0x15, 0xCA, 0xB2, 0x3B, 0x0C, 0xBD};

        /// <summary>
        /// 20 bytes, one block's parity length.
        /// </summary>
        public byte[] grounduplinkfec = new byte[] { 0xC4, 0x5C, 0x27, 0x31, 0x2D, 0x92, 0x32, 0x81, 0xBC, 0x99,
                                                      0xE4, 0x58, 0xFB, 0x2B, 0x4A, 0x7E, 0x74, 0xD2, 0x43, 0x9A};

        /// <summary>
        /// 432 bytes, six 72-byte blocks, the input length CalculateGroundUplinkFEC consumes; its
        /// first 72 bytes equal grounduplink.
        /// </summary>
        public byte[] grounduplinkmpl = new byte[] { 0xfa, 0x1f, 0x42, 0x4a, 0xd9, 0xf4, 0xb0, 0x68, 0x14, 0xbb,
                                                     0xc1, 0x40, 0x19, 0x75, 0xcc, 0xba, 0x86, 0xa6, 0xd9, 0x6e, 0xda, 0xd2,
                                                     0x19, 0x85, 0x67, 0x2c, 0x1c, 0xdb, 0x81, 0x5e, 0x69, 0xf4, 0x42, 0x31,
                                                     0xd9, 0xa6, 0xea, 0x90, 0xfc, 0x8f, 0x24, 0xa0, 0x59, 0xbe, 0x3f, 0x67,
                                                     0x41, 0x9b, 0xb1, 0x40, 0xa9, 0xf5, 0x56, 0x99, 0x24, 0xd1, 0xd3, 0xbd,
                                                     0xfa, 0x54, 0x20, 0x90, 0xff, 0xdf, 0xf1, 0x9a, 0x15, 0xca, 0xb2, 0x3b,
                                                     0x0c, 0xbd, 0x38, 0x62, 0xca, 0xa7, 0x51, 0xad, 0xe2, 0x4f, 0xf1, 0xb6,
                                                     0x0b, 0x6a, 0x91, 0x0f, 0x9a, 0xd9, 0x77, 0x9d, 0x82, 0x57, 0x91, 0xda,
                                                     0x66, 0xc4, 0x1f, 0x31, 0xc2, 0xf8, 0xaf, 0xee, 0x4f, 0xb1, 0xce, 0x14,
                                                     0x04, 0x01, 0x64, 0xeb, 0xf6, 0x59, 0x91, 0xb8, 0x71, 0x88, 0x20, 0xe3,
                                                     0x70, 0x46, 0x42, 0xf8, 0x84, 0xb4, 0x3e, 0x5b, 0xa2, 0xd1, 0x43, 0xfe,
                                                     0x76, 0xbf, 0x83, 0x16, 0x3f, 0xfc, 0x4b, 0xf9, 0xbb, 0xe2, 0x35, 0xbb,
                                                      0xc6, 0x11, 0x3b, 0xa9, 0x8f, 0x9b, 0xb4, 0x3f, 0xa0, 0x92, 0x0a, 0xb0,
                                                      0x17, 0xcd, 0xb2, 0xa5, 0x40, 0x08, 0x3d, 0xc1, 0x86, 0x2e, 0x76, 0x13,
                                                      0xd6, 0x07, 0x74, 0x91, 0x67, 0x66, 0xa3, 0x2a, 0x9d, 0xa1, 0x7e, 0xa2,
                                                      0x61, 0x07, 0x27, 0xb9, 0xa8, 0x90, 0x07, 0x5a, 0x14, 0x9b, 0xa2, 0x41,
                                                      0x4d, 0xbb, 0x4f, 0xea, 0x0f, 0x9c, 0xef, 0xb8, 0x96, 0x0a, 0xf4, 0x07,
                                                      0x46, 0x88, 0xb1, 0xb8, 0xcc, 0x0c, 0xcf, 0xed, 0x20, 0xbf, 0xf4, 0x63,
                                                      0x09, 0x64, 0x57, 0xbd, 0x9a, 0xa7, 0x61, 0xa7, 0xda, 0x17, 0x9d, 0x9f,
                                                      0xee, 0x0b, 0x80, 0x4f, 0x01, 0x94, 0x5c, 0x3e, 0xd4, 0x61, 0x07, 0xdc,
                                                      0x28, 0xa1, 0x86, 0x8b, 0xd0, 0x4e, 0x3d, 0x3e, 0x47, 0x86, 0xf9, 0x57,
                                                      0x8b, 0x11, 0x69, 0x4b, 0x82, 0x98, 0xb3, 0x3b, 0xc8, 0x8e, 0x5a, 0x92,
                                                      0x9e, 0x89, 0x1c, 0x4e, 0xd9, 0x70, 0x70, 0xfe, 0x89, 0x0b, 0xde, 0x2f,
                                                      0xfc, 0xd8, 0x45, 0x3f, 0xee, 0xc3, 0xd4, 0xd8, 0x0e, 0x8b, 0x57, 0x0c,
                                                      0xdc, 0x11, 0xfe, 0xca, 0x03, 0xce, 0x53, 0x34, 0xf9, 0x9e, 0x0d, 0x82,
                                                      0x5c, 0xaf, 0x5c, 0x7d, 0x4c, 0xc2, 0xf7, 0xc1, 0x59, 0x08, 0xf4, 0x5e,
                                                      0x0b, 0xba, 0x31, 0x26, 0x8c, 0xc3, 0xed, 0x43, 0x09, 0x26, 0x50, 0x8e,
                                                      0x4a, 0x87, 0xe4, 0xd6, 0xa3, 0xdd, 0x67, 0x57, 0xa8, 0x32, 0xdc, 0xa8,
                                                      0x52, 0x1a, 0x57, 0x5d, 0x08, 0x25, 0xd8, 0x54, 0xaf, 0xe1, 0x3a, 0x58,
                                                      0xfa, 0x61, 0x10, 0xbb, 0x29, 0xcf, 0xdd, 0x7e, 0x0d, 0x87, 0x2f, 0x94,
                                                      0xaf, 0xa6, 0x4c, 0x81, 0xce, 0x1c, 0x2b, 0x45, 0x7e, 0x33, 0xe2, 0x53,
                                                      0xd2, 0x8a, 0x21, 0x17, 0xef, 0x01, 0x82, 0xfa, 0xf4, 0x86, 0x48, 0xbc,
                                                      0xe4, 0x5d, 0x42, 0xc2, 0xfd, 0x2b, 0x73, 0x78, 0xb4, 0x2b, 0xbc, 0xe6,
                                                      0x23, 0xa5, 0x22, 0x8d, 0xba, 0x86, 0xe6, 0xa6, 0x10, 0xa5, 0x23, 0x62,
                                                      0xe7, 0xb4, 0x7d, 0x51, 0x89, 0xd0, 0x44, 0x60, 0x65, 0x70, 0x7b, 0x39,
                                                      0xdc, 0x06, 0x18, 0x02, 0x4e, 0x72, 0x21, 0xa2, 0x3c, 0x1e, 0x40, 0x2f,
                                                      0xF3, 0xDD};

        /// <summary>
        /// 120 bytes, six 20-byte parity groups, matching CalculateGroundUplinkFEC's output length;
        /// its first 20 bytes equal grounduplinkfec.
        /// </summary>
        public byte[] grounduplinkmfec = new byte[] { 0xC4, 0x5C, 0x27, 0x31, 0x2D, 0x92, 0x32, 0x81, 0xBC, 0x99,
                                                      0xE4, 0x58, 0xFB, 0x2B, 0x4A, 0x7E, 0x74, 0xD2, 0x43, 0x9A,
                                                      0xDA, 0xA4, 0x4D, 0x72, 0xEB, 0xA3, 0x03, 0x37, 0x41, 0x03,
                                                      0xDE, 0x72, 0x61, 0x2A, 0x57, 0x73, 0x56, 0x5D, 0xE2, 0x76,
                                                      0x1A, 0xCF, 0xCC, 0xBE, 0x12, 0xED, 0x63, 0x88, 0x2C, 0x9F,
                                                      0x28, 0xFD, 0x34, 0x8A, 0x02, 0x70, 0x8D, 0xBA, 0x40, 0xED,
                                                      0xCA, 0xC3, 0x1C, 0x60, 0x16, 0xFC, 0x08, 0xA5, 0xFC, 0x5E,
                                                      0x3E, 0x6E, 0xFD, 0x03, 0x6F, 0xC3, 0x19, 0xD2, 0x81, 0xD3,
                                                      0x86, 0xD2, 0x35, 0xAC, 0x7B, 0x9B, 0x40, 0x8A, 0xDC, 0x46,
                                                      0xE6, 0x13, 0xFB, 0x6A, 0xEC, 0x35, 0xA4, 0x27, 0x86, 0x3A,
                                                      0x16, 0x40, 0xFC, 0xFC, 0xDD, 0x53, 0x60, 0xE0, 0x39, 0x81,
                                                      0x4E, 0x3D, 0x04, 0x6C, 0x19, 0x8D, 0x2E, 0xCA, 0x6B, 0x5E};

        #endregion

        #region constructor

        public TPGEReedSolomon()
        {
           // The exp and log tables are built only here and are read-only afterwards.
           init_exp_table();
        }

        #endregion

        //init routine that sets up tables
        private void init_exp_table()
        {
            // Builds gexp by repeated doubling in an 8-bit shift register, then glog as its
            // inverse.
            int sr = 0;
            int srbit0, srbit1, srbit2, srbit3, srbit4, srbit5, srbit6, srbit7;
            srbit0 = srbit1 = srbit2 = srbit3 = srbit4 = srbit5 = srbit6 = srbit7 = sr;
            int i;
            srbit0 = 1;
            // first element is a one
            gexp[0] = 1;

            // but it is a Zero in Galios
            gexp[255] = gexp[0];
            glog[0] = 0;
            for (i = 1; i < 256; i++)
            {
                // Each step shifts left and, when bit 7 falls out, XORs it into bits 7, 2, 1 and
                // 0, which reduces modulo x^8 + x^7 + x^2 + x + 1. Example: gexp[7] = 128 gives
                // gexp[8] = 1 + 2 + 4 + 128 = 135.
                int prev = srbit7;
                srbit7 = srbit6 ^ prev;
                srbit6 = srbit5;
                srbit5 = srbit4;
                srbit4 = srbit3;
                srbit3 = srbit2;
                srbit2 = srbit1 ^ prev;
                srbit1 = srbit0 ^ prev;
                srbit0 = prev;

                gexp[i] = srbit0 + srbit1 * 2 + srbit2 * 4 +
                          srbit3 * 8 + srbit4 * 16 + srbit5 * 32 +
                          srbit6 * 64 + srbit7 * 128;
                // For i = 255 this writes gexp[510], the last index gmult can reach.
                gexp[i + 255] = gexp[i];
            }

            // Now Calculate LOG table entries.
            // THis is Brute Force and variables
            //     should be freed afterwards.
            for (i = 1; i < 256; i++)
            {
                // The first match wins, so glog[1] = 0 from gexp[0] and not 255.
                for (int j = 0; j < 256; j++)
                {
                    if (gexp[j] == i)
                    {
                        glog[i] = j;
                        break;
                    }
                }
            }

        }
        // x alpha a = x alpha (n + Q) for all integers n,Q
        // Multiplication uses the anti-log table
        private int gmult(int a, int b)
        {
            int i, j;

            // Required because glog[0] is not a real logarithm.
            if (a == 0 || b == 0)
                return (0);

            i = glog[a];
            j = glog[b];
            // i and j are each 0..254, so i + j stays within the doubled table.
            return (gexp[i + j]);
        }
        // Inverse is similar
        private int ginv(int elt)
        {
            // a^-1 = a^(255 - log a). Example: ginv(2) = gexp[254]. glog is 0..254 here, so the
            // index is 1..255.
            return (gexp[255 - glog[elt]]);
        }

        private int[] zero_poly(int[] poly)
        {
            // Clears only the first MAXDEG entries; anything beyond them in a longer array is left
            // as it was.
            for (int i = 0; i < MAXDEG; i++)
                poly[i] = 0;

            return (poly);
        }
        // Multiplies two polynomials
        // Each polynomial is one dimensional array
        //      of bytes - poly[0] poly[1]...etc.
        private int[] mult_polys(int[] p1, int[] p2)  // p1 input and Output
        {
            // Returns a new array of 2 * MAXDEG coefficients and modifies neither input. Only the
            // first MAXDEG terms of each input are read, and terms past 2 * MAXDEG - 1 are
            // dropped.
            int k, i;
            int[] tmp1 = new int[MAXDEG * 2];
            int[] p3 = new int[MAXDEG * 2];  // tells us what to xor

            // Start Polynomial multiplication
            for (k = 0; k < MAXDEG * 2; k++)
                p3[k] = 0;

            for (k = 0; k < MAXDEG; k++)
            {

                for (i = MAXDEG; i < MAXDEG * 2; i++)
                    tmp1[i] = 0;

                for (i = 0; i < MAXDEG; i++)
                    tmp1[i] = gmult(p2[i], p1[k]);

                // Shifts by k in place; descending order reads each source before it is
                // overwritten.
                for (i = MAXDEG * 2 - 1; i >= k; i--)
                    tmp1[i] = tmp1[i - k];
                for (i = 0; i < k; i++)
                    tmp1[i] = 0;

                // Time To Xor
                for (i = 0; i < MAXDEG * 2; i++)
                {
                    p3[i] = p3[i] ^ tmp1[i];
                }
            }
            return (p3);
        }
        private int[] copy_poly(int[] src)
        {
            int i;
            // The copy has only MAXDEG entries, whatever the source length.
            int[] dst = new int[MAXDEG];

            for (i = 0; i < MAXDEG; i++)
                dst[i] = src[i];

            return (dst);
        }
        // Scalar polynomial multiplication
        private int[] scale_poly(int k, int[] poly)
        {
            // Scales in place and returns the same array.
            for (int i = 0; i < MAXDEG; i++)
                poly[i] = gmult(k, poly[i]);

            return (poly);
        }
        // Multiply by z means shifting all bytes up by 1
        //  (Treat byte array as an array of cells from 0..., 
        //  where each cell is one byte).
        private int[] mul_z_poly(int[] src)
        {
            int i;

            // Shifts in place; the coefficient at MAXDEG - 1 is lost.
            for (i = MAXDEG - 1; i > 0; i--)
                src[i] = src[i - 1];
            src[0] = 0;

            return (src);
        }
        // Polynomial Addition
        private int[] add_polys(int[] dst, int[] src)
        {
            // GF(2^8) addition is XOR, in place on dst.
            for (int i = 0; i < MAXDEG; i++)
                dst[i] ^= src[i];

            return (dst);
        }

        // Finds the error or erasure Locator Polynomial. 
        // The Euclidean algorithmic method can also be used.
        private void Modified_Berlekamp_Massey()
        {
            // Berlekamp-Massey seeded with the erasure locator, so only syndromes
            // NErasures..NPAR-1 are processed. It leaves the locator in Lambda and the evaluator
            // in Omega.
            int n, L, L2, k, d, i;
            int[] psi = new int[MAXDEG];
            int[] psi2 = new int[MAXDEG];
            int[] D = new int[MAXDEG];
            int[] gamma = new int[MAXDEG];

            gamma = init_gamma(gamma);
            D = copy_poly(gamma);
            D = mul_z_poly(D);
            psi = copy_poly(gamma);
            // k = -1 makes the first length test compare L with n + 1.
            k = -1;
            L = NErasures;
            for (n = NErasures; n < NPAR; n++)
            {
                d = compute_discrepancy(psi, synBytes, L, n);

                if (d != 0)
                {
                    // The update goes into psi2 because the old psi is still needed to rebuild D
                    // when the length grows.
                    for (i = 0; i < MAXDEG; i++)
                        psi2[i] = psi[i] ^ gmult(d, D[i]);

                    // The locator length grows to n - k, and D becomes the previous psi scaled by
                    // 1/d.
                    if (L < (n - k))
                    {
                        L2 = n - k;
                        k = n - L;

                        for (i = 0; i < MAXDEG; i++)
                            D[i] = gmult(psi[i], ginv(d));
                        L = L2;
                    }

                    for (i = 0; i < MAXDEG; i++)
                        psi[i] = psi2[i];
                }

                // D is shifted every iteration, whether or not the discrepancy was zero.
                D = mul_z_poly(D);
            }

            for (i = 0; i < MAXDEG; i++)
                Lambda[i] = psi[i];
            compute_modified_omega();
        }

        private int[] init_gamma(int[] gamma)
        {
            // Builds the product of (1 + gexp[loc] z) over all erasures: each pass adds gamma *
            // gexp[loc] * z to gamma. With no erasures it stays 1.
            int k, i;
            int[] e = new int[MAXDEG];

            gamma = zero_poly(gamma);
            e = zero_poly(e);

            gamma[0] = 1;

            for (i = 0; i < NErasures; i++)
            {
                e = copy_poly(gamma);
                e = scale_poly(gexp[ErasureLocs[i]], e);
                e = mul_z_poly(e);
                gamma = add_polys(gamma, e);
            }

            return (gamma);
        }

        private int compute_discrepancy(int[] lambda, int[] S, int L, int n)
        {
            int i, sum = 0;

            // Reads S[n - i] for i up to L, so it requires L <= n; the loop in
            // Modified_Berlekamp_Massey keeps this by starting at n = L = NErasures.
            for (i = 0; i <= L; i++)
                sum ^= gmult(lambda[i], S[n - i]);

            return (sum);
        }

        private void compute_modified_omega()
        {
            int i;
            int[] product = new int[MAXDEG * 2];

            // Omega = Lambda * S mod z^NPAR; the higher terms of the product are discarded.
            product = mult_polys(Lambda, synBytes);
            Omega = zero_poly(Omega);
            for (i = 0; i < NPAR; i++)
                Omega[i] = product[i];
        }

        // Error correction circuit
        private void Find_Roots()
        {
            int sum, r;

            NErrors = 0;

            // Tries every nonzero field element gexp[r]. A root at r maps to error location 255 -
            // r, counted back from the last codeword byte.
            for (r = 1; r < 256; r++)
            {
                sum = 0;
                for (int i = 0; i < (NPAR + 1); i++)
                {

                    int gexppos = i * r % 255;
                    int galmult = gmult(gexp[gexppos], Lambda[i]);
                    sum ^= galmult;
                }
                if (sum == 0)
                {
                    ErrorLocs[NErrors] = 255 - r;
                    NErrors++;
                }
            }

        }
        // Data input and Parity bytes Output
        private byte[] encode_data(byte[] message, int nbytes)
        {
            // Systematic encoder: the shift register is left holding message(x) * x^NPAR mod
            // genPoly(x). message must hold at least nbytes bytes. LFSRi[NPAR] is never used.
            int i, LFSR, dbyte, j;
            int[] LFSRi = new int[NPAR + 1];
            byte[] parity = new byte[NPAR];

            for (i = 0; i < NPAR + 1; i++)
                LFSRi[i] = 0;

            for (i = 0; i < nbytes; i++)
            {
                // Feedback is the input byte XOR the highest-degree register stage.
                dbyte = (message[i] ^ LFSRi[NPAR - 1]);

                for (j = NPAR - 1; j > 0; j--)
                    LFSRi[j] = LFSRi[j - 1] ^ gmult(genPoly[j], dbyte);

                LFSRi[0] = gmult(genPoly[0], dbyte);
            }

            // parity[0] is the x^0 coefficient, so the highest-degree parity byte comes last.
            for (i = 0; i < NPAR; i++)
                parity[i] = (byte)LFSRi[i];
            return parity;
        }

        // Check GF(2^8) Syndrome Bytes
        private void decode_data(byte[] data, int nbytes)
        {
            // Horner evaluation of the codeword at gexp[120 + j] for j = 0..NPAR-1, with data[0]
            // as the highest-degree term. All syndromes are zero exactly when the codeword is
            // divisible by genPoly.
            int sum, i, j;

            for (j = 0; j < NPAR; j++)
            {
                sum = 0;

                for (i = 0; i < nbytes; i++)
                    sum = data[i] ^ gmult(gexp[j + InitialStartingGaloisTable], sum);

                synBytes[j] = sum;
            }
        }

        private int check_syndrome()
        {
            // Returns 1 if any syndrome is nonzero and 0 otherwise.
            int i, nz = 0;

            for (i = 0; i < NPAR; i++)
            {
                if (synBytes[i] != 0)
                {
                    nz = 1;
                    break;
                }
            }
            return nz;
        }

        private byte[] correct_errors_erasures(byte[] codeword,
             int csize, int nerasures, int[] erasures)
        {
            int r, i, j, err;

            /* If you know the values of NPAR and the Generator Polynomial coefficients,*/
            /* You can save a little by placing the constants in the locator polynomial here.*/
            NErasures = nerasures;

            // Erasure locations must be in place before Modified_Berlekamp_Massey, which reads
            // them through init_gamma.
            for (i = 0; i < NErasures; i++)
                ErasureLocs[i] = erasures[i];

            // Order matters: Find_Roots reads Lambda, and the correction step reads Omega; both
            // are produced here.
            Modified_Berlekamp_Massey();
            Find_Roots();

            if ((NErrors <= NPAR) && NErrors > 0)
            {
                /* Fix errors and Erasures */
                for (i = 0; i < NErrors; i++)
                {
                    // Every location is checked before any byte changes, so a location past the
                    // codeword leaves codeword exactly as it came in.
                    if (ErrorLocs[i] >= csize)
                    {
                        return codeword;  // Error Correction Failed
                    }
                }

                for (i = 0; i < NErrors; i++)
                {

                    err = ErrorLocs[i];
                    /* Evaluate Omega (error evaluator polynomial) */

                    int z;
                    int numerator = 0;
                    for (j = 0; j < MAXDEG; j++)
                    {
                        // Evaluates Omega at the inverse of the error location, offset by the
                        // first root exponent 120.
                        int powercheck = (255 - err) * (j + InitialStartingGaloisTable - 1) % 255;

                        int xorNum = gexp[powercheck];
                        numerator ^= gmult(Omega[j], xorNum);
                    }

                    /* Evaluate Lamba' (derivative) */
                    int den = 0;
                    // In GF(2) the formal derivative keeps only the odd-power terms of Lambda.
                    for (j = 1; j < MAXDEG; j += 2)
                    {
                        den ^= gmult(Lambda[j], gexp[((255 - err) * (j - 1)) % 255]);
                    }
                    /* Apply error to data */
                    z = gmult(numerator, ginv(den));
                    // Locations count from the end of the codeword. Example: csize 30, err 0
                    // patches codeword[29].
                    codeword[csize - err - 1] ^= (byte)z;
                }
                return codeword;
            }
            return codeword;
        }

        // This is a direct implementation of the Generator Polynomial equation.
        //The reed-Solomon encoder takes l information symbols and outputs an
        //          n byte code block. The user selects n and l. Of the l information
        //          symbols, n-l are check symbols and l-(2*t) are message. 
        //          t is equal to the number of symbol errors which can be
        //          corrected. Additionally, e errors and f erasures can be
        //          decoded as long as:
        //
        //          2*e + f <= n - l
        //
        //          GAlois Field Mul and div operations are used. The output array genPoly
        //          contains the coefficients of this polynomial.
        private int[] compute_genpoly(int nbytes)
        {
            // Builds the product of (x + gexp[119 + i]) for i = 1..nbytes. The callers pass NPAR,
            // giving a monic polynomial of degree NPAR; for NPAR 12 the roots are
            // gexp[120]..gexp[131].
            int i, j;
            int[] p = new int[256];
            int[] pg = new int[256];
            int[] tmp_pg = new int[(MAXDEG * 2)];
            pg = zero_poly(pg);

            // Starting from 1 makes the first product equal the first factor.
            pg[0] = 1;

            // (x - e(i))
            // For each of the 0 thrugh NPAR - 1 possible solutions 
            for (i = 1; i <= nbytes; i++)
            {
                p = zero_poly(p);
                // Subtraction equals addition in GF(2), so x - a^n is stored as x + a^n.
                p[0] = gexp[i + InitialStartingGaloisTable - 1];  //Solutions to x
                p[1] = 1;  //coefficient of x

                // Multiply (x + a^n) for n = 1 to nbytes 
                tmp_pg = mult_polys(p, pg);
                // Copies 2 * nbytes terms, which is MAXDEG when nbytes == NPAR.
                for (j = 0; j < (2 * nbytes); j++)
                    pg[j] = tmp_pg[j];
            }
            // Coefficient 0 is the constant term, and index NPAR holds the leading 1.
            return tmp_pg;
        }


        // Main TPGE overrides

        #region ADSB Code

        /// <summary>
        /// ADS-B Message XOR&acute;d with the PI field on output. Basic L = 18, P = 12
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public byte[] CalculateBasicADSBFEC(byte[] msg)
        {
            // NPAR, then MAXDEG, then genPoly: each one depends on the one before it.
            NPAR = 12;
            MAXDEG = 2 * NPAR;
            genPoly = compute_genpoly(NPAR);
            // msg must hold at least 18 bytes. The result is a new 12-byte parity array.
            return encode_data(msg, 18);
        }

        /// <summary>
        /// ADS-B Message XOR&acute;d with the PI field on output. Long L = 34, P = 14;
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public byte[] CalculateLongADSBFEC(byte[] msg)
        {
            NPAR = 14;
            MAXDEG = 2 * NPAR;
            genPoly = compute_genpoly(NPAR);
            // msg must hold at least 34 bytes. The result is a new 14-byte parity array.
            return encode_data(msg, 34);
        }

        #endregion

        #region Ground Uplink Code

        public byte[] CalculateGroundUplinkFEC(byte[] msg)
        {
            // 6 blocks times 20 parity bytes = 120.
            byte[] ret = new byte[120];
            NPAR = 20;
            MAXDEG = 2 * NPAR;
            genPoly = compute_genpoly(NPAR);

            int rpos = 0;
            int fecpos = 0;

            byte[] workbuff = new byte[72];

            do
            {
                // msg must hold at least 432 bytes. Each copy overwrites all 72 bytes of workbuff,
                // so nothing carries over between blocks.
                System.Buffer.BlockCopy(msg, rpos, workbuff, 0, 72);
                byte[] fec = encode_data(workbuff, 72);
                
                //So let me get this straight.  We get the data
                //Then we take 72 symbols and do Reed-Solomon FEC.
                //Then we REVERSE ORDER.
                System.Array.Reverse(fec);

                // Block b's parity lands at ret[20b..20b+19]. Example: block 2 reads msg[144..215]
                // and fills ret[40..59]. The loop stops after rpos reaches 432.
                System.Buffer.BlockCopy(fec, 0, ret, fecpos, 20);
                rpos += 72;
                fecpos += 20;

            } while (rpos < 432);
            return ret;        
        }

        #endregion


        #region utility code

        /// Data Generator
        /// * Scenario 1: {LONG} - 112 Bytes
        /// o UF:0x00-0x0A
        /// o IDENT:0x0B-0x0F
        /// o ES:0x10-0x21
        /// o PI:0x22-0x2F
        /// 
        /// * Scenario 2: {LONG} - 224 Bytes
        /// o UF:0x00-0x0A
        /// o IDENT:0x0B-0x0F
        /// o ES:0x10-0x21
        /// o PI:0x22-0x2F
        /// o UF:0x30-0x3A
        /// o IDENT:0x3B-0x3F
        /// o ES:0x40-0x51
        /// o PI:0x52-0x5F
        /// 
        /// * Scenario 3: {LONG} - 336 Bytes
        /// o UF:0x00-0x0A0x30-0x3A0x60-0x6A
        /// o IDENT:0x0B-0x0F0x3B-0x3F0x6B-0x6F
        /// o ES:0x10-0x21 0x40-0x51 0x70-0x81
        /// o PI:0x22-0x2F0x52-0x5F0x82-0x8F
        /// 
        /// * Scenario 4: {LONG} - 448 Bytes
        /// o UF:0x00-0x0A0x30-0x3A 0x60-0x6A 0x90-0x9A
        /// o IDENT:0x0B-0x0F0x3B-0x3F0x6B-0x6F0x9B-0x9F
        /// o ES:0x10-0x21 0x40-0x51 0x70-0x81 0xA0-0xB1
        /// o PI:0x22-0x2F 0x52-0x5F 0x82-0x8F 0xB2-0xBF
        ///   
        /// * Scenario 5: {BASIC} - 260 Bytes
        /// o UF:0x00-0x0A0x30-0x3A 0x60-0x6A 0x90-0x9A
        /// o IDENT:0x0B-0x0F0x3B-0x3F0x6B-0x6F0x9B-0x9F
        /// o ES:0x10-0x21 0x40-0x51 0x70-0x81 0xA0-0xB1
        /// o PI:0x22-0x2F 0x52-0x5F 0x82-0x8F 0xB2-0xBF
        /// <param name="DataSet"></param>
        /// <returns></returns>
        public byte[] GenerateRetriggerableDataSet(int DataSet)
        {
            // Lengths follow the layouts below: 48 = 34 + 14, 64 = 16 + 48, 80 = 32 + 48, 83 = 80
            // + 3, and 107 = 56 + 48 + 3.
            int DataSetLength = 0;
            //Figure out how large the byte array is, length-wise.
            switch (DataSet)
            {
                case 0:
                    DataSetLength = 48;
                    break;
                case 1:
                    DataSetLength = 64;
                    break;
                case 2:
                    DataSetLength = 80;
                    break;
                case 3:
                    DataSetLength = 83;
                    break;
                // Any DataSet other than 0..4 also gets 107 bytes, but the second switch fills
                // none of them, so the array stays all zero.
                default:
                    DataSetLength = 107;
                    break;
            }

            byte[] DataSetBytes = new byte[DataSetLength];

            //Create a 34 byte array and a 14 byte array, ready for encoding.
            byte[] TempADSB = new byte[34];
            byte[] TempParity = new byte[14];


            switch (DataSet)
            {
                case 0:
                    // LONG - 27 random bytes, build 2 bytes.

                    byte[] TempByte = GenerateRandomData(27);

                    // Bytes 0..26 are random, 27..31 fixed, and 32..33 random; all 34 are encoded,
                    // and the parity goes to 34..47.
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 0, 27);

                    DataSetBytes[27] = 0x0E;
                    DataSetBytes[28] = 0xAC;
                    DataSetBytes[29] = 0xDD;
                    DataSetBytes[30] = 0xA4;
                    DataSetBytes[31] = 0xE2;


                    TempByte = GenerateRandomData(2);

                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 32, 2);

                    // Do some wonderful copy/paste
                    System.Buffer.BlockCopy(DataSetBytes, 0, TempADSB, 0, 34);

                    // FEC time!
                    TempParity = CalculateLongADSBFEC(TempADSB);

                    //Copy the FEC into the next array slot
                    System.Buffer.BlockCopy(TempParity, 0, DataSetBytes, 34, 14);

                    break;
                case 1:
                    // See scenario 2.

                    TempByte = GenerateRandomData(11);
                    // Bytes 0..10 are random and 11..15 fixed; random 16..49 are encoded, with
                    // parity at 50..63.
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 0, 11);
                    DataSetBytes[11] = 0x0E;
                    DataSetBytes[12] = 0xAC;
                    DataSetBytes[13] = 0xDD;
                    DataSetBytes[14] = 0xA4;
                    DataSetBytes[15] = 0xE2;
                    TempByte = GenerateRandomData(34);
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 16, 34);
                    // Do some wonderful copy/paste
                    System.Buffer.BlockCopy(DataSetBytes, 16, TempADSB, 0, 34);
                    // FEC time!
                    TempParity = CalculateLongADSBFEC(TempADSB);
                    //Copy the FEC into the next array slot
                    System.Buffer.BlockCopy(TempParity, 0, DataSetBytes, 50, 14);

                    break;
                case 2:
                    // See scenario 3.

                    TempByte = GenerateRandomData(11);
                    // Two 16-byte heads (11 random plus 5 fixed); the encoded 34 bytes are 32..65,
                    // with parity at 66..79.
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 0, 11);
                    DataSetBytes[11] = 0x0E;
                    DataSetBytes[12] = 0xAC;
                    DataSetBytes[13] = 0xDD;
                    DataSetBytes[14] = 0xA4;
                    DataSetBytes[15] = 0xE2;

                    TempByte = GenerateRandomData(11);
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 16, 11);

                    DataSetBytes[27] = 0x0E;
                    DataSetBytes[28] = 0xAC;
                    DataSetBytes[29] = 0xDD;
                    DataSetBytes[30] = 0xA4;
                    DataSetBytes[31] = 0xE2;

                    TempByte = GenerateRandomData(34);
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 32, 34);

                    // Do some wonderful copy/paste
                    System.Buffer.BlockCopy(DataSetBytes, 32, TempADSB, 0, 34);
                    // FEC time!
                    TempParity = CalculateLongADSBFEC(TempADSB);
                    //Copy the FEC into the next array slot
                    System.Buffer.BlockCopy(TempParity, 0, DataSetBytes, 66, 14);
                    break;
                case 3:
                    // See scenario 4.
                    TempByte = GenerateRandomData(11);
                    // The encoded 34 bytes at 32..65 include the fixed bytes at 51..55. Parity
                    // goes to 66..79.
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 0, 11);
                    DataSetBytes[11] = 0x0E;
                    DataSetBytes[12] = 0xAC;
                    DataSetBytes[13] = 0xDD;
                    DataSetBytes[14] = 0xA4;
                    DataSetBytes[15] = 0xE2;

                    TempByte = GenerateRandomData(11);
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 16, 11);

                    DataSetBytes[27] = 0x0E;
                    DataSetBytes[28] = 0xAC;
                    DataSetBytes[29] = 0xDD;
                    DataSetBytes[30] = 0xA4;
                    DataSetBytes[31] = 0xE2;

                    TempByte = GenerateRandomData(19);
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 32, 19);

                    DataSetBytes[51] = 0x0E;
                    DataSetBytes[52] = 0xAC;
                    DataSetBytes[53] = 0xDD;
                    DataSetBytes[54] = 0xA4;
                    DataSetBytes[55] = 0xE2;

                    TempByte = GenerateRandomData(10);
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 56, 10);

                    // Do some wonderful copy/paste
                    System.Buffer.BlockCopy(DataSetBytes, 32, TempADSB, 0, 34);
                    // FEC time!
                    TempParity = CalculateLongADSBFEC(TempADSB);
                    //Copy the FEC into the next array slot
                    System.Buffer.BlockCopy(TempParity, 0, DataSetBytes, 66, 14);

                    //Ooops.  Forgot the bit @ the end.
                    TempByte = GenerateRandomData(3);
                    // Trailing random bytes 80..82 fill the 83-byte length.
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 80, 3);

                    break;
                case 4:
                    // See scenario 4.
                    TempByte = GenerateRandomData(11);
                    // Three 16-byte heads; the encoded 34 bytes are 56..89, parity 90..103, and
                    // random 104..106.
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 0, 11);
                    DataSetBytes[11] = 0x0E;
                    DataSetBytes[12] = 0xAC;
                    DataSetBytes[13] = 0xDD;
                    DataSetBytes[14] = 0xA4;
                    DataSetBytes[15] = 0xE2;

                    TempByte = GenerateRandomData(11);
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 16, 11);

                    DataSetBytes[27] = 0x0E;
                    DataSetBytes[28] = 0xAC;
                    DataSetBytes[29] = 0xDD;
                    DataSetBytes[30] = 0xA4;
                    DataSetBytes[31] = 0xE2;

                    TempByte = GenerateRandomData(19);
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 32, 19);

                    DataSetBytes[51] = 0x0E;
                    DataSetBytes[52] = 0xAC;
                    DataSetBytes[53] = 0xDD;
                    DataSetBytes[54] = 0xA4;
                    DataSetBytes[55] = 0xE2;

                    TempByte = GenerateRandomData(34);
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 56, 34);

                    // Do some wonderful copy/paste
                    System.Buffer.BlockCopy(DataSetBytes, 56, TempADSB, 0, 34);
                    // FEC time!
                    TempParity = CalculateLongADSBFEC(TempADSB);
                    //Copy the FEC into the next array slot
                    System.Buffer.BlockCopy(TempParity, 0, DataSetBytes, 90, 14);

                    //Ooops.  Forgot the bit @ the end.
                    TempByte = GenerateRandomData(3);
                    System.Buffer.BlockCopy(TempByte, 0, DataSetBytes, 104, 3);

                    break;
                default:
                    break;
            }

            //And then we're done, return it.
            return DataSetBytes;
        }

        /// <summary>
        /// Generate random data for ADS-B messages.  This is being done so that
        /// we'll use a pseudo-random number generator to do the work.  It should be fine.  IT BETTER BE FINE.
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public byte[] GenerateRandomData(int size)
        {
            // size 0 returns an empty array.
            byte[] retarray = new byte[size];

            System.Random rand = new Random();

            for (int count = 0; count < size; count++)
            {
                // Next(256) returns 0..255, so the cast never truncates.
                retarray[count] = (byte)rand.Next(256);
            }
            return retarray;
        }

        #endregion

    }
}
