/*
 * Reads a comma-separated DO-260 test file into the control's dataset tables, timing fields and
 * mode selector, and builds reply waveforms as strings of '0' and '1' slots that
 * myTools.GetBytesAsc turns into bytes. LoadDO260Test checks three header lines, then walks four
 * sections in a fixed order and hands each row to a per-section updater; PopulateTestDescription
 * runs only when the whole load succeeds. The waveform builders turn every position and width into
 * slots at 40 per unit. GetMSReplyPulse takes its chip lists from GetListEnergyChips and
 * GetListBadChips, which both read row 0 of the Special table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

using DorbeVan;
using TPGEReedSol;
using TPGEUtilities;

namespace AlvaLor
{
    #region TPGETxDO260

    public partial class TPGETxDO260 : UserControl
    {
        #region LoadTest

        /// <summary>
        /// Applies one line of the Mode S pulse section to three tables: the delta-width,
        /// delta-position and enable rows found by the key in field 0. Fields 1 to 4 are the pulse
        /// names, the width, the position and the enable flag.
        /// </summary>
        void UpdateOneModeSPulseInfo( string line )
        {
            Type et = typeof( eModeSPulseTableCols );
            // Example: a line "K,P2,15,-3,False" writes 15 to the P2 column of the width row, -3
            // to the P2 column of the position row and false to the P2 column of the enable row. A
            // line with fewer than five fields throws when a branch indexes past the end.
            string[] tokens = line.Split( new char[] { ',' } );

            // Both locals are only out targets for TryParse and are reused by every branch, so
            // nothing carries over from one column to the next.
            short val = 0;
            bool enabled = true;

            // Each lookup returns an array, and only element 0 is ever edited, so any further rows
            // that match the same key are left alone.
            DataRow[] drdelwidth = GetModeSPulseDeltaWidth( tokens[0] );
            DataRow[] drdelpos = GetModeSPulseDeltaPosition( tokens[0] );
            DataRow[] dren = GetModeSPulseEnable( tokens[0] );

            // The match is a case-insensitive substring test against the enum name, and the four
            // tests are separate ifs. A field that contains more than one name therefore updates
            // every matching column with the same three values.
            if( tokens[1].ToUpper().Contains( Enum.GetName( et, eModeSPulseTableCols.P1 ).ToUpper() ) )
            {
                // The update runs only when the first row exists and has columns; the same check
                // guards each of the three tables in every branch.
                if( drdelwidth[0] != null && drdelwidth[0].ItemArray.Length > 0 )
                {
                    drdelwidth[0].BeginEdit();
                    // A width that is not a valid short, such as "abc" or "40000", is stored as 0,
                    // not rejected.
                    drdelwidth[0][( int )eModeSPulseTableCols.P1] = ( short.TryParse( tokens[2], out val ) ? val : ( short )0 );
                    drdelwidth[0].EndEdit();
                }

                if( drdelpos[0] != null && drdelpos[0].ItemArray.Length > 0 )
                {
                    drdelpos[0].BeginEdit();
                    drdelpos[0][( int )eModeSPulseTableCols.P1] = ( short.TryParse( tokens[3], out val ) ? val : ( short )0 );
                    drdelpos[0].EndEdit();
                }

                if( dren[0] != null && dren[0].ItemArray.Length > 0 )
                {
                    dren[0].BeginEdit();
                    // An enable field that bool.TryParse cannot read leaves the pulse enabled
                    // (true), so only an explicit "False" in any letter case turns it off.
                    dren[0][( int )eModeSPulseTableCols.P1] = bool.TryParse( tokens[4], out enabled ) ? enabled : true;
                    dren[0].EndEdit();
                }
            }
            // Same three writes as the P1 branch, aimed at the P2 column.
            if( tokens[1].ToUpper().Contains( Enum.GetName( et, eModeSPulseTableCols.P2 ).ToUpper() ) )
            {
                if( drdelwidth[0] != null && drdelwidth[0].ItemArray.Length > 0 )
                {
                    drdelwidth[0].BeginEdit();
                    drdelwidth[0][( int )eModeSPulseTableCols.P2] = ( short.TryParse( tokens[2], out val ) ? val : ( short )0 );
                    drdelwidth[0].EndEdit();
                }

                if( drdelpos[0] != null && drdelpos[0].ItemArray.Length > 0 )
                {
                    drdelpos[0].BeginEdit();
                    drdelpos[0][( int )eModeSPulseTableCols.P2] = ( short.TryParse( tokens[3], out val ) ? val : ( short )0 );
                    drdelpos[0].EndEdit();
                }

                if( dren[0] != null && dren[0].ItemArray.Length > 0 )
                {
                    dren[0].BeginEdit();
                    dren[0][( int )eModeSPulseTableCols.P2] = bool.TryParse( tokens[4], out enabled ) ? enabled : true;
                    dren[0].EndEdit();
                }
            }
            // Same pattern for the P3 column.
            if( tokens[1].ToUpper().Contains( Enum.GetName( et, eModeSPulseTableCols.P3 ).ToUpper() ) )
            {
                if( drdelwidth[0] != null && drdelwidth[0].ItemArray.Length > 0 )
                {
                    drdelwidth[0].BeginEdit();
                    drdelwidth[0][( int )eModeSPulseTableCols.P3] = ( short.TryParse( tokens[2], out val ) ? val : ( short )0 );
                    drdelwidth[0].EndEdit();
                }

                if( drdelpos[0] != null && drdelpos[0].ItemArray.Length > 0 )
                {
                    drdelpos[0].BeginEdit();
                    drdelpos[0][( int )eModeSPulseTableCols.P3] = ( short.TryParse( tokens[3], out val ) ? val : ( short )0 );
                    drdelpos[0].EndEdit();
                }

                if( dren[0] != null && dren[0].ItemArray.Length > 0 )
                {
                    dren[0].BeginEdit();
                    dren[0][( int )eModeSPulseTableCols.P3] = bool.TryParse( tokens[4], out enabled ) ? enabled : true;
                    dren[0].EndEdit();
                }
            }
            // Same pattern for the P4 column; a name that matches none of the four tests leaves
            // all three rows unchanged.
            if( tokens[1].ToUpper().Contains( Enum.GetName( et, eModeSPulseTableCols.P4 ).ToUpper() ) )
            {
                if( drdelwidth[0] != null && drdelwidth[0].ItemArray.Length > 0 )
                {
                    drdelwidth[0].BeginEdit();
                    drdelwidth[0][( int )eModeSPulseTableCols.P4] = ( short.TryParse( tokens[2], out val ) ? val : ( short )0 );
                    drdelwidth[0].EndEdit();
                }

                if( drdelpos[0] != null && drdelpos[0].ItemArray.Length > 0 )
                {
                    drdelpos[0].BeginEdit();
                    drdelpos[0][( int )eModeSPulseTableCols.P4] = ( short.TryParse( tokens[3], out val ) ? val : ( short )0 );
                    drdelpos[0].EndEdit();
                }

                if( dren[0] != null && dren[0].ItemArray.Length > 0 )
                {
                    dren[0].BeginEdit();
                    dren[0][( int )eModeSPulseTableCols.P4] = bool.TryParse( tokens[4], out enabled ) ? enabled : true;
                    dren[0].EndEdit();
                }
            }
        }

        /// <summary>
        /// Parses a test file in one forward pass: title, timing, generators, special test, ATCRBS
        /// pulses, then Mode S pulses. Returns true on success; on failure it returns false and
        /// sets errormsg. Rows are written to the dataset as they are read, so a failure partway
        /// through keeps the sections already applied.
        /// </summary>
        public bool LoadDO260Test( string pathfilename, ref string errormsg )
        {
            // Holds the generator key taken from field 0 of each generator row.
            string tmp = "";
            // Success flag, read by the finally block to decide whether to refresh the
            // description.
            bool val = true;

            try
            {
                // The using block closes the reader on every exit path, including the early error
                // branches and exceptions.
                using( StreamReader sr = new StreamReader( pathfilename ) )
                {
                    string strtimings;
                    // In an empty file ReadLine returns null, the ToUpper call below throws, and
                    // the outer catch reports the file as unreadable.
                    string tmpline = sr.ReadLine();

                    // Every marker check is a case-insensitive Contains, so extra text around the
                    // marker on the same line is accepted.
                    if( tmpline.ToUpper().Contains( "TTG7000 RTCA/DO-260 Test".ToUpper() ) )
                    {
                        tmpline = sr.ReadLine();
                        if( tmpline.ToUpper().Contains( "Timming Definition".ToUpper() ) )
                        {
                            // The third line is skipped; the fourth holds the comma-separated
                            // timing values and is saved until the generator header has been
                            // confirmed.
                            tmpline = sr.ReadLine();
                            strtimings = sr.ReadLine();

                            tmpline = sr.ReadLine();
                            // The fifth line must carry the generator section marker, or the file
                            // is rejected before any field is changed.
                            if( tmpline.ToUpper().Contains( "Generators Definition".ToUpper() ) )
                            {
                                // Takes the text between the last backslash and the last dot:
                                // "C:\tests\run1.txt" gives "run1". Forward slashes are not
                                // treated as separators.
                                lblTestName.Text = pathfilename.Substring(
                                    pathfilename.LastIndexOf( '\\' ) + 1,
                                    ( pathfilename.LastIndexOf( '.' ) - pathfilename.LastIndexOf( '\\' ) - 1 ) );

                                {
                                    string[] tokens = strtimings.Split( new char[] { ',' } );
                                    // With fewer than four timing fields the indexing throws. This
                                    // inner catch swallows it, so the fields set before the
                                    // failure keep their new values and the load carries on.
                                    try
                                    {
                                        UpdateTimingField( ( byte )eDO260TxTiming.dtxmode, tokens[0] );
                                        UpdateTimingField( ( byte )eDO260TxTiming.dxponder, tokens[1] );
                                        UpdateTimingField( ( byte )eDO260TxTiming.dfirsttrig, tokens[2] );
                                        UpdateTimingField( ( byte )eDO260TxTiming.drepetitiontrig, tokens[3] );
                                        //For reverse compatibility
                                        UpdateTimingField( ( byte )eDO260TxTiming.dfirstgenmode, tokens.Length > 4 ? tokens[4] : "0" );
                                        // Files with only four or five timing fields get defaults
                                        // here: "0" for the first-generator mode and "120000" for
                                        // the confidence window.
                                        UpdateTimingField( ( byte )eDO260TxTiming.dSConfidenceWindow, tokens.Length > 5 ? tokens[5] : "120000" );
                                        if( tokens.Length > 6 )
                                        {
                                            // The mode selector is changed only when a seventh
                                            // field exists; otherwise its current selection stays.
                                            cboSMode.SelectedItem = tokens[6];
                                        }
                                    }
                                    catch { }
                                }

                                // The first read skips the line after the generator marker, and
                                // the second read gets the first generator row.
                                tmpline = sr.ReadLine();
                                tmpline = sr.ReadLine();

                                // The loop ends at the special-test marker or at end of file. When
                                // it stops on the marker, that line is consumed and not parsed as
                                // data.
                                while( tmpline != null && !tmpline.ToUpper().Contains( "Special Test Definition".ToUpper() ) )
                                {
                                    string[] tokens = tmpline.Split( new char[] { ',' } );
                                    tmp = tokens[0];
                                    // Stops at whichever is shorter, the Generators table's column
                                    // count or the row's field count, so extra fields are ignored
                                    // and short rows update only a prefix.
                                    for( int col = 0; col < datasetTxDO260.Tables[( byte )eDO260Tables.Generators].Columns.Count && col < tokens.Length; col++ )
                                    {
                                        // Column 0 is the generator key kept in tmp, so it is
                                        // never written as a field.
                                        if( col != 0 )
                                        {
                                            // The Warmup field has its first character removed
                                            // before it is stored. An empty Warmup field makes
                                            // Remove throw, which the outer catch reports as a
                                            // read failure.
                                            if( col == ( byte )eGenDO260Cols.Warmup )
                                            {
                                                UpdateGeneratorField( tmp, ( byte )col, tokens[col].Remove( 0, 1 ) );
                                            }
                                            else
                                            {
                                                UpdateGeneratorField( tmp, ( byte )col, tokens[col] );
                                            }
                                        }
                                    }
                                    tmpline = sr.ReadLine();
                                }

                                // Skips the line after the special-test marker, then reads the
                                // first special-test row.
                                tmpline = sr.ReadLine();
                                tmpline = sr.ReadLine();
                                while( tmpline != null && !tmpline.ToUpper().Contains( "ATCRBS Pulse Information".ToUpper() ) )
                                {
                                    string[] tokens = tmpline.Split( new char[] { ',' } );
                                    // Unlike generator rows, every column from 0 is written, and
                                    // no row key is passed to the updater.
                                    for( int col = 0; col < datasetTxDO260.Tables[( byte )eDO260Tables.Special].Columns.Count && col < tokens.Length; col++ )
                                    {
                                        UpdateSpecialTestField( ( byte )col, tokens[col] );
                                    }
                                    tmpline = sr.ReadLine();
                                }

                                tmpline = sr.ReadLine();
                                // After the ATCRBS marker one line is skipped, then every line up
                                // to the Mode S marker is handed to UpdateOneATCRBSPulseInfo.
                                tmpline = sr.ReadLine();
                                while( tmpline != null && !tmpline.ToUpper().Contains( "Mode S Pulse Information".ToUpper() ) )
                                {
                                    UpdateOneATCRBSPulseInfo( tmpline );
                                    tmpline = sr.ReadLine();
                                }

                                tmpline = sr.ReadLine();
                                tmpline = sr.ReadLine();
                                // The Mode S section has no end marker and runs to end of file. If
                                // an earlier section already hit end of file, ReadLine keeps
                                // returning null and each remaining loop ends at once.
                                while( tmpline != null )
                                {
                                    UpdateOneModeSPulseInfo( tmpline );
                                    tmpline = sr.ReadLine();
                                }
                            }
                            else
                            {
                                // The three header failures use the same message, so the caller
                                // cannot tell which header was missing.
                                val = false;
                                errormsg = "Load DO-260 Test File - Invalid file (" + pathfilename + ").";
                            }
                        }
                        else
                        {
                            val = false;
                            errormsg = "Load DO-260 Test File - Invalid file (" + pathfilename + ").";
                        }
                    }
                    else
                    {
                        val = false;
                        errormsg = "Load DO-260 Test File - Invalid file (" + pathfilename + ").";
                    }
                }
            }
            catch( Exception e )
            {
                val = false;
                // The exception text follows the prefix with no separator, then the path in
                // parentheses.
                errormsg = "Load DO-260 Test File - The file could not be read." + e.Message + "(" + pathfilename + ").";
            }
            finally
            {
                // The finally block also runs after the catch, but the description is refreshed
                // only when every step succeeded.
                if( val )
                {
                    PopulateTestDescription();
                }
            }

            return val;
        }

        #endregion LoadTest

        #region GetReplyPulse

        /// <summary>
        /// Builds a 1004-slot reply from a 12-bit code. Each enabled pulse is filled from one bit
        /// of the code and copied into place at its scaled position. The 18-slot tail is set from
        /// ibit, and the slots become a '0'/'1' string. Exceptions are not caught here and go to
        /// the caller.
        /// </summary>
        private byte[] GetModeCReplyPulse( ushort ident, byte ibit, double[] pwidths, double[] ppos, bool[] penables )
        {
            // Only bits 0 to 11 of the returned value are read below, one bit per information
            // pulse.
            int reply = myContainer.SetModeACode( ident, 12 );
            // Math.Round brings this literal to 1004 slots, which is exactly the 986-slot offset
            // of the tail plus its 18 slots.
            int size = ( int )Math.Round( 1003.9999999999999 );

            // A new bool array starts all false, so slots for disabled pulses and gaps stay '0'.
            bool[] arreply = new bool[size];
            string strreply = "";

            //Position
            int p1pos = ( int )( ppos[( int )eModeSPulse.P1] * 40 );
            // Each position is scaled by 40 and truncated toward zero: 2.5 becomes slot 100, 2.49
            // becomes slot 99.
            int p2pos = ( int )( ppos[( int )eModeSPulse.P2] * 40 );
            int p3pos = ( int )( ppos[( int )eModeSPulse.P3] * 40 );
            int p4pos = ( int )( ppos[( int )eModeSPulse.P4] * 40 );
            int f1pos = ( int )( ppos[( int )eModeSPulse.F1] * 40 );
            int x1pos = ( int )( ppos[( int )eModeSPulse.X1] * 40 );
            int a4pos = ( int )( ppos[( int )eModeSPulse.A4] * 40 );
            int a2pos = ( int )( ppos[( int )eModeSPulse.A2] * 40 );
            int a1pos = ( int )( ppos[( int )eModeSPulse.A1] * 40 );
            int b4pos = ( int )( ppos[( int )eModeSPulse.B4] * 40 );
            int b2pos = ( int )( ppos[( int )eModeSPulse.B2] * 40 );
            int b1pos = ( int )( ppos[( int )eModeSPulse.B1] * 40 );
            int d4pos = ( int )( ppos[( int )eModeSPulse.D4] * 40 );
            int d2pos = ( int )( ppos[( int )eModeSPulse.D2] * 40 );

            //Width
            System.Collections.BitArray p1bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.P1] * 40 ) );
            // Widths become BitArray lengths the same way: 0.5 gives 20 slots. A zero width gives
            // an empty array that writes nothing, and a negative width makes the BitArray
            // constructor throw.
            System.Collections.BitArray p2bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.P2] * 40 ) );
            System.Collections.BitArray p3bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.P3] * 40 ) );
            System.Collections.BitArray p4bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.P4] * 40 ) );
            System.Collections.BitArray f1bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.F1] * 40 ) );
            System.Collections.BitArray x1bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.X1] * 40 ) );
            System.Collections.BitArray a4bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.A4] * 40 ) );
            System.Collections.BitArray a2bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.A2] * 40 ) );
            System.Collections.BitArray a1bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.A1] * 40 ) );
            System.Collections.BitArray b4bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.B4] * 40 ) );
            System.Collections.BitArray b2bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.B2] * 40 ) );
            System.Collections.BitArray b1bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.B1] * 40 ) );
            System.Collections.BitArray d4bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.D4] * 40 ) );
            System.Collections.BitArray d2bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.D2] * 40 ) );
            // Fixed 18-slot block that is filled from ibit and written at the end of the reply.
            System.Collections.BitArray spibits = new System.Collections.BitArray( 18 );

            // P1, like D2 below, is filled with true whenever enabled and does not depend on the
            // reply code. Any enabled pulse whose position plus width goes past 1004 slots makes
            // CopyTo throw.
            if( penables[( int )eModeSPulse.P1] == true )
            {
                p1bits.SetAll( true );
                p1bits.CopyTo( arreply, p1pos );
            }

            // Bit mapping used below: bit 0 D4, 1 B1, 2 B2, 3 B4, 4 A1, 5 A2, 6 A4, 7 X1, 8 F1, 9
            // P4, 10 P3, 11 P2. CopyTo writes false slots as well as true ones, so where enabled
            // pulses overlap, the one copied later wins.
            if( penables[( int )eModeSPulse.D4] == true )
            {
                d4bits.SetAll( ( ( reply & 1 ) == 1 ) ? true : false );
                d4bits.CopyTo( arreply, d4pos );
            }

            // Example: if reply is 6 (binary 110), B1 and B2 are filled high and D4 is filled low.
            if( penables[( int )eModeSPulse.B1] == true )
            {
                b1bits.SetAll( ( ( ( reply & 2 ) >> 1 ) == 1 ) ? true : false );
                b1bits.CopyTo( arreply, b1pos );
            }

            if( penables[( int )eModeSPulse.B2] == true )
            {
                b2bits.SetAll( ( ( ( reply & 4 ) >> 2 ) == 1 ) ? true : false );
                b2bits.CopyTo( arreply, b2pos );
            }

            if( penables[( int )eModeSPulse.B4] == true )
            {
                b4bits.SetAll( ( ( ( reply & 8 ) >> 3 ) == 1 ) ? true : false );
                b4bits.CopyTo( arreply, b4pos );
            }

            if( penables[( int )eModeSPulse.A1] == true )
            {
                a1bits.SetAll( ( ( ( reply & 16 ) >> 4 ) == 1 ) ? true : false );
                a1bits.CopyTo( arreply, a1pos );
            }

            if( penables[( int )eModeSPulse.A2] == true )
            {
                a2bits.SetAll( ( ( ( reply & 32 ) >> 5 ) == 1 ) ? true : false );
                a2bits.CopyTo( arreply, a2pos );
            }

            if( penables[( int )eModeSPulse.A4] == true )
            {
                a4bits.SetAll( ( ( ( reply & 64 ) >> 6 ) == 1 ) ? true : false );
                a4bits.CopyTo( arreply, a4pos );
            }

            // X1 takes bit 7, so a code below 128 always gives a low X1 when it is enabled.
            if( penables[( int )eModeSPulse.X1] == true )
            {
                x1bits.SetAll( ( ( ( reply & 128 ) >> 7 ) == 1 ) ? true : false );
                x1bits.CopyTo( arreply, x1pos );
            }

            if( penables[( int )eModeSPulse.F1] == true )
            {
                f1bits.SetAll( ( ( ( reply & 256 ) >> 8 ) == 1 ) ? true : false );
                f1bits.CopyTo( arreply, f1pos );
            }

            // Bits 9 to 11 drive P4, P3 and P2, so these pulses follow the code and are not fixed
            // framing.
            if( penables[( int )eModeSPulse.P4] == true )
            {
                p4bits.SetAll( ( ( ( reply & 512 ) >> 9 ) == 1 ) ? true : false );
                p4bits.CopyTo( arreply, p4pos );
            }

            if( penables[( int )eModeSPulse.P3] == true )
            {
                p3bits.SetAll( ( ( ( reply & 1024 ) >> 10 ) == 1 ) ? true : false );
                p3bits.CopyTo( arreply, p3pos );
            }

            if( penables[( int )eModeSPulse.P2] == true )
            {
                p2bits.SetAll( ( ( ( reply & 2048 ) >> 11 ) == 1 ) ? true : false );
                p2bits.CopyTo( arreply, p2pos );
            }

            // D2 is always high when enabled, like P1.
            if( penables[( int )eModeSPulse.D2] == true )
            {
                d2bits.SetAll( true );
                d2bits.CopyTo( arreply, d2pos );
            }

            //Empty bits
            spibits.SetAll( ibit == 1 ? true : false );
            // Written last, so these 18 slots override any pulse that reaches into slots 986 to
            // 1003; ibit 1 sets them high, any other value low.
            spibits.CopyTo( arreply, 986 );

            // Turns every slot into one character, giving a 1004-character string.
            foreach( bool reg in arreply )
            {
                strreply += ( reg == false ) ? "0" : "1";
            }

            return myTools.GetBytesAsc( strreply );
        }

        /// <summary>
        /// Gathers the distinct non-zero chip numbers of the enabled A1–A5 and C1–C5 entries in row
        /// 0 of the Special table, in that order. The entries are boxed bytes, which
        /// GetMSReplyPulse compares against its byte bit counter.
        /// </summary>
        private ArrayList GetListEnergyChips()
        {
            ArrayList list = new ArrayList();
            bool bEnabled = false;
            byte bbintchip = 0;
            byte biintchip = 0;
            // A cell that is empty, DBNull or not a boolean reads as disabled.
            bool benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A1chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;

            if( benable )
            {
                // A value that byte.TryParse rejects, such as "300" or "", becomes 0 and is then
                // dropped by the zero check.
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A1chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 )
                {
                    list.Add( biintchip );
                }
            }

            // From the second entry on, a value already in the list is skipped, so a chip number
            // named twice appears once.
            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A2chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                // Contains matches only boxed bytes of equal value; boxed values of other numeric
                // types would not compare equal to these entries.
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A2chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A3chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A3chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A4chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A4chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A5chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A5chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            // The C group follows the A group into the same list, so the duplicate check covers
            // both groups.
            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C1chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C1chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }

            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C2chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C2chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C3chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C3chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C4chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C4chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C5chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C5chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            // An empty list is returned when no entry is enabled with a non-zero value.
            return list;
        }

        /// <summary>
        /// Same scheme as GetListEnergyChips, over A6–A10 and C6–C10 of row 0 of the Special table;
        /// GetMSReplyPulse uses the result to choose which data bits to invert in the
        /// confidence-test waveforms.
        /// </summary>
        private ArrayList GetListBadChips()
        {
            ArrayList list = new ArrayList();
            bool bEnabled = false;
            byte bbintchip = 0;
            byte biintchip = 0;
            // A cell that fails to parse counts as disabled, as in the energy list.
            bool benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A6chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;

            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A6chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A7chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A7chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A8chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A8chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A9chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A9chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A10chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.A10chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            // This C6 entry is added without the Contains check, so its value can repeat one from
            // the A group. Callers that only use Contains get the same result either way.
            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C6chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C6chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C7chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C7chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C8chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C8chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C9chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C9chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }

            benable = bool.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C10chipBenabled].ToString(), out bEnabled ) ? bEnabled : false;
            if( benable )
            {
                biintchip = byte.TryParse( datasetTxDO260.Tables[( int )eDO260Tables.Special].Rows[0][( int )eSpecialDO260Cols.C10chipB].ToString(), out bbintchip ) ? bbintchip : ( byte )0;
                //The bit must be different of zero.
                if( biintchip > 0 && !list.Contains( biintchip ) )
                {
                    list.Add( biintchip );
                }
            }
            // Byte entries in the order A6 to A10, then C6 to C10, with that one possible repeat.
            return list;
        }

        /// <summary>
        /// Builds a Mode S style reply as a slot string: four preamble pulses followed by size data
        /// bits of 40 slots each. The waveform type chooses how each bit is drawn and which bits
        /// are inverted. fbits returns the first five data bits read as a binary number.
        /// </summary>
        private byte[] GetMSReplyPulse( byte size, string source, eDO260Waveforms type, double[] pwidths, double[] pposs, bool[] penables, byte firstbitenergy, byte lastbitenergy, byte firstbitbadchip, byte lastbitbadchip, ArrayList lebits, ArrayList lbbits, bool includebadchip, ref byte fbits )
        {
            // One extra slot added to the 20-slot pulses drawn in the preamble-validation type,
            // making them 21 slots long.
            int endbits = 1;
            // 320 slots come before the data block when nothing shifts it.
            short startbits = 320;
            // size is a byte, so the most this can reach is 255 * 40 = 10200, which fits in a
            // short.
            short calcedsize = ( short )( size * 40 );
            string auxstr = "";
            // The altered-preamble types move the whole reply so that a negative or positive
            // first-pulse offset still starts at slot 0.
            bool b0 = ( ( type == eDO260Waveforms.AlteredPreamble ) || ( type == eDO260Waveforms.ModeSReplyAlteredPreamble ) );
            // Entry 0 of pposs gives the first preamble pulse's offset. For types that are not
            // altered-preamble, this offset must not be negative, or the first CopyTo below
            // throws.
            short p5pos = ( short )( pposs[0] * 40 );
            // Example with size 112: a plain type gives 320 + 4480 = 4800 slots. An altered type
            // with offset -40 gives 4840. An overlapping reply with offset +20 gives 4820.
            int tsize = startbits + calcedsize + ( b0 ? p5pos > 0 ? p5pos : -1 * p5pos : ( ( type == eDO260Waveforms.ModeSReplyOverlapping ) && ( p5pos > 0 ) ) ? p5pos : 0 );
            bool[] arreply = new bool[tsize];
            // For altered types the three later pulses move by minus the first offset: with offset
            // -40 and a P2 position of 1.0, this pulse lands at 40 + 40 = 80.
            short p1pos = ( short )( pposs[( int )eModeSPulse.P2] * 40 + ( ( b0 ) ? -1 * p5pos : 0 ) );
            short p2pos = ( short )( pposs[( int )eModeSPulse.P3] * 40 + ( ( b0 ) ? -1 * p5pos : 0 ) );
            short p3pos = ( short )( pposs[( int )eModeSPulse.P4] * 40 + ( ( b0 ) ? -1 * p5pos : 0 ) );
            // Data start slot: 320 minus the offset for altered types (360 for offset -40), 320
            // plus a positive offset for the overlapping reply, and 320 otherwise.
            short tpos = ( short )( startbits + ( ( b0 ) ? -1 * p5pos : ( ( type == eDO260Waveforms.ModeSReplyOverlapping ) && ( p5pos > 0 ) ) ? p5pos : 0 ) );

            // Once the others have been moved, the first pulse is placed at slot 0 for altered
            // types.
            if( b0 )
            {
                p5pos += ( short )( -1 * p5pos );
            }

            // The fourth preamble pulse uses the P4 width and enable flag, but its BitArray is
            // named p5bits.
            System.Collections.BitArray p1bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.P1] * 40 ) );
            System.Collections.BitArray p2bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.P2] * 40 ) );
            System.Collections.BitArray p3bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.P3] * 40 ) );
            System.Collections.BitArray p5bits = new System.Collections.BitArray( ( int )( pwidths[( int )eModeSPulse.P4] * 40 ) );
            System.Collections.BitArray databits = new System.Collections.BitArray( calcedsize );
            databits.SetAll( false );

            // A window is used only when both bounds are at least 1 and the last is not below the
            // first, so passing 0 turns it off. Bits are counted from 1: bounds 5 and 8 cover data
            // bits 5 to 8.
            bool benergywindow = firstbitenergy > 0 && lastbitenergy > 0
                && ( lastbitenergy - firstbitenergy ) >= 0;

            bool bchipwindow = firstbitbadchip > 0 && lastbitbadchip > 0
                && ( lastbitbadchip - firstbitbadchip ) >= 0;

            // Set to 0 first, so an empty source gives fbits 0 and an all-false data block.
            fbits = 0;
            //Data
            if( source.Length > 0 )
            {
                // startbit is the slot cursor inside the data block and moves 40 slots per bit.
                // conbit is the 1-based number of the current bit.
                int startbit = 0;
                byte conbit = 1;
                string string_source = myTools.GetBinFormat( source, size );

                // For the bad-chip types the bits in the bad-chip window are inverted in the
                // string before it is encoded.
                if( ( type == eDO260Waveforms.BadChips ) || ( type == eDO260Waveforms.ModeSReplyBadChips ) )
                {
                    if( ( firstbitbadchip > 0 ) &&
                        ( lastbitbadchip > 0 ) &&
                        ( lastbitbadchip - firstbitbadchip >= 0 ) )
                    {
                        // foreach reads the string it started with, so caux is always the original
                        // bit even after string_source has been replaced.
                        foreach( char caux in string_source )
                        {
                            {
                                if( ( conbit >= firstbitbadchip ) && ( conbit <= lastbitbadchip ) )
                                {
                                    string_source = string_source
                                    .Remove( conbit - 1, 1 )
                                    .Insert( conbit - 1, ( ( caux.CompareTo( '1' ) == 0 ) ? "0" : "1" ) );
                                }

                                // Bits past the window need no work, so the scan stops early;
                                // conbit is reset before encoding.
                                if( conbit > lastbitbadchip )
                                    break;
                            }
                            conbit++;
                        }
                    }
                }
                // For the confidence types, each bit whose number is in lbbits is inverted,
                // matching the byte entries from GetListBadChips.
                if( ( type == eDO260Waveforms.ConfidenceTest ) || ( type == eDO260Waveforms.ModeSReplyConfidenceTest ) )
                {
                    if( lbbits.Count > 0 )
                    {
                        foreach( char caux in string_source )
                        {
                            {
                                if( lbbits.Contains( conbit ) )
                                {
                                    string_source = string_source
                                    .Remove( conbit - 1, 1 )
                                    .Insert( conbit - 1, ( ( caux.CompareTo( '1' ) == 0 ) ? "0" : "1" ) );
                                }
                            }
                            conbit++;
                        }
                    }
                }
                conbit = 1;
                // The first five characters, after any inversion, are read as binary: "10001"
                // gives 17. A string shorter than five characters makes Substring throw.
                fbits = System.Convert.ToByte( string_source.Substring( 0, 5 ), 2 );
                // Default encoding, used by the ModeSReply bad-chip and confidence types and the
                // default case: a '1' is high in the first 20 slots of its 40, any other character
                // is high in the last 20. The types below change this inside their windows.
                foreach( char caux in string_source )
                {
                    if( caux.CompareTo( '1' ) == 0 )
                    {
                        switch( type )
                        {
                            // For a '1' inside the energy window the pulse moves to the second
                            // half. Outside the window, or with no window at all, the bit draws
                            // nothing.
                            case eDO260Waveforms.BadChips:
                                //Generar pulso de 500nS si estamos en ventana de energia
                                if( benergywindow )
                                {
                                    //Si el bit esta dentro de la ventana
                                    if( ( conbit >= firstbitenergy ) && ( conbit <= lastbitenergy ) )
                                    {
                                        startbit += 20;
                                        for( int i = startbit; i < startbit + 20; i++ )
                                        {
                                            databits.Set( i, true );
                                        }
                                        startbit += 20;
                                    }
                                    else
                                    {
                                        startbit += 40;
                                    }
                                }
                                else
                                {
                                    startbit += 40;
                                }
                                break;

                            // The standard encoding; the chip inversion happened earlier, in the
                            // string.
                            case eDO260Waveforms.ModeSReplyBadChips:
                                //Pulso de Preambulo de Mode S Bad chips
                                for( int i = startbit; i < startbit + 20; i++ )
                                {
                                    databits.Set( i, true );
                                }
                                startbit += 40;
                                break;

                            // Bits inside the bad-chip window draw no pulse at all; all other bits
                            // use the standard encoding.
                            case eDO260Waveforms.ModeSReplyPV:
                                //Si no estamos en ventanas de malas chispas
                                if( !bchipwindow || conbit < firstbitbadchip || conbit > lastbitbadchip )
                                {
                                    //Colocamos bit alto
                                    for( int i = startbit; i < startbit + 20; i++ )
                                    {
                                        databits.Set( i, true );
                                    }
                                    startbit += 40;
                                }
                                else
                                {
                                    //Si estamos, colocamos bit bajo
                                    startbit += 40;
                                }
                                break;

                            case eDO260Waveforms.PreambleValidation:
                                // A bit draws a pulse here only if it is in the energy window and
                                // not in the chip window, or if it is in the chip window and
                                // includebadchip is set. Bits in the chip window without
                                // includebadchip draw nothing.
                                if( ( benergywindow && ( conbit >= firstbitenergy ) && ( conbit <= lastbitenergy ) && ( !bchipwindow || ( conbit < firstbitbadchip ) || ( conbit > lastbitbadchip ) ) ) ||
                                    ( bchipwindow && ( conbit >= firstbitbadchip ) && ( conbit <= lastbitbadchip ) && includebadchip != false ) )
                                {
                                    // Bad-chip bits keep the standard first-half position, with a
                                    // 21-slot pulse that ends on the first slot of the next bit.
                                    if( bchipwindow && ( ( conbit >= firstbitbadchip ) && ( conbit <= lastbitbadchip ) ) )
                                    {
                                        if( includebadchip )
                                        {
                                            for( int i = startbit; i < startbit + 20 + endbits; i++ )
                                            {
                                                databits.Set( i, true );
                                            }
                                            startbit += 40;
                                            // This break leaves the switch, so the energy branch
                                            // below is skipped for this bit.
                                            break;
                                        }
                                    }
                                    // Energy-window bits are inverted: a '1' is drawn in the
                                    // second half, 21 slots long. The length check keeps the last
                                    // bit's extra slot from falling past the end of the block.
                                    startbit += 20;
                                    for( int i = startbit; i < startbit + 20 + endbits && i < databits.Length; i++ )
                                    {
                                        databits.Set( i, true );
                                    }
                                    startbit += 20;
                                }
                                else
                                {
                                    startbit += 40;
                                }
                                break;

                            // Only bits whose numbers are in the energy chip list draw a pulse,
                            // inverted into the second half; all other bits stay empty.
                            case eDO260Waveforms.ConfidenceTest:
                                if( lebits.Contains( conbit ) )
                                {
                                    startbit += 20;
                                    for( int i = startbit; i < startbit + 20; i++ )
                                    {
                                        databits.Set( i, true );
                                    }
                                    startbit += 20;
                                }
                                else
                                {
                                    startbit += 40;
                                }
                                break;

                            case eDO260Waveforms.ModeSReplyConfidenceTest:
                                //Pulso de Preambulo de Mode S Confidence
                                for( int i = startbit; i < startbit + 20; i++ )
                                {
                                    databits.Set( i, true );
                                }
                                startbit += 40;
                                break;

                            default:
                                for( int i = startbit; i < startbit + 20; i++ )
                                {
                                    databits.Set( i, true );
                                }
                                startbit += 40;
                                break;
                        }
                    }
                    else
                    {
                        switch( type )
                        {
                            // For a '0' inside the energy window the pulse moves to the first
                            // half, the mirror of the '1' case. Outside the window the bit draws
                            // nothing.
                            case eDO260Waveforms.BadChips:
                                //Generar pulso de 500nS si estamos en ventana de energia
                                if( benergywindow )
                                {
                                    //Si el bit esta dentro de la ventana
                                    if( ( conbit >= firstbitenergy ) && ( conbit <= lastbitenergy ) )
                                    {
                                        for( int i = startbit; i < startbit + 20; i++ )
                                        {
                                            databits.Set( i, true );
                                        }
                                        startbit += 40;
                                    }
                                    else
                                    {
                                        startbit += 40;
                                    }
                                }
                                else
                                {
                                    startbit += 40;
                                }
                                break;

                            // Standard second-half pulse for a '0'.
                            case eDO260Waveforms.ModeSReplyBadChips:
                                //Pulso de Preambulo de Mode S Bad chips
                                startbit += 20;
                                for( int i = startbit; i < startbit + 20; i++ )
                                {
                                    databits.Set( i, true );
                                }
                                startbit += 20;
                                break;

                            // A '0' outside the bad-chip window gets a second-half pulse; inside
                            // it, nothing is drawn.
                            case eDO260Waveforms.ModeSReplyPV:
                                //Si no estamos en ventanas de malas chispas
                                if( !bchipwindow || conbit < firstbitbadchip || conbit > lastbitbadchip )
                                {
                                    startbit += 20;
                                    for( int i = startbit; i < startbit + 20; i++ )
                                    {
                                        databits.Set( i, true );
                                    }
                                    startbit += 20;
                                }
                                else
                                {
                                    //Si estamos, colocamos bit bajo
                                    startbit += 40;
                                }
                                break;

                            case eDO260Waveforms.PreambleValidation:
                                // Same window test as for '1' bits.
                                if( ( benergywindow && ( conbit >= firstbitenergy ) && ( conbit <= lastbitenergy ) && ( !bchipwindow || ( conbit < firstbitbadchip ) || ( conbit > lastbitbadchip ) ) ) ||
                                    ( bchipwindow && ( conbit >= firstbitbadchip ) && ( conbit <= lastbitbadchip ) && includebadchip != false ) )
                                {
                                    if( bchipwindow && ( ( conbit >= firstbitbadchip ) && ( conbit <= lastbitbadchip ) ) )
                                    {
                                        if( includebadchip )
                                        {
                                            // A '0' in the bad-chip window keeps its standard
                                            // second-half position, 21 slots long, cut off at the
                                            // end of the block.
                                            startbit += 20;
                                            for( int i = startbit; i < startbit + 20 + endbits && i < databits.Length; i++ )
                                            {
                                                databits.Set( i, true );
                                            }
                                            startbit += 20;
                                            break;
                                        }
                                    }

                                    // A '0' in the energy window is inverted into the first half.
                                    // Its 21st slot falls in the next bit, which is always inside
                                    // the block.
                                    for( int i = startbit; i < startbit + 20 + endbits; i++ )
                                    {
                                        databits.Set( i, true );
                                    }
                                    startbit += 40;
                                }
                                else
                                {
                                    startbit += 40;
                                }
                                break;

                            // A '0' whose number is in the energy list is inverted into the first
                            // half; other '0' bits stay empty.
                            case eDO260Waveforms.ConfidenceTest:
                                if( lebits.Contains( conbit ) )
                                {
                                    for( int i = startbit; i < startbit + 20; i++ )
                                    {
                                        databits.Set( i, true );
                                    }
                                    startbit += 40;
                                }
                                else
                                {
                                    startbit += 40;
                                }
                                break;

                            case eDO260Waveforms.ModeSReplyConfidenceTest:
                                //Pulso de Preambulo de Mode S Confidence
                                startbit += 20;
                                for( int i = startbit; i < startbit + 20; i++ )
                                {
                                    databits.Set( i, true );
                                }
                                startbit += 20;
                                break;

                            // Standard second-half pulse for every other waveform type.
                            default:
                                startbit += 20;
                                for( int i = startbit; i < startbit + 20; i++ )
                                {
                                    databits.Set( i, true );
                                }
                                startbit += 20;
                                break;
                        }
                    }
                    // Advanced once per character, so bit numbers stay aligned with the window
                    // bounds and chip lists.
                    conbit++;
                }
            }

            // The P1 pulse goes at the first offset, the P2 pulse at p1pos, the P3 pulse at p2pos
            // and the P4 pulse at p3pos. A pulse that does not fit in the array makes CopyTo
            // throw.
            if( penables[( int )eModeSPulse.P1] )
            {
                p1bits.SetAll( penables[( int )eModeSPulse.P1] );
                p1bits.CopyTo( arreply, p5pos );
            }
            if( penables[( int )eModeSPulse.P2] )
            {
                p2bits.SetAll( penables[( int )eModeSPulse.P2] );
                p2bits.CopyTo( arreply, p1pos );
            }
            if( penables[( int )eModeSPulse.P3] )
            {
                p3bits.SetAll( penables[( int )eModeSPulse.P3] );
                p3bits.CopyTo( arreply, p2pos );
            }
            if( penables[( int )eModeSPulse.P4] )
            {
                p5bits.SetAll( penables[( int )eModeSPulse.P4] );
                p5bits.CopyTo( arreply, p3pos );
            }

            // The data block is copied after the preamble, and its false slots overwrite any
            // preamble slots it covers. The plain overlapping type gets no data block and produces
            // the preamble alone.
            if( type != eDO260Waveforms.Overlapping )
            {
                databits.CopyTo( arreply, tpos );
            }
            // One character per slot, so the string length equals tsize.
            foreach( bool bit in arreply )
            {
                if( bit == false )
                    auxstr += "0";
                else auxstr += "1";
            }

            return myTools.GetBytesAsc( auxstr );
        }

        /// <summary>
        /// Converts a delay into a count of 25-unit steps, truncating toward zero: 1010 gives 40
        /// and -30 gives -1.
        /// </summary>
        private short GetGenDelay( eTxDO260Modes tmode, int delay )
        {
            short val = 0;
            if( tmode == eTxDO260Modes.Walk )
            {
                // In Walk mode myTools.DO260WalkModeDelayMax is added before dividing, so the
                // result counts from minus that maximum and not from zero.
                val = ( short )( ( delay + myTools.DO260WalkModeDelayMax ) / 25 );
            }
            else
            {
                // Every other mode scales the delay directly; the short cast keeps only the low 16
                // bits of results outside the short range.
                val = ( short )( delay / 25 );
            }

            return val;
        }
        #endregion GetReplyPulse
    }
    #endregion TPGETxDO260
}
