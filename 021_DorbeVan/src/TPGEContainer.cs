/*
 * Wraps the program's SQL Server access. Most public methods open their own SqlConnection on
 * Connectionstring and run one query, stored procedure or scalar function. They return a
 * DataTable, a scalar, a list or nothing. Calibration data works differently: LoadCalDB reads
 * several tables once from a separate calibration catalog and deserializes their FOR XML output
 * into objects held in fields. GetCalLogDetTable, GetCalPathTable, GetAttCode, GetDMEAttCode and
 * the other calibration getters then answer from memory, so LoadCalDB must run first. Exceptions
 * never reach the caller: each method catches them and returns its preset or partly built result.
 * The shared connection cnn is opened through OpenConnection and serves only
 * GetLastDataReceivedPage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Xml;

namespace DorbeVan
{
    /// <summary>
    /// Keeps two connection strings, the calibration objects loaded by LoadCalDB with the flags
    /// that record which of them failed to load, and one optional long-lived connection. Everything
    /// else these methods touch lives in the database, so two instances with the same connection
    /// string see the same session variables and received-frame tables.
    /// </summary>
    public class TPGEContainer
    {
        /// <summary>
        /// Default main database: the local SQL Express instance, catalog TPGE, Windows
        /// authentication. It is copied into Connectionstring when an instance is created and
        /// replaced only by CreateConnectionString or a direct assignment.
        /// </summary>
        protected const string SQL_CONNECTION_STRING = "Data Source=.\\SQLEXPRESS;Initial Catalog=TPGE;Trusted_Connection=Yes";
        /// <summary>
        /// Calibration catalog TPGE_Cal on the same local instance. Only LoadCalDB and the fallback
        /// branch of GetCalLogDetTable connect with it.
        /// </summary>
        protected const string CAL_SQL_CONNECTION_STRING = "Data Source=.\\SQLEXPRESS;Initial Catalog=TPGE_Cal;Trusted_Connection=Yes";

        /// <summary>
        /// Read afresh by every data method, so a new value takes effect on the next call.
        /// OpenConnection reads it only when it creates cnn, so an already created cnn keeps the
        /// string it was built with.
        /// </summary>
        public string Connectionstring = SQL_CONNECTION_STRING;
        /// <summary>
        /// Private and never reassigned in this class, so calibration data always comes from the
        /// local TPGE_Cal catalog, even after CreateConnectionString points the main data at
        /// another server.
        /// </summary>
        string CalConnectionString = CAL_SQL_CONNECTION_STRING;

        #region caltable

        /// <summary>
        /// Receiver log-amp rows from Cal_RxLogAmp. It is null until LoadCalDB deserializes it and
        /// stays null when that step fails or is never reached.
        /// </summary>
        private RxLogAmp rxlogamp;
        /// <summary>
        /// Set by LoadCalDB when the Cal_RxLogAmp XML does not deserialize into RxLogAmp.
        /// GetCalLogDetTable checks it and then queries the table directly instead of using
        /// rxlogamp.
        /// </summary>
        private bool OldRxLogAmp = false;
        /// <summary>
        /// Port-path rows from Cal_RxPortPath. GetCalPathTable reads their att values,
        /// GetCalPhaseOffsets their ph values at 1030, and GetFreqCorrection the rows with a
        /// negative ch.
        /// </summary>
        private RxPortPath rxportpath;
        /// <summary>
        /// Phase-correction rows from Cal_PhaseCorrection, sorted and exposed by
        /// GetCalPhaseCorrection.
        /// </summary>
        private PhaseCorrection phase_correction;
        /// <summary>
        /// Rows from Cal_ExtPwrRng. Each maps a power level, generator, port, switch range and
        /// frequency to an attenuator setting and a measured reading. GetAttCode, GetDMEAttCode and
        /// ExistTableForQuarterResolution read them.
        /// </summary>
        private ExtPwrRange ext_pwr_range;
        /// <summary>
        /// True when Cal_ExtPwrRng could not be deserialized. Only ExistTableForQuarterResolution
        /// reads it, and it then answers false without touching ext_pwr_range.
        /// </summary>
        private bool NoExtPwrTable = false;
        /// <summary>
        /// Rows from Cal_DME with a dB offset per pwrRng, Port, Gen and Freq. The offset-correction
        /// branch of GetDMEAttCode reads them.
        /// </summary>
        private DMEPwrRange dme_pwr_range;
        /// <summary>
        /// True when Cal_DME could not be deserialized. GetDMEAttCode then sends every frequency to
        /// the plain ext_pwr_range lookup instead of applying DME offsets.
        /// </summary>
        private bool NoDMEPwrTable = false;
        /// <summary>
        /// Public switch set by callers. SetDefaultDO260 uses it to choose 4 instead of 1, and
        /// GetCollectionMaskByMode drops its DO260C = 0 filter when it is true.
        /// </summary>
        public bool IsDO260CInclude = false;
        public bool IsDO282CInclude = false;

        /// <summary>
        /// Created empty so GetCalInfo, CalLogDetNew and IsVeryLowCalibrated can run before
        /// LoadCalDB without a null reference; they then see unset fields. LoadCalDB replaces it
        /// with the Cal_Info row.
        /// </summary>
        private CalInfo calInfo = new CalInfo();
        /// <summary>
        /// Long-lived connection created lazily by OpenConnection and closed by CloseConnection.
        /// Only GetLastDataReceivedPage runs a command on it; every other method opens its own
        /// short-lived connection.
        /// </summary>
        private SqlConnection cnn;

        #endregion

        /// <summary>
        /// Does no database work: both connection strings start at the field defaults, the
        /// calibration objects stay null and calInfo stays empty until LoadCalDB runs.
        /// </summary>
        public TPGEContainer()
        {
            // Constructors uses default connection string
        }

        /// <summary>
        /// Reads the calibration tables in a fixed order over one connection: RxPortPath, CalInfo,
        /// PhaseCorrection, then RxLogAmp, ExtPwrRng and DME. Each SELECT uses FOR XML PATH, so SQL
        /// Server returns one XML stream whose element names match the serializer types. Only the
        /// last three deserializations have their own try blocks and fallback flags. An error
        /// opening the connection, running any query, or deserializing one of the first three
        /// reaches the outer catch, and every object after that point stays unassigned.
        /// </summary>
        public void LoadCalDB()
        {
            // Failures in Open, in any ExecuteXmlReader or in the first three deserializations end
            // the whole load here, with no flag set for the tables that were skipped.
            try
            {
                using (SqlConnection conn = new SqlConnection(CalConnectionString))
                {
                    //Open connection
                    conn.Open();
                    // query commands
                    string sqlstr = "Select * from Cal_RxPortPath for xml path('PortPath'), root('RxPortPath')";
                    // FOR XML PATH('PortPath') turns each row into a PortPath element and
                    // ROOT('RxPortPath') wraps them in one element, so the stream deserializes as
                    // a single RxPortPath object holding all rows.
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    // deserializing corrections tables
                    // RxPortPath
                    XmlReader reader = cmd.ExecuteXmlReader();
                    // Each XmlSerializer is bound to the one type passed to its constructor, so a
                    // new serializer is built for every table type below.
                    XmlSerializer serializer = new XmlSerializer(typeof(RxPortPath));
                    rxportpath = (RxPortPath)serializer.Deserialize(reader);

                    // The XmlReader keeps the connection busy. It has to be closed before the next
                    // command runs on the same connection, or the following ExecuteXmlReader fails
                    // because a reader is still open.
                    reader.Close();
                    // No ROOT clause here: each Cal_Info row becomes its own CalInfo element,
                    // Deserialize reads the first one, and any further rows are ignored.
                    sqlstr = "Select * from Cal_Info  for xml path('CalInfo')";
                    cmd = new SqlCommand(sqlstr, conn);
                    reader = cmd.ExecuteXmlReader();
                    serializer = new XmlSerializer(typeof(CalInfo));
                    // Replaces the empty CalInfo created with the field. From here on GetCalInfo,
                    // CalLogDetNew and IsVeryLowCalibrated report the stored values.
                    calInfo = (CalInfo)serializer.Deserialize(reader);

                    // Phase Correction
                    reader.Close();
                    // Phase-correction rows become Correction elements under a PhaseCorrection
                    // root, matching the PhaseCorrection type's layout.
                    sqlstr = "Select * from Cal_PhaseCorrection for xml path('Correction'), root('PhaseCorrection')";
                    cmd = new SqlCommand(sqlstr, conn);
                    reader = cmd.ExecuteXmlReader();
                    serializer = new XmlSerializer(typeof(PhaseCorrection));
                    phase_correction = (PhaseCorrection)serializer.Deserialize(reader);
                    
                    // LogAmp
                    reader.Close();
                    // Log-amp rows become LogAmp elements under an RxLogAmp root.
                    sqlstr = "Select * from Cal_RxLogAmp for xml path('LogAmp'), root('RxLogAmp')";
                    cmd = new SqlCommand(sqlstr, conn);
                    reader = cmd.ExecuteXmlReader();
                    // This deserialization has its own try block, so a mismatch between the table
                    // and the RxLogAmp type only sets OldRxLogAmp and the load moves on to
                    // ExtPwrRng.
                    try
                    {
                        serializer = new XmlSerializer(typeof(RxLogAmp));
                        rxlogamp = (RxLogAmp)serializer.Deserialize(reader);
                    }
                    catch
                    {
                        // rxlogamp stays null. GetCalLogDetTable checks this flag before touching
                        // it and reads Cal_RxLogAmp with plain SQL instead.
                        OldRxLogAmp = true;
                    }

                    // ExtPwrRng
                    reader.Close();
                    // Extended power-range rows become ExtendedPowerRange elements under an
                    // ExtPwrRng root.
                    sqlstr = "Select * from Cal_ExtPwrRng for xml path('ExtendedPowerRange'), root('ExtPwrRng')";
                    cmd = new SqlCommand(sqlstr, conn);
                    reader = cmd.ExecuteXmlReader();
                    // default is not to use quarter dB resolution table, in case there is a problem loading table from database
                    try
                    {
                        serializer = new XmlSerializer(typeof(ExtPwrRange));
                        ext_pwr_range = (ExtPwrRange)serializer.Deserialize(reader);
                    }
                    catch
                    {
                        // ext_pwr_range stays null. ExistTableForQuarterResolution reads this flag
                        // and answers false.
                        NoExtPwrTable = true;
                    }

                    // DMEPwrRng
                    reader.Close();
                    // Lists the columns explicitly and casts dB to decimal(15,2), so every dB
                    // value reaches the XML with exactly two decimal places before GetDMEAttCode
                    // parses it as a double.
                    sqlstr = "Select pwrRng, Port, Gen, Freq, CAST(dB as decimal(15,2)) as dB from Cal_DME for xml path('DMEPowerRange'), root('DMEPwrRng')";
                    cmd = new SqlCommand(sqlstr, conn);
                    reader = cmd.ExecuteXmlReader();
                    // default is not to use quarter dB resolution DME tables, in case there is a problem loading table from database
                    try
                    {
                        serializer = new XmlSerializer(typeof(DMEPwrRange));
                        dme_pwr_range = (DMEPwrRange)serializer.Deserialize(reader);
                    }
                    catch
                    {
                        // dme_pwr_range stays null. GetDMEAttCode sees the flag and uses the plain
                        // attenuator table for every frequency.
                        NoDMEPwrTable = true;
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }

        /// <summary>
        /// Points the main connection string at the SQL Server named by computername, catalog TPGE,
        /// with integrated security and a 30-second connect timeout. For example, HOST\SQLEXPRESS
        /// gives Data Source=HOST\SQLEXPRESS. Calibration loading keeps using CalConnectionString,
        /// and a cnn created earlier by OpenConnection keeps its old string.
        /// </summary>
        public void CreateConnectionString(String computername)
        {
            // Constructors uses default connection string
            Connectionstring = "Data Source=" + computername + ";DataBase=TPGE;Integrated Security=True;Connect Timeout=30;User Instance=False";
        }

        /// <summary>
        /// Reports reachable only when the connection opens and the ownAlt session variable can be
        /// read as a double. A missing row makes ExecuteScalar return null, the unboxing cast
        /// throws, and the result is false, exactly as for an unreachable server.
        /// </summary>
        public bool IsConnectedToDB()
        {
            bool state = false;
            try
            {
                string sqlstr = "SELECT floatValue FROM sessionVariables WHERE (varName = 'ownAlt')";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    cmd.CommandType = CommandType.Text;
                    //execute command
                    double iValue = (double)cmd.ExecuteScalar();
                    // Reached only after Open, ExecuteScalar and the (double) cast have all
                    // succeeded.
                    state = true;
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
                // Every failure path resets to false, so the caller sees only a yes or no.
                state = false;
            }
            return state;
        }

        /// <summary>
        /// Looks up bin_frameTypes.typeId for a frame type name and returns it as a byte. The name
        /// goes in as a parameter. The result is 0 when no row matches (ToString on a null scalar
        /// throws), when the value does not fit in 0..255, or on any connection failure. A real
        /// typeId of 0 therefore looks the same as a failure.
        /// </summary>
        public byte GetTypeMaskID(String name)
        {
            byte value = 0;
            try
            {
                // lookup squitter type name to get mask id
                string sqlstr = "SELECT typeId FROM bin_frameTypes WHERE typeName = @name";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    cmd.CommandType = CommandType.Text;
                    // A null name is sent as DBNull, because a parameter whose value is a null
                    // reference is treated as not supplied. Equality with NULL matches no row, so
                    // the method returns 0.
                    cmd.Parameters.AddWithValue("@name", (object)name ?? DBNull.Value);
                    //execute command
                    value = Convert.ToByte(cmd.ExecuteScalar().ToString());
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Returns binMask.MaskName for a mask id, with the integer formatted straight into the SQL
        /// text. An unknown id leaves ExecuteScalar null, the ToString call throws, and the empty
        /// string comes back.
        /// </summary>
        public string GetMaskIDName(int maskId)
        {
            string value = "";
            try
            {
                string sqlstr = "SELECT MaskName FROM binMask WHERE maskId = " + maskId.ToString();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    cmd.CommandType = CommandType.Text;
                    //execute command
                    value = cmd.ExecuteScalar().ToString();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Finds the DMEChannels.Channel whose VOR column equals value. The double is formatted
        /// into the query with ToString and the current culture. No match, or any failure, returns
        /// the empty string.
        /// </summary>
        public string GetDMEChannel(double value)
        {
            string channel = "";
            try
            {
                string sqlstr = "SELECT Channel FROM DMEChannels WHERE VOR = " + value.ToString();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    cmd.CommandType = CommandType.Text;
                    //execute command
                    channel = cmd.ExecuteScalar().ToString();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return channel;
        }
        /// <summary>
        /// Reverse of GetDMEChannel: returns the VOR value for a channel name sent as a parameter.
        /// The (double) cast requires the column to come back as float. A missing row, another
        /// column type or a connection failure returns the preset 108.
        /// </summary>
        public double GetDMEVOR(string channel)
        {
            double vor = 108;
            try
            {
                string sqlstr = "SELECT VOR FROM DMEChannels WHERE Channel = @channel";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@channel", (object)channel ?? DBNull.Value);
                    //execute command
                    vor = (double)cmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return vor;
        }
        /// <summary>
        /// Hands sdata to the Cal_execStr stored procedure as its data parameter. It runs on the
        /// main Connectionstring, not on the calibration catalog. Nothing is read back and errors
        /// stay inside, so the caller cannot tell whether the procedure ran.
        /// </summary>
        public void ExecuteCalExecStr(string sdata)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand Cmd = new SqlCommand();
                    Cmd.Connection = conn;
                    Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    Cmd.CommandText = "Cal_execStr";
                    SqlParameter Param = new SqlParameter("data", sdata);
                    Cmd.Parameters.Add(Param);
                    Cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Runs any SQL text built by the caller against the main database. ExecuteScalar only
        /// executes it: the first column of the first row, if any, is discarded. Statements that
        /// return nothing work the same way.
        /// </summary>
        public void ExecuteSQLCommand(string command)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand cmd = new SqlCommand(command, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Reads either receiverUpd_view (update true) or lastReceivedStr (update false) with a
        /// data adapter, then rewrites the sixth column (index 5) of every row into space-separated
        /// groups for display.
        /// </summary>
        public DataTable GetLastRcvdSquitters(bool update)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr;
                // The flag only picks the source view; the spacing step below is the same for
                // both.
                if (update)
                {
                    sqlstr = "Select * From receiverUpd_view";
                }
                else
                {
                    sqlstr = "Select * From lastReceivedStr";
                }
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    // Fill builds the columns from the view itself, so column 5 must be the data
                    // column in both views. With fewer than six columns the indexer throws and the
                    // table is returned with the rows as already rewritten.
                    ad.Fill(dt);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string d = dt.Rows[i][5].ToString();
                        int siz = d.Length;
                        // Inserts a space after every 28 characters; each earlier insert shifts
                        // the rest of the text one place right, hence the + (j - 1). Example: 60
                        // characters give siz/28 = 2, j = 1 inserts at 28 and j = 2 at 57, leaving
                        // 28 + space + 28 + space + 4. A length that is an exact multiple of 28
                        // ends with a trailing space.
                        for (int j = 1; j <= siz / 28; j++)
                        {
                            d = d.Insert(28 * j + (j - 1), " ");
                        }
                        dt.Rows[i][5] = d;
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Same as GetLastRcvdSquitters(false): always reads lastReceivedStr and applies the same
        /// 28-character grouping to column 5.
        /// </summary>
        public DataTable GetLastContinuousRcvdSquitters()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr;
                sqlstr = "Select * From lastReceivedStr";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string d = dt.Rows[i][5].ToString();
                        int siz = d.Length;
                        for (int j = 1; j <= siz / 28; j++)
                        {
                            d = d.Insert(28 * j + (j - 1), " ");
                        }
                        dt.Rows[i][5] = d;
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Builds the result by hand instead of with an adapter. Nine string columns are declared
        /// first, then every row from the getUpdRecords procedure is copied field by field as text.
        /// Field 5 gets the 28-character grouping used by GetLastRcvdSquitters.
        /// </summary>
        public DataTable GetLastUpdateRcvdSquitters()
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("SquitterID");
                dt.Columns.Add("TypeName");
                dt.Columns.Add("MaskName");
                dt.Columns.Add("AA");
                dt.Columns.Add("Antenna");
                dt.Columns.Add("Data");
                dt.Columns.Add("TimeStamp");
                dt.Columns.Add("BackForeColor");
                dt.Columns.Add("Size");
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "getUpdRecords";
                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // The array is sized by the procedure's field count. If that exceeds the
                        // nine declared columns, Rows.Add throws and the rows added before are
                        // returned. Fewer fields leave the trailing columns empty.
                        string[] row = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Specially process data to have spacing after each byte in hex
                            if (i == 5)
                            {
                                string d = reader[i].ToString();
                                int siz = d.Length;
                                // Same grouping arithmetic as in GetLastRcvdSquitters, applied
                                // while copying rather than afterwards.
                                for (int j = 1; j <= siz / 28; j++)
                                {
                                    d = d.Insert(28 * j + (j - 1), " ");
                                }
                                row[i] = d;
                            }
                            else
                            {
                                row[i] = reader[i].ToString();
                            }
                        }
                        dt.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Returns every HwExecParsedFrames row in ascending ms order, with columns taken from the
        /// view.
        /// </summary>
        public DataTable GetParsedFrames()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr;
                sqlstr = "Select * From HwExecParsedFrames Order By ms ASC";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    // The only command in this class with a CommandTimeout set; every other
                    // command keeps the ADO.NET default of 30 seconds.
                    myCmd.CommandTimeout = 300; // timeout = 5 minutes so we dont time out

                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Calls getLastRcvdFrames with count, time and sort passed unchanged as cnt, relative and
        /// asc, then copies the rows into the same nine-column text layout as
        /// GetLastUpdateRcvdSquitters, grouping field 5 into 28-character blocks.
        /// </summary>
        public DataTable GetRcvdSquitters(int count, int time, int sort)
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("SquitterID");
                dt.Columns.Add("TypeName");
                dt.Columns.Add("MaskName");
                dt.Columns.Add("AA");
                dt.Columns.Add("Antenna");
                dt.Columns.Add("Data");
                dt.Columns.Add("TimeStamp");
                dt.Columns.Add("BackForeColor");
                dt.Columns.Add("Size");
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "getLastRcvdFrames";
                    SqlParameter Param1 = new SqlParameter("cnt", count);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param = new SqlParameter("relative", time);
                    myCmd.Parameters.Add(Param);
                    SqlParameter Param2 = new SqlParameter("asc", sort);
                    myCmd.Parameters.Add(Param2);


                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string[] row = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Specially process data to have spacing after each byte in hex
                            if (i == 5)
                            {
                                string d = reader[i].ToString();
                                int siz = d.Length;
                                for (int j = 1; j <= siz / 28; j++)
                                {
                                    d = d.Insert(28 * j + (j - 1), " ");
                                }
                                row[i] = d;
                            }
                            else
                            {
                                row[i] = reader[i].ToString();
                            }
                        }
                        dt.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Reads getLastRcvdReply into the nine-column layout. Unlike the other received-frame
        /// readers, it copies field 5 unchanged, with no spacing.
        /// </summary>
        public DataTable GetRcvdReplySquitters()
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("SquitterID");
                dt.Columns.Add("TypeName");
                dt.Columns.Add("MaskName");
                dt.Columns.Add("AA");
                dt.Columns.Add("Antenna");
                dt.Columns.Add("Data");
                dt.Columns.Add("TimeStamp");
                dt.Columns.Add("BackForeColor");
                dt.Columns.Add("Size");
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "getLastRcvdReply";
                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string[] row = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row[i] = reader[i].ToString();
                        }
                        dt.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Asks HwExecDecodeFieldProc for the field that starts at startBit in mask maskid over the
        /// raw data bytes. The result is column 0 of the last row, parsed as an Int32. No rows
        /// leaves 0; a non-numeric or out-of-range value throws, and the value from the previous
        /// row is returned.
        /// </summary>
        public int GetDecodeFieldValue(int maskid, int startbit, byte[] data)
        {
            int value = 0;
            try
            {
                string[] tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "HwExecDecodeFieldProc";
                    SqlParameter Param1 = new SqlParameter("maskId", maskid);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("startBit", startbit);
                    myCmd.Parameters.Add(Param2);
                    SqlParameter Param3 = new SqlParameter("data", data);
                    myCmd.Parameters.Add(Param3);

                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tempStr = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            tempStr[i] = reader[i].ToString();
                            // Runs once per column but always parses column 0, so every pass
                            // stores the same number. Across rows, the last row read wins.
                            value = Convert.ToInt32(tempStr[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Same reading rules as GetDecodeFieldValue (last row, column 0, 0 when empty), but
        /// through the sp_GetFieldValueFromData procedure.
        /// </summary>
        public int GetFieldValue(int maskid, int startbit, byte[] data)
        {
            int value = 0;
            try
            {
                string[] tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_GetFieldValueFromData";
                    SqlParameter Param1 = new SqlParameter("maskId", maskid);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("startBit", startbit);
                    myCmd.Parameters.Add(Param2);
                    SqlParameter Param3 = new SqlParameter("data", data);
                    myCmd.Parameters.Add(Param3);

                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tempStr = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            tempStr[i] = reader[i].ToString();
                            value = Convert.ToInt32(tempStr[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Decodes frame against mask maskid with decodeFrameForMaskId and returns one text row per
        /// field in an 18-column layout. Columns are filled by position, so the procedure's output
        /// order must follow the declared names. UpdateDecodedFields reads this layout back at
        /// indexes 0 (FieldID), 2 (Value), 8 (Note) and 16 (ValueInvalid).
        /// </summary>
        public DataTable GetMaskIDFieldsCollection(int maskid, byte[] frame)
        {
            DataTable dtable = new DataTable();
            try
            {
                dtable.Columns.Add("FieldID");
                dtable.Columns.Add("FieldName");
                dtable.Columns.Add("Value");
                dtable.Columns.Add("Unit");
                dtable.Columns.Add("StartBit");
                dtable.Columns.Add("MaxBits");
                dtable.Columns.Add("Format");
                dtable.Columns.Add("LSB");
                dtable.Columns.Add("Note");
                dtable.Columns.Add("Low");
                dtable.Columns.Add("High");
                dtable.Columns.Add("Precision");
                dtable.Columns.Add("CodingID");
                dtable.Columns.Add("Editable");
                dtable.Columns.Add("Visible");
                dtable.Columns.Add("IncludeInvalid");
                dtable.Columns.Add("ValueInvalid");
                dtable.Columns.Add("EditableStatic");
                string[] tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "decodeFrameForMaskId";
                    SqlParameter Param1 = new SqlParameter("maskID", maskid);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("data", frame);
                    myCmd.Parameters.Add(Param2);

                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tempStr = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Trims only strings longer than one character. A single character,
                            // even a lone space, is kept as it is, so a one-character value is
                            // never turned into an empty string.
                            tempStr[i] = reader[i].ToString().Length > 1 ? reader[i].ToString().Trim() : reader[i].ToString();
                        }
                        dtable.Rows.Add(tempStr);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dtable;
        }
        /// <summary>
        /// Variant that calls sp_decodeFrameForMaskId and also passes vlat and vlong as vlatpartner
        /// and vlongpartner. Layout, positional filling and trimming match the two-argument
        /// overload.
        /// </summary>
        public DataTable GetMaskIDFieldsCollection(int maskid, byte[] frame, int vlat, int vlong)
        {
            DataTable dtable = new DataTable();
            try
            {
                dtable.Columns.Add("FieldID");
                dtable.Columns.Add("FieldName");
                dtable.Columns.Add("Value");
                dtable.Columns.Add("Unit");
                dtable.Columns.Add("StartBit");
                dtable.Columns.Add("MaxBits");
                dtable.Columns.Add("Format");
                dtable.Columns.Add("LSB");
                dtable.Columns.Add("Note");
                dtable.Columns.Add("Low");
                dtable.Columns.Add("High");
                dtable.Columns.Add("Precision");
                dtable.Columns.Add("CodingID");
                dtable.Columns.Add("Editable");
                dtable.Columns.Add("Visible");
                dtable.Columns.Add("IncludeInvalid");
                dtable.Columns.Add("ValueInvalid");
                dtable.Columns.Add("EditableStatic");
                string[] tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_decodeFrameForMaskId";
                    SqlParameter Param1 = new SqlParameter("maskID", maskid);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("data", frame);
                    myCmd.Parameters.Add(Param2);
                    // own aircraft parameters
                    SqlParameter Param3 = new SqlParameter("vlatpartner", vlat);
                    myCmd.Parameters.Add(Param3);
                    SqlParameter Param4 = new SqlParameter("vlongpartner", vlong);
                    myCmd.Parameters.Add(Param4);


                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tempStr = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            tempStr[i] = reader[i].ToString().Length > 1 ? reader[i].ToString().Trim() : reader[i].ToString();
                        }
                        dtable.Rows.Add(tempStr);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dtable;
        }
        /// <summary>
        /// Like GetMaskIDFieldsCollection, but passes frombit and tobit as fromBitPos and toBitPos
        /// so decodeFrameForMaskId works on that bit range only. Same 18-column layout.
        /// </summary>
        public DataTable GetMaskIDMEFieldsCollection(int maskid, byte[] frame, int frombit, int tobit)
        {
            DataTable dtable = new DataTable();
            try
            {
                dtable.Columns.Add("FieldID");
                dtable.Columns.Add("FieldName");
                dtable.Columns.Add("Value");
                dtable.Columns.Add("Unit");
                dtable.Columns.Add("StartBit");
                dtable.Columns.Add("MaxBits");
                dtable.Columns.Add("Format");
                dtable.Columns.Add("LSB");
                dtable.Columns.Add("Note");
                dtable.Columns.Add("Low");
                dtable.Columns.Add("High");
                dtable.Columns.Add("Precision");
                dtable.Columns.Add("CodingID");
                dtable.Columns.Add("Editable");
                dtable.Columns.Add("Visible");
                dtable.Columns.Add("IncludeInvalid");
                dtable.Columns.Add("ValueInvalid");
                dtable.Columns.Add("EditableStatic");
                string[] tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "decodeFrameForMaskId";
                    SqlParameter Param1 = new SqlParameter("maskID", maskid);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("data", frame);
                    myCmd.Parameters.Add(Param2);

                    SqlParameter Param3 = new SqlParameter("fromBitPos", frombit);
                    myCmd.Parameters.Add(Param3);
                    SqlParameter Param4 = new SqlParameter("toBitPos", tobit);
                    myCmd.Parameters.Add(Param4);

                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tempStr = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            tempStr[i] = reader[i].ToString().Length > 1 ? reader[i].ToString().Trim() : reader[i].ToString();
                        }
                        dtable.Rows.Add(tempStr);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dtable;
        }
        /// <summary>
        /// Combines the bit range of the previous overload with the vlat and vlong values and calls
        /// sp_decodeFrameForMaskId. Same layout and trimming.
        /// </summary>
        public DataTable GetMaskIDMEFieldsCollection(int maskid, byte[] frame, int frombit, int tobit, int vlat, int vlong)
        {
            DataTable dtable = new DataTable();
            try
            {
                dtable.Columns.Add("FieldID");
                dtable.Columns.Add("FieldName");
                dtable.Columns.Add("Value");
                dtable.Columns.Add("Unit");
                dtable.Columns.Add("StartBit");
                dtable.Columns.Add("MaxBits");
                dtable.Columns.Add("Format");
                dtable.Columns.Add("LSB");
                dtable.Columns.Add("Note");
                dtable.Columns.Add("Low");
                dtable.Columns.Add("High");
                dtable.Columns.Add("Precision");
                dtable.Columns.Add("CodingID");
                dtable.Columns.Add("Editable");
                dtable.Columns.Add("Visible");
                dtable.Columns.Add("IncludeInvalid");
                dtable.Columns.Add("ValueInvalid");
                dtable.Columns.Add("EditableStatic");
                string[] tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_decodeFrameForMaskId";
                    SqlParameter Param1 = new SqlParameter("maskID", maskid);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("data", frame);
                    myCmd.Parameters.Add(Param2);

                    SqlParameter Param3 = new SqlParameter("fromBitPos", frombit);
                    myCmd.Parameters.Add(Param3);
                    SqlParameter Param4 = new SqlParameter("toBitPos", tobit);
                    myCmd.Parameters.Add(Param4);
                    // own aircraft parameters
                    SqlParameter Param5 = new SqlParameter("vlatpartner", vlat);
                    myCmd.Parameters.Add(Param5);
                    SqlParameter Param6 = new SqlParameter("vlongpartner", vlong);
                    myCmd.Parameters.Add(Param6);

                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tempStr = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            tempStr[i] = reader[i].ToString().Length > 1 ? reader[i].ToString().Trim() : reader[i].ToString();
                        }
                        dtable.Rows.Add(tempStr);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dtable;
        }

        /// <summary>
        /// Stores value in the squitterId2decode session variable through
        /// sp_SetSessionVarInitValue, the integer setter. The float session values further down go
        /// through sp_SetSessionVariable instead.
        /// </summary>
        public void SetSquitterID(int value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVarInitValue";
                    SqlParameter Param1 = new SqlParameter("pVarName", "squitterId2decode");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pintValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Reads the floatValue column of the DO-260 session variable. A missing row, a non-float
        /// column or a failure returns 0.
        /// </summary>
        public double GetDO260()
        {
            double value = 0;
            try
            {
                string sqlstr = "SELECT floatValue FROM sessionVariables WHERE (varName = 'DO-260')";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.CommandType = CommandType.Text;
                    //execute command
                    value = (double)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Writes DO-260 through the integer setter sp_SetSessionVarInitValue; GetDO260 reads the
        /// same variable from its floatValue column.
        /// </summary>
        public void SetDO260(int value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVarInitValue";
                    SqlParameter Param1 = new SqlParameter("pVarName", "DO-260");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pintValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        public void SetDefaultDO260()
        {
            try
            {
                // Picks 4 when IsDO260CInclude is set and 1 otherwise, then writes it exactly as
                // SetDO260 would. Callers must set IsDO260CInclude before calling.
                int defaultdo260 = IsDO260CInclude ? 4 : 1;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVarInitValue";
                    SqlParameter Param1 = new SqlParameter("pVarName", "DO-260");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pintValue", defaultdo260);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Decodes a raw frame with decodeFrame, with no mask id, into a 15-column layout that
        /// differs from the mask-based one. It has no Editable, Visible or EditableStatic, and
        /// CodingID moves to index 14. Rows in this shape have no index 16, which
        /// UpdateDecodedFields reads.
        /// </summary>
        public DataTable GetSquitterIDFieldsCollection(byte[] frame)
        {
            DataTable dtable = new DataTable();
            try
            {
                dtable.Columns.Add("FieldID");
                dtable.Columns.Add("FieldName");
                dtable.Columns.Add("Value");
                dtable.Columns.Add("Unit");
                dtable.Columns.Add("StartBit");
                dtable.Columns.Add("MaxBits");
                dtable.Columns.Add("Format");
                dtable.Columns.Add("LSB");
                dtable.Columns.Add("Note");
                dtable.Columns.Add("Low");
                dtable.Columns.Add("High");
                dtable.Columns.Add("Precision");
                dtable.Columns.Add("IncludeInvalid");
                dtable.Columns.Add("ValueInvalid");
                dtable.Columns.Add("CodingID");
                string[] tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "decodeFrame";
                    SqlParameter Param2 = new SqlParameter("dataPrm", frame);
                    myCmd.Parameters.Add(Param2);

                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tempStr = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Same trimming rule as the mask-based decoders: only values longer
                            // than one character are trimmed.
                            tempStr[i] = reader[i].ToString().Length > 1 ? reader[i].ToString().Trim() : reader[i].ToString();
                        }
                        dtable.Rows.Add(tempStr);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dtable;
        }
        /// <summary>
        /// Same 15-column decode as GetSquitterIDFieldsCollection(byte[]), but through the
        /// decodeFrameXPDR procedure.
        /// </summary>
        public DataTable XPDR_GetSquitterIDFieldsCollection(byte[] frame)
        {
            DataTable dtable = new DataTable();
            try
            {
                dtable.Columns.Add("FieldID");
                dtable.Columns.Add("FieldName");
                dtable.Columns.Add("Value");
                dtable.Columns.Add("Unit");
                dtable.Columns.Add("StartBit");
                dtable.Columns.Add("MaxBits");
                dtable.Columns.Add("Format");
                dtable.Columns.Add("LSB");
                dtable.Columns.Add("Note");
                dtable.Columns.Add("Low");
                dtable.Columns.Add("High");
                dtable.Columns.Add("Precision");
                dtable.Columns.Add("IncludeInvalid");
                dtable.Columns.Add("ValueInvalid");
                dtable.Columns.Add("CodingID");
                string[] tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "decodeFrameXPDR";
                    SqlParameter Param2 = new SqlParameter("dataPrm", frame);
                    myCmd.Parameters.Add(Param2);

                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tempStr = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            tempStr[i] = reader[i].ToString().Length > 1 ? reader[i].ToString().Trim() : reader[i].ToString();
                        }
                        dtable.Rows.Add(tempStr);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dtable;
        }
        /// <summary>
        /// Decodes frame with decodeFrameFromRaw, passing a reference frame frameref and mask
        /// maskid alongside it. The result uses the same 15-column layout as the single-frame
        /// decoder.
        /// </summary>
        public DataTable GetSquitterIDFieldsCollection(int maskid, byte[] frame, byte[] frameref)
        {
            DataTable dtable = new DataTable();
            try
            {
                dtable.Columns.Add("FieldID");
                dtable.Columns.Add("FieldName");
                dtable.Columns.Add("Value");
                dtable.Columns.Add("Unit");
                dtable.Columns.Add("StartBit");
                dtable.Columns.Add("MaxBits");
                dtable.Columns.Add("Format");
                dtable.Columns.Add("LSB");
                dtable.Columns.Add("Note");
                dtable.Columns.Add("Low");
                dtable.Columns.Add("High");
                dtable.Columns.Add("Precision");
                dtable.Columns.Add("IncludeInvalid");
                dtable.Columns.Add("ValueInvalid");
                dtable.Columns.Add("CodingID");
                string[] tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "decodeFrameFromRaw";
                    SqlParameter Param2 = new SqlParameter("dataPrm", frame);
                    myCmd.Parameters.Add(Param2);
                    SqlParameter Param3 = new SqlParameter("dataPrmref", frameref);
                    myCmd.Parameters.Add(Param3);
                    SqlParameter Param4 = new SqlParameter("maskID", maskid);
                    myCmd.Parameters.Add(Param4);
                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tempStr = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            tempStr[i] = reader[i].ToString().Length > 1 ? reader[i].ToString().Trim() : reader[i].ToString();
                        }
                        dtable.Rows.Add(tempStr);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dtable;
        }
        /// <summary>
        /// Decodes an already received UAT message by its id with UATdecodeRcvdFrame, into the same
        /// 15-column layout. No frame bytes are sent; the procedure finds the message itself.
        /// </summary>
        public DataTable GetUATIDFieldsCollection(int uatid)
        {
            DataTable dtable = new DataTable();
            try
            {
                dtable.Columns.Add("FieldID");
                dtable.Columns.Add("FieldName");
                dtable.Columns.Add("Value");
                dtable.Columns.Add("Unit");
                dtable.Columns.Add("StartBit");
                dtable.Columns.Add("MaxBits");
                dtable.Columns.Add("Format");
                dtable.Columns.Add("LSB");
                dtable.Columns.Add("Note");
                dtable.Columns.Add("Low");
                dtable.Columns.Add("High");
                dtable.Columns.Add("Precision");
                dtable.Columns.Add("IncludeInvalid");
                dtable.Columns.Add("ValueInvalid");
                dtable.Columns.Add("CodingID");
                string[] tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "UATdecodeRcvdFrame";
                    SqlParameter Param2 = new SqlParameter("msgId", uatid);
                    myCmd.Parameters.Add(Param2);

                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tempStr = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            tempStr[i] = reader[i].ToString().Length > 1 ? reader[i].ToString().Trim() : reader[i].ToString();
                        }
                        dtable.Rows.Add(tempStr);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dtable;
        }
        /// <summary>
        /// Returns the viewMasksTrapped view unchanged, with columns taken from the view.
        /// </summary>
        public DataTable GetMasksTrappedCollection()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "Select * From viewMasksTrapped";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// With isffs true, returns every filter group; with false, only groups whose IsFFS is 0.
        /// </summary>
        public DataTable GetFilterGroupsCollection(bool isffs)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = isffs ? "Select * From viewFilterGroups" : "Select * From viewFilterGroups where IsFFS = 0";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Reads the trap_view_function table-valued function for one group. The integer is
        /// formatted into the SQL text, so only its digits and sign reach the server.
        /// </summary>
        public DataTable GetFilteredMasksCollection(int group)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "Select * From trap_view_function ( " + group.ToString() + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Same shape as GetFilteredMasksCollection, using hilite_view_function.
        /// </summary>
        public DataTable GetHiLiteMasksCollection(int group)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "Select * From hilite_view_function ( " + group.ToString() + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Returns viewMasksHilited unchanged.
        /// </summary>
        public DataTable GetMasksHilitedCollection()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "Select * From viewMasksHilited";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Reads the five own-aircraft floats in one query. The result has only a floatValue column
        /// and no ORDER BY, so the rows do not say which variable they hold and their order is
        /// whatever the server returns. The single getters below each read one named value.
        /// </summary>
        public DataTable GetOwnAircraft()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT floatValue FROM sessionVariables WHERE (varName IN ('ownLat', 'ownLng', 'ownAlt', 'ownVelNS', 'ownVelEW'))";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Builds a type IN list from lmode and adds a register filter. Example: lmode {4, 5} and
        /// register 32 give WHERE type IN (4,5) AND registernumber = 32. An empty lmode leaves
        /// tempStr as "(", Substring then produces ") AND ...", the SQL fails and an empty table
        /// comes back.
        /// </summary>
        public DataTable GetCollectionBDSMaskByRegister(byte[] lmode, byte register)
        {
            DataTable dt = new DataTable();
            try
            {
                string tempStr = "(";
                for (int i = 0; i < lmode.Length; ++i)
                {
                    tempStr += ((int)lmode[i]).ToString() + ",";
                }
                // Substring drops the comma left after the last byte by the loop above.
                tempStr = tempStr.Substring(0, tempStr.Length - 1) + ") AND registernumber = " + register;
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type, registernumber FROM binMask WHERE type IN " + tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Writes ownLat as a float through sp_SetSessionVariable; GetOwnLatitude and
        /// GetOwnAircraft read the same row.
        /// </summary>
        public void SetOwnLatitude(double value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVariable";
                    SqlParameter Param1 = new SqlParameter("pVarName", "ownLat");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pfloatValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Returns 0 when the row is missing, the column is not float, or the call fails, so a
        /// failure cannot be told apart from a real latitude of 0.
        /// </summary>
        public double GetOwnLatitude()
        {
            double value = 0;
            try
            {
                string sqlstr = "SELECT floatValue FROM sessionVariables WHERE (varName = 'ownLat')";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.CommandType = CommandType.Text;
                    //execute command
                    value = (double)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Writes ownLng through the float session setter; GetOwnLongitude reads it back.
        /// </summary>
        public void SetOwnLongitude(double value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVariable";
                    SqlParameter Param1 = new SqlParameter("pVarName", "ownLng");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pfloatValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Same rules as GetOwnLatitude for ownLng: 0 on a missing row, wrong type or failure.
        /// </summary>
        public double GetOwnLongitude()
        {
            double value = 0;
            try
            {
                string sqlstr = "SELECT floatValue FROM sessionVariables WHERE (varName = 'ownLng')";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.CommandType = CommandType.Text;
                    //execute command
                    value = (double)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Writes ownAlt. IsConnectedToDB also reads this variable, so it must exist for the
        /// connection check to succeed.
        /// </summary>
        public void SetOwnAltitude(double value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVariable";
                    SqlParameter Param1 = new SqlParameter("pVarName", "ownAlt");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pfloatValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Reads ownAlt and returns 0 on any failure. IsConnectedToDB runs the same query.
        /// </summary>
        public double GetOwnAltitude()
        {
            double value = 0;
            try
            {
                string sqlstr = "SELECT floatValue FROM sessionVariables WHERE (varName = 'ownAlt')";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.CommandType = CommandType.Text;
                    //execute command
                    value = (double)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Writes ownVelNS through the float session setter.
        /// </summary>
        public void SetOwnNSVelocity(double value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVariable";
                    SqlParameter Param1 = new SqlParameter("pVarName", "ownVelNS");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pfloatValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Reads ownVelNS; 0 on a missing row, wrong type or failure.
        /// </summary>
        public double GetOwnNSVelocity()
        {
            double value = 0;
            try
            {
                string sqlstr = "SELECT floatValue FROM sessionVariables WHERE (varName = 'ownVelNS')";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.CommandType = CommandType.Text;
                    //execute command
                    value = (double)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Writes ownVelEW through the float session setter.
        /// </summary>
        public void SetOwnEWVelocity(double value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVariable";
                    SqlParameter Param1 = new SqlParameter("pVarName", "ownVelEW");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pfloatValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Reads ownVelEW; 0 on a missing row, wrong type or failure.
        /// </summary>
        public double GetOwnEWVelocity()
        {
            double value = 0;
            try
            {
                string sqlstr = "SELECT floatValue FROM sessionVariables WHERE (varName = 'ownVelEW')";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.CommandType = CommandType.Text;
                    //execute command
                    value = (double)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Reads ownVerticalRate. GetOwnAircraft does not include this variable.
        /// </summary>
        public double GetOwnVerticalRate()
        {
            double value = 0;
            try
            {
                string sqlstr = "SELECT floatValue FROM sessionVariables WHERE (varName = 'ownVerticalRate')";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.CommandType = CommandType.Text;
                    //execute command
                    value = (double)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Writes ownVerticalRate through the float session setter.
        /// </summary>
        public void SetOwnVerticalRate(double value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVariable";
                    SqlParameter Param1 = new SqlParameter("pVarName", "ownVerticalRate");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pfloatValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Stores the integer address in the float session variable ownMSAddress. Every int
        /// converts to double exactly, so GetOwnModeSAddress gets the same number back.
        /// </summary>
        public void SetOwnModeSAddress(int value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVariable";
                    SqlParameter Param1 = new SqlParameter("pVarName", "ownMSAddress");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pfloatValue", (double)value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        public int GetOwnModeSAddress()
        {
            double value = 0;
            try
            {
                string sqlstr = "SELECT floatValue FROM sessionVariables WHERE (varName = 'ownMSAddress')";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.CommandType = CommandType.Text;
                    //execute command
                    value = (double)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            // The (int) cast truncates toward zero; a value written by SetOwnModeSAddress is
            // already whole, so nothing is lost.
            return (int)value;
        }
        /// <summary>
        /// Writes ownHeading through the float session setter.
        /// </summary>
        public void SetOwnHeading(double value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVariable";
                    SqlParameter Param1 = new SqlParameter("pVarName", "ownHeading");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pfloatValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Reads ownHeading; 0 on a missing row, wrong type or failure.
        /// </summary>
        public double GetOwnHeading()
        {
            double value = 0;
            try
            {
                string sqlstr = "SELECT floatValue FROM sessionVariables WHERE (varName = 'ownHeading')";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.CommandType = CommandType.Text;
                    //execute command
                    value = (double)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Writes OEM through the integer setter sp_SetSessionVarInitValue; GetOEMSelected reads
        /// its intValue column.
        /// </summary>
        public void SetOEMSelected(int value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVarInitValue";
                    SqlParameter Param1 = new SqlParameter("pVarName", "OEM");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pintValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Reads intValue of the OEM session variable. The (long) unboxing succeeds only when the
        /// column comes back as a 64-bit integer; any other type throws and 0 is returned.
        /// </summary>
        public int GetOEMSelected()
        {
            long value = 0;
            try
            {
                string sqlstr = "SELECT intValue FROM sessionVariables WHERE (varName = 'OEM')";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.CommandType = CommandType.Text;
                    //execute command
                    value = (long)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            // Narrows the long to int, keeping its low 32 bits.
            return (int)value;
        }
        /// <summary>
        /// Writes forceGray through the integer session setter. No getter for it exists in this
        /// class.
        /// </summary>
        public void SetForceGray(int value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVarInitValue";
                    SqlParameter Param1 = new SqlParameter("pVarName", "forceGray");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pintValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Calls allTraps with one status for every mask at once; SetTrapMaskID changes a single
        /// mask.
        /// </summary>
        public void SetTrapMask(int status)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "allTraps";
                    SqlParameter Param1 = new SqlParameter("trap", status);
                    myCmd.Parameters.Add(Param1);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Calls allHilites with one status for every mask; SetHiLiteMaskID changes one.
        /// </summary>
        public void SetHiLiteMask(int status)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "allHilites";
                    SqlParameter Param1 = new SqlParameter("hilite", status);
                    myCmd.Parameters.Add(Param1);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Sets the trap status of one mask through sp_SetMaskTrap, passing the status before the
        /// mask id.
        /// </summary>
        public void SetTrapMaskID(int maskid, int status)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetMaskTrap";
                    SqlParameter Param1 = new SqlParameter("pTrap", status);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("pMaskID", maskid);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Sets the highlight status of one mask through sp_SetMaskHiLite.
        /// </summary>
        public void SetHiLiteMaskID(int maskid, int status)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetMaskHiLite";
                    SqlParameter Param1 = new SqlParameter("pHiLite", status);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("pMaskID", maskid);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Passes status to setRelativeTime as its On parameter; the procedure decides what each
        /// value means.
        /// </summary>
        public void SetRelativeTime(int status)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "setRelativeTime";
                    SqlParameter Param1 = new SqlParameter("On", status);
                    myCmd.Parameters.Add(Param1);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Passes status to setMSAddressHexFormat as On; GetMsAddressHexFormat reads the session
        /// variable back.
        /// </summary>
        public void SetMsAddressHexFormat(int status)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "setMSAddressHexFormat";
                    SqlParameter Param1 = new SqlParameter("On", status);
                    myCmd.Parameters.Add(Param1);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Reads intValue of msaddresshexformat with an (int) unboxing cast, which needs a 32-bit
        /// int column. The int widens to double on return. A missing row or failure gives 0.
        /// </summary>
        public double GetMsAddressHexFormat()
        {
            int value = 0;
            try
            {
                string sqlstr = "SELECT intValue FROM sessionVariables WHERE varName = 'msaddresshexformat'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.CommandType = CommandType.Text;
                    //execute command
                    value = (int)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// TRUNCATE TABLE removes every row of RcvdSquitters at once. It needs ALTER permission and
        /// fails on a table referenced by a foreign key; in either case nothing changes and no
        /// error reaches the caller.
        /// </summary>
        public void TruncateRcvdTable()
        {
            try
            {
                string sqlstr = "TRUNCATE TABLE RcvdSquitters";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Empties MessageVersion, the table that AddMessageVersion appends to, under the same
        /// TRUNCATE rules.
        /// </summary>
        public void TruncateMessageVersionTable()
        {
            try
            {
                string sqlstr = "TRUNCATE TABLE MessageVersion";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Empties UAT_receiver, which AddRcvdUAT fills through sp_appendToUAT_receiver.
        /// </summary>
        public void TruncateUATRcvdTable()
        {
            try
            {
                string sqlstr = "TRUNCATE TABLE UAT_receiver";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Leaves the choice of receiver tables to sp_CleanReceiverTables instead of naming one
        /// table in SQL text.
        /// </summary>
        public void TruncateRcvdTables()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_CleanReceiverTables";
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Empties ATE_rcvd, the table that AddATEFrame fills through sp_ATELinesInsertData.
        /// </summary>
        public void TruncateAteLinesTable()
        {
            try
            {
                string sqlstr = "TRUNCATE TABLE ATE_rcvd";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Fills table stable in dset with masks whose type is in lmode, joined to their filter
        /// group. Example: lmode {0, 4}, isffs false, IsDO260CInclude false and an empty strExpr
        /// give WHERE type IN (0,4) AND ( filterGroups.IsFFS = 0) AND ( DO260C = 0) order by Frame,
        /// type. strExpr is appended verbatim after these clauses, so it must bring its own
        /// connector such as " AND ...".
        /// </summary>
        public void GetCollectionMaskByMode(bool isffs, byte[] lmode, DataSet dset, string stable, string strExpr)
        {
            try
            {
                string tempStr = "(";
                for (int i = 0; i < lmode.Length; ++i)
                {
                    tempStr += ((int)lmode[i]).ToString() + ",";
                }
                // Closes the IN list. An empty lmode makes this ")" alone, and the query fails.
                tempStr = tempStr.Substring(0, tempStr.Length - 1) + ")";
                if (!isffs)
                {
                    tempStr += " AND ( filterGroups.IsFFS = 0)";
                }
                if (!IsDO260CInclude)
                {
                    tempStr += " AND ( DO260C = 0)";
                }
                tempStr += strExpr;
                string sqlstr = "SELECT  binMask.maskId, binMask.MaskName, binMask.pattern, dbo.util_varbinToHexstr(binMask.pattern, binMask.length) AS Frame, binMask.length, binMask.type "
                    + "FROM   binMask INNER JOIN filterGroups ON binMask.filterGroup = filterGroups.GroupId "
                    + "WHERE type IN " + tempStr + " order by Frame, type";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    // Fill with a table name adds rows to that DataTable in the caller's DataSet,
                    // creating it on first use. Rows already there stay, so the caller must clear
                    // the table before reloading it.
                    ad.Fill(dset, stable);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Same join and output columns as GetCollectionMaskByMode, but selects masks by
        /// defaulttplffs = 17 instead of a type list. FFS groups are excluded unless isffs is true;
        /// there is no DO260C filter here.
        /// </summary>
        public void GetCollectionADSBMask(bool isffs, DataSet dset, string stable)
        {
            try
            {
                string tempStr = "(defaulttplffs = 17)";
                if (!isffs)
                {
                    tempStr += " AND ( filterGroups.IsFFS = 0)";
                }
                string sqlstr = "SELECT  binMask.maskId, binMask.MaskName, binMask.pattern, dbo.util_varbinToHexstr(binMask.pattern, binMask.length) AS Frame, binMask.length, binMask.type "
                    + "FROM   binMask INNER JOIN filterGroups ON binMask.filterGroup = filterGroups.GroupId "
                    + "WHERE " + tempStr + " order by Frame, type";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dset, stable);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Type list only, with no register, FFS or DO260C filter, and registernumber added to the
        /// output. An empty lmode makes the SQL invalid and leaves the DataSet table unfilled.
        /// </summary>
        public void GetCollectionBDSMask(byte[] lmode, DataSet dset, string stable)
        {
            try
            {
                string tempStr = "(";
                for (int i = 0; i < lmode.Length; ++i)
                {
                    tempStr += ((int)lmode[i]).ToString() + ",";
                }
                tempStr = tempStr.Substring(0, tempStr.Length - 1) + ")";
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type, registernumber FROM binMask WHERE type IN " + tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dset, stable);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Same query as GetCollectionBDSMask, returned as a new DataTable instead of filling a
        /// DataSet.
        /// </summary>
        public DataTable GetDataTableBDSMask(byte[] lmode)
        {
            DataTable dt = new DataTable();
            try
            {
                string tempStr = "(";
                for (int i = 0; i < lmode.Length; ++i)
                {
                    tempStr += ((int)lmode[i]).ToString() + ",";
                }
                tempStr = tempStr.Substring(0, tempStr.Length - 1) + ")";
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type, registernumber FROM binMask WHERE type IN " + tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Selects masks whose MaskName contains "coordination". LIKE follows the column's
        /// collation, so whether case matters depends on the database.
        /// </summary>
        public void GetCollectionCoordinationsMask(DataSet dset, string stable)
        {
            try
            {
                string tempStr = "coordination";
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE MaskName LIKE '%" + tempStr + "%'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dset, stable);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// DataTable form of GetCollectionCoordinationsMask, with the same LIKE filter.
        /// </summary>
        public DataTable GetDataTableCoordinationsMask()
        {
            DataTable dt = new DataTable();
            try
            {
                string tempStr = "coordination";
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE MaskName LIKE '%" + tempStr + "%'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Selects masks whose name contains "UF16 Broadcast" into the named DataSet table.
        /// </summary>
        public void GetCollectionBroadCastsMask(DataSet dset, string stable)
        {
            try
            {
                string tempStr = "UF16 Broadcast";
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE MaskName LIKE '%" + tempStr + "%'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dset, stable);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// DataTable form of GetCollectionBroadCastsMask.
        /// </summary>
        public DataTable GetDataTableBroadcastsMask()
        {
            DataTable dt = new DataTable();
            try
            {
                string tempStr = "UF16 Broadcast";
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE MaskName LIKE '%" + tempStr + "%'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Masks whose name contains "df16 reply", returned as a new table.
        /// </summary>
        public DataTable GetDataTableDF16Mask()
        {
            DataTable dt = new DataTable();
            try
            {
                string tempStr = "df16 reply";
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE MaskName LIKE '%" + tempStr + "%'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// DataSet form of GetDataTableDF16Mask.
        /// </summary>
        public void GetCollectionDF16RepliesMask(DataSet dset, string stable)
        {
            try
            {
                string tempStr = "df16 reply";
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE MaskName LIKE '%" + tempStr + "%'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dset, stable);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Masks whose name contains "uf0". Any longer name with that text inside it also matches.
        /// </summary>
        public DataTable GetDataTableUF0Mask()
        {
            DataTable dt = new DataTable();
            try
            {
                string tempStr = "uf0";
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE MaskName LIKE '%" + tempStr + "%'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// DataSet form of GetDataTableUF0Mask.
        /// </summary>
        public void GetCollectionUF0Mask(DataSet dset, string stable)
        {
            try
            {
                string tempStr = "uf0";
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE MaskName LIKE '%" + tempStr + "%'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dset, stable);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Masks whose name contains "UF20 Ground Station", filled into the named DataSet table.
        /// </summary>
        public void GetCollectionGndStationMask(DataSet dset, string stable)
        {
            try
            {
                string tempStr = "UF20 Ground Station";
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE MaskName LIKE '%" + tempStr + "%'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dset, stable);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Creates cnn on the first call with the current Connectionstring and opens it; later
        /// calls reopen it only when it is Closed. A connection in any other state, such as Broken,
        /// is left as it is. Exceptions from Open are not caught here and reach the caller.
        /// </summary>
        public void OpenConnection()
        {
            if (cnn == null)
            {
                cnn = new SqlConnection(Connectionstring);
                cnn.Open();
            }
            else
            {
                if (cnn.State == ConnectionState.Closed)
                {
                    cnn.Open();
                }
            }
        }
        /// <summary>
        /// Closes cnn but keeps the object, so a later OpenConnection reopens the same instance
        /// with its original connection string.
        /// </summary>
        public void CloseConnection()
        {
            if (cnn != null) 
            {
                if (cnn.State == ConnectionState.Open) 
                {
                    cnn.Close();
                }
            }
        }
        /// <summary>
        /// Appends one raw frame by passing the bytes as msgData to sp_appendToRcvdSquitters; the
        /// byte array goes to the server as binary.
        /// </summary>
        public void AddRcvdSquitter(byte[] rawdata)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_appendToRcvdSquitters";
                    // create parameter for command
                    SqlParameter myParam = new SqlParameter("msgData", rawdata);
                    myCmd.Parameters.Add(myParam);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }

        }
        /// <summary>
        /// Appends one raw UAT message to UAT_receiver through sp_appendToUAT_receiver.
        /// </summary>
        public void AddRcvdUAT(byte[] rawdata)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_appendToUAT_receiver";
                    // create parameter for command
                    SqlParameter myParam = new SqlParameter("msgData", rawdata);
                    myCmd.Parameters.Add(myParam);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }

        }
        /// <summary>
        /// Inserts one raw ATE frame through sp_ATELinesInsertData. TruncateAteLinesTable clears
        /// what this fills.
        /// </summary>
        public void AddATEFrame(byte[] rawdata)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_ATELinesInsertData";
                    // create parameter for command
                    SqlParameter myParam = new SqlParameter("pRawData", rawdata);
                    myCmd.Parameters.Add(myParam);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Records a version number against an AA value through sp_appendToMessageVersion.
        /// </summary>
        public void AddMessageVersion(int aa, int version)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_appendToMessageVersion";
                    // create parameter for command
                    SqlParameter Param1 = new SqlParameter("aa", aa);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("version", version);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Calls getLastRcvdATELines with update sent as 1 or 0 and copies the rows into six text
        /// columns. More than six fields per row makes Rows.Add throw and stops the copy, keeping
        /// the rows already added.
        /// </summary>
        public DataTable GetLastATELines(bool update)
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("Mode");
                dt.Columns.Add("AA");
                dt.Columns.Add("WS");
                dt.Columns.Add("Quad");
                dt.Columns.Add("Ant");
                dt.Columns.Add("tStamp");


                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "getLastRcvdATELines";
                    // create parameter for command
                    SqlParameter Param1 = new SqlParameter("update", (update) ? 1 : 0);
                    myCmd.Parameters.Add(Param1);

                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string[] row = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row[i] = reader[i].ToString();
                        }
                        dt.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Reads the last count ATE frames in the order chosen by sort, using the same six-column
        /// layout as GetLastATELines.
        /// </summary>
        public DataTable GetLastATEFrames(int count, int sort)
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("Mode");
                dt.Columns.Add("AA");
                dt.Columns.Add("WS");
                dt.Columns.Add("Quad");
                dt.Columns.Add("Ant");
                dt.Columns.Add("tStamp");
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "getLastATEFrames";
                    SqlParameter Param1 = new SqlParameter("cnt", count);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("asc", sort);
                    myCmd.Parameters.Add(Param2);


                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string[] row = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row[i] = reader[i].ToString();
                        }
                        dt.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Returns each distinct Mode, Ant, WS and Quad combination from ATE_ContRaw once, the
        /// group whose latest tStamp is newest first.
        /// </summary>
        public DataTable GetWSGroup()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT TOP (100) PERCENT Mode, Ant, WS, Quad FROM dbo.ATE_ContRaw GROUP BY Mode, Ant, WS, Quad ORDER BY MAX(tStamp) DESC";

                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Writes edited decoded values back. One command with four parameters is built once and
        /// only their values change per row, so all rows share one connection. It expects the
        /// 18-column layout of GetMaskIDFieldsCollection: index 0 FieldID, 2 Value, 8 Note, 16
        /// ValueInvalid.
        /// </summary>
        public void UpdateDecodedFields(DataTable dt)
        {
            try
            {
                int fieldId;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_UpdateDecodedField";
                    SqlParameter Param1 = new SqlParameter();
                    Param1.ParameterName = "pFieldID";
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter();
                    Param2.ParameterName = "pValue";
                    myCmd.Parameters.Add(Param2);
                    SqlParameter Param3 = new SqlParameter();
                    Param3.ParameterName = "pValueInvalid";
                    myCmd.Parameters.Add(Param3);
                    SqlParameter Param4 = new SqlParameter();
                    Param4.ParameterName = "pDescription";
                    myCmd.Parameters.Add(Param4);

                    for (int i = 0; i < dt.Rows.Count; ++i)
                    {
                        // FieldID must parse as an Int32. A bad row throws, ends the loop and
                        // leaves earlier rows written.
                        fieldId = Convert.ToInt32(dt.Rows[i][0].ToString());
                        Param1.Value = fieldId;
                        Param2.Value = dt.Rows[i][2].ToString().Length > 1 ? dt.Rows[i][2].ToString().Trim() : dt.Rows[i][2].ToString();
                        // Convert.ToBoolean accepts the "True" and "False" text that a bit column
                        // gives through ToString. The byte sent is 1 or 0; any other text throws
                        // and stops the loop.
                        Param3.Value = Convert.ToByte(Convert.ToBoolean(dt.Rows[i][16]));
                        // A Note of one character or less is sent as empty; longer notes are
                        // trimmed.
                        Param4.Value = dt.Rows[i][8].ToString().Length > 1 ? dt.Rows[i][8].ToString().Trim() : "";
                        myCmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Updates one field's value by id through sp_UpdateDecodedField, setting only pFieldID and
        /// pValue. The double is sent as its ToString text in the current culture, e.g. 12.5
        /// becomes "12.5" under an invariant-like culture.
        /// </summary>
        public void UpdateDecodedField(int ifieldID, double dValue, double lsb)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_UpdateDecodedField";
                    SqlParameter Param1 = new SqlParameter();
                    Param1.ParameterName = "pFieldID";
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter();
                    Param2.ParameterName = "pValue";
                    myCmd.Parameters.Add(Param2);
                    Param1.Value = ifieldID;
                    Param2.Value = dValue.ToString().Length > 1 ? dValue.ToString().Trim() : dValue.ToString();
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Updates a decoded field identified by name through sp_UpdateDecodedDFField, sending the
        /// integer value unchanged.
        /// </summary>
        public void UpdateDecodedNameField(string pname, int iValue)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_UpdateDecodedDFField";
                    SqlParameter Param1 = new SqlParameter();
                    Param1.ParameterName = "pVarName";
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter();
                    Param2.ParameterName = "pValue";
                    myCmd.Parameters.Add(Param2);
                    Param1.Value = pname;
                    Param2.Value = iValue;
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Updates the decoded field at a start bit through sp_UpdateDecodedFieldByStartBit, with
        /// the value converted to text as in UpdateDecodedField.
        /// </summary>
        public void UpdateDecodedFieldByStartBit(int startbit, double dValue)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_UpdateDecodedFieldByStartBit";
                    SqlParameter Param1 = new SqlParameter();
                    Param1.ParameterName = "pStartBit";
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter();
                    Param2.ParameterName = "pValue";
                    myCmd.Parameters.Add(Param2);
                    Param1.Value = startbit;
                    Param2.Value = dValue.ToString().Length > 1 ? dValue.ToString().Trim() : dValue.ToString();
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Like UpdateDecodedFields without the note. Before each update it looks in
        /// tempDecodedFields for a row with the same fieldId and decodedValue; if one is found, the
        /// update still runs but with an empty value instead of the new one.
        /// </summary>
        public void UpdateModeCReplyDecodedFields(DataTable dt)
        {
            int fieldId;
            DataTable tempTable = new DataTable();
            String stable = "";
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_UpdateDecodedField";
                    SqlParameter Param1 = new SqlParameter();
                    Param1.ParameterName = "pFieldID";
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter();
                    Param2.ParameterName = "pValue";
                    myCmd.Parameters.Add(Param2);
                    SqlParameter Param3 = new SqlParameter();
                    Param3.ParameterName = "pValueInvalid";
                    myCmd.Parameters.Add(Param3);
                    // additional commands for table read of decodedfield table
                    SqlCommand tempCmd;
                    SqlDataAdapter ad = new SqlDataAdapter();

                    for (int i = 0; i < dt.Rows.Count; ++i)
                    {
                        fieldId = Convert.ToInt32(dt.Rows[i][0].ToString());
                        Param1.Value = fieldId;
                        Param2.Value = dt.Rows[i][2].ToString().Length > 1 ? dt.Rows[i][2].ToString().Trim() : dt.Rows[i][2].ToString();
                        Param3.Value = Convert.ToByte(Convert.ToBoolean(dt.Rows[i][16]));
                        // read value from decoded table
                        tempTable.Clear();
                        stable = "Select * From tempDecodedFields Where fieldId  = @fieldId and decodedValue  = @decodedValue";
                        tempCmd = new SqlCommand(stable, conn);
                        tempCmd.Parameters.AddWithValue("@fieldId", Param1.Value);
                        tempCmd.Parameters.AddWithValue("@decodedValue", Param2.Value);
                        ad.SelectCommand = tempCmd;
                        // The adapter runs on the same open connection; nothing else holds a
                        // reader open on it at this point.
                        ad.Fill(tempTable);
                        // A match means this exact value is already stored for the field. The
                        // check uses the same trimmed text that is sent to the procedure.
                        if (tempTable.Rows.Count > 0)
                        {
                            // duplicate alert condition found in decodedfields table, do not write new data 
                            Param2.Value = "";
                        }
                        myCmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Flattens every column of every row returned by sp_GetEncodingFrame into one ArrayList in
        /// row order. For example, two rows of three columns give six items, so the caller must
        /// know the column count to split them.
        /// </summary>
        public ArrayList GetEncodingFrame(int maskid)
        {
            SqlDataReader reader;
            ArrayList value = new ArrayList();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_GetEncodingFrame";
                    SqlParameter Param1 = new SqlParameter("pMaskID", maskid);
                    myCmd.Parameters.Add(Param1);
                    reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            value.Add(reader[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Masks whose defaulttplffs equals df, with Frame as the hex text from
        /// dbo.util_varbinToHexstr.
        /// </summary>
        public DataTable GetDefaultSquitters(int df)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE defaulttplffs = " + df.ToString();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Masks belonging to filter group group, with the same output columns.
        /// </summary>
        public DataTable GetDefaultPattern(int group)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE filterGroup = " + group.ToString();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Runs exactly the defaulttplffs query of GetDefaultSquitters.
        /// </summary>
        public DataTable GetDefaultBDSRegisters(int df)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE defaulttplffs = " + df.ToString();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// The one binMask row for an id. An unknown id gives an empty table, not an error.
        /// </summary>
        public DataTable GetSquitterByMaskID(int id)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE maskId = " + id.ToString();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Rows of the table-valued function dbo.getIntRplCnts for a byte argument in 0..255.
        /// </summary>
        public DataTable GetIntRplCnts(byte value)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "Select * From dbo.getIntRplCnts(" + value.ToString() + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Scalar from dbo.getReplyContent as text. A SQL NULL comes back as DBNull, whose ToString
        /// is empty, so NULL and failure both give "".
        /// </summary>
        public string GetReplyContent()
        {
            string value = "";
            try
            {
                string sqlstr = "SELECT dbo.getReplyContent()";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    value = new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar().ToString();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Text from dbo.decodeAltitude_UI for an encoded altitude; "" on failure.
        /// </summary>
        public string GetDecodeAltitude(int value)
        {
            string alt = "";
            try
            {
                string sqlstr = "SELECT dbo.decodeAltitude_UI(" + value.ToString() + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    alt = new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar().ToString();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return alt;
        }
        /// <summary>
        /// Looks up altitudeTable by altCode. With no matching row ExecuteScalar returns null, the
        /// ToString throws, and the preset "-1300" comes back.
        /// </summary>
        public string GetDecodeModeCAltitude(int value)
        {
            string alt = "-1300";
            try
            {
                string sqlstr = "SELECT altitude from dbo.altitudeTable where altCode = " + value.ToString();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    alt = new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar().ToString();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return alt;
        }
        /// <summary>
        /// Calls dbo.encodeAltitude(value, state). The (int) cast needs an int result; a NULL or
        /// another type gives 0.
        /// </summary>
        public int GetEncodeAltitude(int value, int state)
        {
            int encalt = 0;
            try
            {
                string sqlstr = "SELECT dbo.encodeAltitude(" + value.ToString() + "," + state.ToString() + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    encalt = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return encalt;
        }
        /// <summary>
        /// Passes value and the fixed second argument 25 to dbo.encodeVerticalRate and unboxes the
        /// int result, 0 on failure.
        /// </summary>
        public int GetEncodeDBA(int value)
        {
            int encalt = 0;
            try
            {
                string sqlstr = "SELECT dbo.encodeVerticalRate(" + value.ToString() + ", 25)";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    encalt = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return encalt;
        }
        /// <summary>
        /// Passes value and a fixed 0 to dbo.encodeACode.
        /// </summary>
        public int GetACEncode(int value)
        {
            int encalt = 0;
            try
            {
                string sqlstr = "SELECT dbo.encodeACode(" + value.ToString() + ", 0)";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    encalt = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return encalt;
        }
        /// <summary>
        /// Text from dbo.decodeIdent4096 for a value decoded over nbits.
        /// </summary>
        public string GetModeACode(int value, int nbits)
        {
            string modea = "";
            try
            {
                string sqlstr = "SELECT dbo.decodeIdent4096(" + value.ToString() + "," + nbits.ToString() + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    modea = new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar().ToString();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return modea;
        }
        /// <summary>
        /// Only reads from the database. value is written in octal, padded to four digits, and
        /// passed as text to dbo.encodeIdent4096 with the bit count. Example: 1200 becomes '2260'
        /// and 7 becomes '0007'.
        /// </summary>
        public int SetModeACode(int value, int bitCnt)
        {
            int encalt = 0;
            try
            {
                string sqlstr = "SELECT dbo.encodeIdent4096('" + Convert.ToString(value, 8).PadLeft(4, '0') + "'," + bitCnt.ToString() + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    encalt = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return encalt;
        }
        /// <summary>
        /// Integer from dbo.getReplyDelay for a byte argument; 0 on failure.
        /// </summary>
        public int GetReplyDelay(byte value)
        {
            int iValue = 0;
            try
            {
                string sqlstr = "SELECT dbo.getReplyDelay(" + value.ToString() + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    iValue = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return iValue;
        }
        /// <summary>
        /// Integer from dbo.getReplyJitter for a byte argument; 0 on failure.
        /// </summary>
        public int GetReplyJitter(byte value)
        {
            int iValue = 0;
            try
            {
                string sqlstr = "SELECT dbo.getReplyJitter(" + value.ToString() + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    iValue = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return iValue;
        }
        /// <summary>
        /// Calls dbo.getReplyDelayDblInt with IsSecond and a sample count and returns its three
        /// output parameters. It returns false when all three outputs are 0. On any failure it sets
        /// all three to -1 and returns false, so -1 marks an error and 0 an empty result.
        /// </summary>
        private bool getReplyDelayDblInt(int IsSecond, int sampleCntPrm, out int rplDelay, out int rplJitter, out int rplJitterMax)
        {
            bool value = true;
            try
            {
                SqlConnection cn = new SqlConnection(Connectionstring);
                cn.Open();

                using (SqlCommand cmd = new SqlCommand("dbo.getReplyDelayDblInt", cn))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter isSecondParameter = new SqlParameter("@IsSecond", System.Data.SqlDbType.Int);
                    isSecondParameter.Value = IsSecond;
                    isSecondParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(isSecondParameter);
                    SqlParameter sampleCntParameter = new SqlParameter("@sampleCntPrm", System.Data.SqlDbType.Int);
                    sampleCntParameter.Value = sampleCntPrm;
                    sampleCntParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(sampleCntParameter);
                    SqlParameter rplDelayParameter = new SqlParameter("@rplDelay", System.Data.SqlDbType.Int);
                    rplDelayParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(rplDelayParameter);
                    SqlParameter rplJitterParameter = new SqlParameter("@rplJitter", System.Data.SqlDbType.Int);
                    rplJitterParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(rplJitterParameter);
                    SqlParameter rplJitterMaxParameter = new SqlParameter("@rplJitterMax", System.Data.SqlDbType.Int);
                    rplJitterMaxParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(rplJitterMaxParameter);

                    // Output parameter values are copied into the parameter objects when
                    // ExecuteNonQuery finishes, so closing cn here does not lose them.
                    cmd.ExecuteNonQuery();
                    cn.Close();

                    // (int) unboxing throws if the procedure leaves an output NULL, which lands in
                    // the catch and gives -1 for all three.
                    rplDelay = (int)rplDelayParameter.Value;
                    rplJitter = (int)rplJitterParameter.Value;
                    rplJitterMax = (int)rplJitterMaxParameter.Value;
                if (rplDelay == 0 && rplJitter == 0 && rplJitterMax == 0)
                    {
                        value = false;
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
                rplDelay = -1;
                rplJitter = -1;
                rplJitterMax = -1;
                value = false;
            }
            return value;
        }
        /// <summary>
        /// Splits the request into two procedure calls when the delay and jitter sample counts
        /// differ by 5 or more, then merges the results. A difference below 5 uses one call with
        /// sampleCntPrmRD for both.
        /// </summary>
        public bool getReplyDelayDblInt(int IsSecond, int sampleCntPrmRD, int sampleCntPrmJT, out int rplDelay, out int rplJitter, out int rplJitterMax)
        {
            int rplDelayRD = 0, rplDelayJT = 0;
            int rplJitterRD = 0, rplJitterJT = 0;
            int rplJitterMaxRD = 0, rplJitterMaxJT = 0;
            int diffsampleCntPrmJT = Math.Abs(sampleCntPrmRD - sampleCntPrmJT);
            if(diffsampleCntPrmJT < 5)
            {
                return getReplyDelayDblInt(IsSecond, sampleCntPrmRD, out rplDelay, out rplJitter, out rplJitterMax);
            }
            int maxsampleCntPrm, minsampleCntPrm;
            // max gets the difference and min the smaller count. Example: RD 100 and JT 40 give
            // max 60 and min 40, which add up to the larger count, 100.
            if (sampleCntPrmRD > sampleCntPrmJT)
            {
                maxsampleCntPrm = sampleCntPrmRD - sampleCntPrmJT;
                minsampleCntPrm = sampleCntPrmJT;
            }
            else
            {
                minsampleCntPrm = sampleCntPrmRD;
                maxsampleCntPrm = sampleCntPrmJT - sampleCntPrmRD;
            }
            // The first call covers the extra samples; the second, below, runs only if the first
            // succeeded.
            bool valueMax = getReplyDelayDblInt(IsSecond, maxsampleCntPrm, out rplDelayRD, out rplJitterRD, out rplJitterMaxRD);
            if (valueMax)
            {
                //use remaining sount
                valueMax = getReplyDelayDblInt(IsSecond, minsampleCntPrm, out rplDelayJT, out rplJitterJT, out rplJitterMaxJT);
                // RD is the larger count, so delay is the sample-weighted mean of both calls.
                // Example: 12 over 60 samples and 14 over 40 give (720 + 560) / 100 = 12 after
                // integer division. Jitter and its maximum come from the second call alone.
                if (sampleCntPrmRD > sampleCntPrmJT)
                {
                    rplDelay = (rplDelayRD * maxsampleCntPrm + rplDelayJT * minsampleCntPrm) / (maxsampleCntPrm + minsampleCntPrm);
                    rplJitter = rplJitterJT;
                    rplJitterMax = rplJitterMaxJT;
                }
                else
                {
                    // JT is the larger count, so the roles swap: delay comes from the second call,
                    // jitter is the weighted mean and the maximum is the larger of the two.
                    rplDelay = rplDelayJT;
                    rplJitter = (rplJitterRD * maxsampleCntPrm + rplJitterJT * minsampleCntPrm) / (maxsampleCntPrm + minsampleCntPrm);

                    rplJitterMax = rplJitterMaxRD > rplJitterMaxJT ? rplJitterMaxRD : rplJitterMaxJT;
                }
            }
            else
            {
                // The first call failed or returned all zeros, so every output is 0.
                rplDelay = 0;
                rplJitter = 0;
                rplJitterMax = 0;
            }
            // Reports the second call's flag; true here means both calls succeeded.
            return valueMax;
        }
        /// <summary>
        /// Slot variant of the private delay reader: dbo.getReplyDelay10BitSlot with slot, slot
        /// count and sample count, with the same conventions (false for all zeros, -1 and false on
        /// failure).
        /// </summary>
        private bool getReplyDelaySlot(int slot, int slotcnt, int samplecnt, out int rplDelay, out int rplJitter, out int rplJitterMax)
        {
            bool value = true;
            try
            {
                SqlConnection cn = new SqlConnection(Connectionstring);
                cn.Open();

                using (SqlCommand cmd = new SqlCommand("dbo.getReplyDelay10BitSlot", cn))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter slotParameter = new SqlParameter("@slot", System.Data.SqlDbType.Int);
                    slotParameter.Value = slot;
                    slotParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(slotParameter);
                    SqlParameter slotCntParameter = new SqlParameter("@slotCnt", System.Data.SqlDbType.Int);
                    slotCntParameter.Value = slotcnt;
                    slotCntParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(slotCntParameter);
                    SqlParameter sampleCntParameter = new SqlParameter("@sampleCnt", System.Data.SqlDbType.Int);
                    sampleCntParameter.Value = samplecnt;
                    sampleCntParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(sampleCntParameter);
                    SqlParameter rplDelayParameter = new SqlParameter("@rplDelay", System.Data.SqlDbType.Int);
                    rplDelayParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(rplDelayParameter);
                    SqlParameter rplJitterParameter = new SqlParameter("@rplJitter", System.Data.SqlDbType.Int);
                    rplJitterParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(rplJitterParameter);
                    SqlParameter rplJitterMaxParameter = new SqlParameter("@rplJitterMax", System.Data.SqlDbType.Int);
                    rplJitterMaxParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(rplJitterMaxParameter);

                    cmd.ExecuteNonQuery();
                    cn.Close();

                    rplDelay = (int)rplDelayParameter.Value;
                    rplJitter = (int)rplJitterParameter.Value;
                    rplJitterMax = (int)rplJitterMaxParameter.Value;
                if (rplDelay == 0 && rplJitter == 0 && rplJitterMax == 0)
                    {
                        value = false;
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
                rplDelay = -1;
                rplJitter = -1;
                rplJitterMax = -1;
                value = false;
            }
            return value;
        }
        /// <summary>
        /// Same split-and-merge as the public getReplyDelayDblInt, over slot-based calls.
        /// </summary>
        public bool getReplyDelaySlot(int slot, int slotcnt, int sampleCntPrmRD, int sampleCntPrmJT, out int rplDelay, out int rplJitter, out int rplJitterMax)
        {
            int rplDelayRD = 0, rplDelayJT = 0;
            int rplJitterRD = 0, rplJitterJT = 0;
            int rplJitterMaxRD = 0, rplJitterMaxJT = 0;
            int diffsampleCntPrmJT = Math.Abs(sampleCntPrmRD - sampleCntPrmJT);
            if(diffsampleCntPrmJT < 5)
            {
                return getReplyDelaySlot(slot, slotcnt, sampleCntPrmRD, out rplDelay, out rplJitter, out rplJitterMax);
            }
            int maxsampleCntPrm, minsampleCntPrm;
            if (sampleCntPrmRD > sampleCntPrmJT)
            {
                maxsampleCntPrm = sampleCntPrmRD - sampleCntPrmJT;
                minsampleCntPrm = sampleCntPrmJT;
            }
            else
            {
                minsampleCntPrm = sampleCntPrmRD;
                maxsampleCntPrm = sampleCntPrmJT - sampleCntPrmRD;
            }
            bool valueMax = getReplyDelaySlot(slot, slotcnt, maxsampleCntPrm, out rplDelayRD, out rplJitterRD, out rplJitterMaxRD);
            if (valueMax)
            {
                //use remaining sount
                valueMax = getReplyDelaySlot(slot, slotcnt, minsampleCntPrm, out rplDelayJT, out rplJitterJT, out rplJitterMaxJT);

                if (sampleCntPrmRD > sampleCntPrmJT)
                {
                    rplDelay = (rplDelayRD * maxsampleCntPrm + rplDelayJT * minsampleCntPrm) / (maxsampleCntPrm + minsampleCntPrm);
                    rplJitter = rplJitterJT;
                    rplJitterMax = rplJitterMaxJT;
                // Only on the RD-larger branch, a merged result of all zeros is reported as false.
                if (rplDelay == 0 && rplJitter == 0 && rplJitterMax == 0)
                    {
                        valueMax = false;
                    }
                }
                else
                {
                    rplDelay = rplDelayJT;
                    rplJitter = (rplJitterRD * maxsampleCntPrm + rplJitterJT * minsampleCntPrm) / (maxsampleCntPrm + minsampleCntPrm);

                    rplJitterMax = rplJitterMaxRD > rplJitterMaxJT ? rplJitterMaxRD : rplJitterMaxJT;
                }
            }
            else
            {
                rplDelay = 0;
                rplJitter = 0;
                rplJitterMax = 0;
            }
            return valueMax;
        }
        /// <summary>
        /// Fetches the address AA and a 14-byte Data field for one slot from
        /// dbo.getReplyData10BitSlot. Returns false when AA is 0 and every Data byte is 0. On
        /// failure AA is 0, Data is null and the result false, so callers must check the flag
        /// before using Data.
        /// </summary>
        public bool getReplyDataSlot(int slot, int slotcnt, out int AA, out byte[] Data)
        {
            bool value = true;
            try
            {
                SqlConnection cn = new SqlConnection(Connectionstring);
                cn.Open();

                using (SqlCommand cmd = new SqlCommand("dbo.getReplyData10BitSlot", cn))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter slotParameter = new SqlParameter("@slot", System.Data.SqlDbType.Int);
                    slotParameter.Value = slot;
                    slotParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(slotParameter);
                    SqlParameter slotCntParameter = new SqlParameter("@slotcnt", System.Data.SqlDbType.Int);
                    slotCntParameter.Value = slotcnt;
                    slotCntParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(slotCntParameter);
                    SqlParameter AAParameter = new SqlParameter("@AA", System.Data.SqlDbType.Int);
                    AAParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(AAParameter);
                    SqlParameter DataParameter = new SqlParameter("@Data", System.Data.SqlDbType.Binary);
                    // Size must be set for a binary output parameter; 14 caps how many bytes come
                    // back.
                    DataParameter.Size = 14;
                    DataParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(DataParameter);
                    SqlParameter delayParameter = new SqlParameter("@delay", System.Data.SqlDbType.Int);
                    delayParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(delayParameter);

                    cmd.ExecuteNonQuery();
                    cn.Close();

                    AA = (int)AAParameter.Value;
                    Data = (byte[])DataParameter.Value;
                    // Summing the bytes is a zero test: each byte is 0..255, so the sum is 0 only
                    // when every byte is 0.
                    int dsum = 0;
                    foreach (byte dataB in Data)
                    {
                        dsum += dataB;
                    }
                    if (AA == 0 && dsum == 0)
                    {
                        value = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AA = 0;
                Data = null;
                String msg = ex.Message;
                value = false;
            }
            return value;
        }
        public bool getReplyDataSlotNoDetails(int slot, int slotcnt, out int AA, out byte[] Data)
        {
            bool value = true;
            try
            {
                SqlConnection cn = new SqlConnection(Connectionstring);
                cn.Open();

                using (SqlCommand cmd = new SqlCommand("dbo.sp_getReplyData10BitSlot", cn))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter slotParameter = new SqlParameter("@slot", System.Data.SqlDbType.Int);
                    slotParameter.Value = slot;
                    slotParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(slotParameter);
                    SqlParameter slotCntParameter = new SqlParameter("@slotcnt", System.Data.SqlDbType.Int);
                    slotCntParameter.Value = slotcnt;
                    slotCntParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(slotCntParameter);
                    SqlParameter AAParameter = new SqlParameter("@AA", System.Data.SqlDbType.Int);
                    AAParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(AAParameter);
                    SqlParameter DataParameter = new SqlParameter("@Data", System.Data.SqlDbType.Binary);
                    DataParameter.Size = 14;
                    DataParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(DataParameter);

                    cmd.ExecuteNonQuery();
                    cn.Close();

                    AA = (int)AAParameter.Value;
                    Data = (byte[])DataParameter.Value;
                    int dsum = 0;
                    foreach (byte dataB in Data)
                    {
                        dsum += dataB;
                    }
                    if (AA == 0 && dsum == 0)
                    {
                        value = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AA = 0;
                Data = null;
                String msg = ex.Message;
                value = false;
            }
            return value;
        }
        /// <summary>
        /// Adds a maskid input and calls dbo.sp_getReplyData10BitSlot_maskid. Outputs and the
        /// empty-slot rule match the other overload.
        /// </summary>
        public bool getReplyDataSlotNoDetails(int slot, int slotcnt, int maskid, out int AA, out byte[] Data)
        {
            bool value = true;
            try
            {
                SqlConnection cn = new SqlConnection(Connectionstring);
                cn.Open();

                using (SqlCommand cmd = new SqlCommand("dbo.sp_getReplyData10BitSlot_maskid", cn))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter slotParameter = new SqlParameter("@slot", System.Data.SqlDbType.Int);
                    slotParameter.Value = slot;
                    slotParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(slotParameter);
                    SqlParameter slotCntParameter = new SqlParameter("@slotcnt", System.Data.SqlDbType.Int);
                    slotCntParameter.Value = slotcnt;
                    slotCntParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(slotCntParameter);
                    SqlParameter maskidParameter = new SqlParameter("@maskid", System.Data.SqlDbType.Int);
                    maskidParameter.Value = maskid;
                    maskidParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(maskidParameter);
                    SqlParameter AAParameter = new SqlParameter("@AA", System.Data.SqlDbType.Int);
                    AAParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(AAParameter);
                    SqlParameter DataParameter = new SqlParameter("@Data", System.Data.SqlDbType.Binary);
                    DataParameter.Size = 14;
                    DataParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(DataParameter);

                    cmd.ExecuteNonQuery();
                    cn.Close();

                    AA = (int)AAParameter.Value;
                    Data = (byte[])DataParameter.Value;
                    int dsum = 0;
                    foreach (byte dataB in Data)
                    {
                        dsum += dataB;
                    }
                    if (AA == 0 && dsum == 0)
                    {
                        value = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AA = 0;
                Data = null;
                String msg = ex.Message;
                value = false;
            }
            return value;
        }
        public bool getReplyPercentDblInt(int IsSecond, out double rplPercent)
        {
            bool value = true;
            try
            {
                SqlConnection cn = new SqlConnection(Connectionstring);
                cn.Open();

                using (SqlCommand cmd = new SqlCommand("dbo.getReplyPercentDblInt", cn))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlParameter isSecondParameter = new SqlParameter("@IsSecond", System.Data.SqlDbType.Int);
                    isSecondParameter.Value = IsSecond;
                    isSecondParameter.Direction = System.Data.ParameterDirection.Input;
                    cmd.Parameters.Add(isSecondParameter);
                    SqlParameter rplPercentParameter = new SqlParameter("@rplPercent", System.Data.SqlDbType.Float);
                    rplPercentParameter.Direction = System.Data.ParameterDirection.Output;
                    cmd.Parameters.Add(rplPercentParameter);

                    cmd.ExecuteNonQuery();
                    cn.Close();

                    // The (double) cast needs the output to be non-NULL; a NULL throws into the
                    // catch.
                    rplPercent = (double)rplPercentParameter.Value;
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
                rplPercent = 0;
                value = false;
            }
            return value;
        }
        /// <summary>
        /// Rows of dbo.getFirstOfType for a time value formatted into the SQL text.
        /// </summary>
        public DataTable GetRecordDataLog(int time)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "Select * From dbo.[getFirstOfType](" + time.ToString() + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Runs getFirstOfTypeProc with time as t and id as m, filling a table with the procedure's
        /// columns.
        /// </summary>
        public DataTable GetInterrogationDataLog(int time, int id)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "getFirstOfTypeProc";
                    SqlParameter Param1 = new SqlParameter("t", time);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("m", id);
                    myCmd.Parameters.Add(Param2);


                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Runs getOneAtATimeProc with the squitter id as id and rawid as m.
        /// </summary>
        public DataTable GetReceivedDataLog(int squitterid, int rawid)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "getOneAtATimeProc";
                    SqlParameter Param1 = new SqlParameter("id", squitterid);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("m", rawid);
                    myCmd.Parameters.Add(Param2);


                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Exact match on MaskName, with the name sent as a parameter. A null name is sent as
        /// DBNull and matches nothing.
        /// </summary>
        public DataTable GetSquitterByMaskName(string name)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT maskId, MaskName, pattern, dbo.util_varbinToHexstr(pattern, length) AS Frame, length, type " +
                "FROM binMask WHERE MaskName = @name";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.Parameters.AddWithValue("@name", (object)name ?? DBNull.Value);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Rows of dbo.SquitterCountByType_Fenmenia for a time value. As a uint it can never be
        /// negative.
        /// </summary>
        public DataTable GetSquitterCount(uint time)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT * FROM dbo.SquitterCountByType_Fenmenia (" + time + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Works in two steps. It first counts squitters per type over the last time seconds,
        /// converted to milliseconds (2.5 gives 2500), and sums column 3 of that table. It then
        /// asks dbo.retrieveDfUfMsgsParsed for that many parsed messages and keeps those whose
        /// MASKID is in id.
        /// </summary>
        public DataTable GetSquitterTime(uint[] id, double time)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = GetSquitterCount((uint)(time * 1000));
                int sTotal = 0;
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    // (int) unboxing needs column 3 to be an int; another type throws and the
                    // catch returns dt as it stands at that point.
                    sTotal += (int)dt.Rows[i][3];
                }
                // The ids become an OR chain: {3, 9} gives WHERE MASKID=3 OR MASKID=9.
                string sqlstr = "SELECT * FROM dbo.retrieveDfUfMsgsParsed (" + sTotal.ToString() + ", 1) WHERE MASKID=" + id[0].ToString();
                if (id.Length > 1)
                {
                    for (int i = 1; i < id.Length; ++i)
                    {
                        sqlstr += " OR MASKID=" + id[i].ToString();
                    }
                }
                sqlstr += "ORDER BY timeStamp desc";
                dt = new DataTable();
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Returns at most 256 rows from dbo.retrieveLastDfUFMsgsbyTime(time) whose MASKID is one
        /// of id. There is no ORDER BY, so the server decides which 256.
        /// </summary>
        public DataTable GetCaptureCount(uint[] id, long time)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT Top 256 * FROM dbo.retrieveLastDfUFMsgsbyTime (" + time + ") WHERE MASKID=" + id[0].ToString();
                if (id.Length > 1)
                {
                    for (int i = 1; i < id.Length; ++i)
                    {
                        sqlstr += " OR MASKID=" + id[i].ToString();
                    }
                }
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// The mask id of the mask named exactly 'DF20'; 0 when it is missing.
        /// </summary>
        public int GetDF20MaskID()
        {
            int value = 0;
            try
            {
                string sqlstr = "select maskid from binmask where maskname = 'DF20'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    value = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// The mask id of the mask named exactly 'DF21'; 0 when it is missing.
        /// </summary>
        public int GetDF21MaskID()
        {
            int value = 0;
            try
            {
                string sqlstr = "select maskid from binmask where maskname = 'DF21'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    value = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// General form of the two methods above, with the name sent as a parameter. A null name or
        /// no match gives 0.
        /// </summary>
        public int GetMaskIDbyMaskName(string MaskName)
        {
            int value = 0;
            try
            {
                string sqlstr = "select maskid from binmask where maskname = @MaskName";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text };
                    myCmd.Parameters.AddWithValue("@MaskName", (object)MaskName ?? DBNull.Value);
                    value = (int)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Sends mask and pattern bytes with their on/off switches to sp_SetMaskPattern in one
        /// call.
        /// </summary>
        public void SetMaskPattern(byte[] mask, int maskonoff, byte[] pattern, int patternonoff)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetMaskPattern";
                    SqlParameter Param1 = new SqlParameter("mask", mask);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("maskOnOff", maskonoff);
                    myCmd.Parameters.Add(Param2);
                    SqlParameter Param3 = new SqlParameter("pattern", pattern);
                    myCmd.Parameters.Add(Param3);
                    SqlParameter Param4 = new SqlParameter("patternOnOff", patternonoff);
                    myCmd.Parameters.Add(Param4);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Flattens sp_getMaskID output for one frame into a single list in row order, as
        /// GetEncodingFrame does.
        /// </summary>
        public List<object> GetMSDataMaskId(byte[] data)		//Get mask with variable length message
        {
            SqlDataReader reader;
            List<object> value = new List<object>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_getMaskID";
                    SqlParameter Param1 = new SqlParameter("frame", data);
                    myCmd.Parameters.Add(Param1);
                    reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            value.Add(reader[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Passes the raw frame and a DF_UF selector to sp_getFrameDescription and flattens every
        /// field of every row into one list.
        /// </summary>
        public List<object> GetMaskInfo(byte[] data, int fifoid)
        {
            SqlDataReader reader;
            List<object> value = new List<object>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_getFrameDescription";
                    SqlParameter Param1 = new SqlParameter("rawFrame", data);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("DF_UF", fifoid);
                    myCmd.Parameters.Add(Param2);
                    reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            value.Add(reader[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Appends to the caller's lists instead of replacing them: column 0 goes to lvalues and
        /// column 1 to lnames, so index i in both lists belongs to the same row. Existing items
        /// stay, so callers clear the lists first if needed.
        /// </summary>
        public void GetListOFAttributtes(int value, int version, ref ArrayList lnames, ref ArrayList lvalues)
        {
            try
            {
                SqlDataReader reader;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "getDescriptiveValues";
                    SqlParameter Param1 = new SqlParameter("codingId", value);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("version", version);
                    myCmd.Parameters.Add(Param2);
                    reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        lvalues.Add(reader[0]);
                        lnames.Add(reader[1]);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Looks up the code for a descriptive string under a coding id and version. The string is
        /// sent as a parameter; the two integers are formatted into the SQL text. No match gives 0.
        /// </summary>
        public int GetAttributeValue(int coding, int version, String attribute)
        {
            int value = 0;
            try
            {
                string sqlstr = "SELECT code FROM CodeDescriptiveValues WHERE (codingId = " + coding.ToString() + ") AND (Version = " + version.ToString()
                + ") AND (string = @attribute)";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text };
                    myCmd.Parameters.AddWithValue("@attribute", (object)attribute ?? DBNull.Value);
                    value = (int)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Integer from dbo.util_GetCountByType; 0 on failure.
        /// </summary>
        public int GetCountByType()
        {
            int value = 0;
            try
            {
                string sqlstr = "SELECT dbo.util_GetCountByType()";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    value = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// code, path and pwr of the same powerCorrection row are read by three separate methods,
        /// each with its own query and connection.
        /// </summary>
        public int GetPowerCorrectionValue(short target)
        {
            int value = 0;
            try
            {
                string sqlstr = "SELECT code FROM powerCorrection WHERE (targetAtt = " + target + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    value = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// path column of the powerCorrection row for target; 0 when missing.
        /// </summary>
        public int GetPowerCorrectionPath(short target)
        {
            int value = 0;
            try
            {
                string sqlstr = "SELECT path FROM powerCorrection WHERE (targetAtt = " + target + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    value = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// pwr column of the same row; 0 when missing.
        /// </summary>
        public int GetPowerCorrectionPwr(short target)
        {
            int value = 0;
            try
            {
                string sqlstr = "SELECT pwr FROM powerCorrection WHERE (targetAtt = " + target + ")";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    value = (int)new SqlCommand(sqlstr, conn) { Connection = conn, CommandType = CommandType.Text }.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Runs populateUfDfExportLog from rawid and returns its first result value as an int.
        /// </summary>
        public int GetLastRawID(int rawid)
        {
            int value = 0;
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "populateUfDfExportLog";
                    SqlParameter Param1 = new SqlParameter("rawIdx", rawid);
                    myCmd.Parameters.Add(Param1);
                    value = (int)myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        public DataTable GetUATPayLoadMaskID(string name)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT maskId, MaskName FROM binmask WHERE MaskName LIKE '%' + @name + '%'";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    myCmd.Parameters.AddWithValue("@name", name ?? "");
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Takes a raw WHERE condition appended to the SQL text. The bool only gives this overload
        /// a different signature from the name search.
        /// </summary>
        public DataTable GetUATPayLoadMaskID(string condition, bool dummy)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT maskId, MaskName FROM binmask WHERE " + condition;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Runs UAT_defaults2Temp for a mask and returns its rows in the 18-column mask layout.
        /// addressq defaults to 0 and goes in as AddQ.
        /// </summary>
        public DataTable GetUATPLMaskIDFieldsCollection(int maskid, byte doselect, byte addressq = 0)
        {
            DataTable dtable = new DataTable();
            try
            {
                dtable.Columns.Add("FieldID");
                dtable.Columns.Add("FieldName");
                dtable.Columns.Add("Value");
                dtable.Columns.Add("Unit");
                dtable.Columns.Add("StartBit");
                dtable.Columns.Add("MaxBits");
                dtable.Columns.Add("Format");
                dtable.Columns.Add("LSB");
                dtable.Columns.Add("Note");
                dtable.Columns.Add("Low");
                dtable.Columns.Add("High");
                dtable.Columns.Add("Precision");
                dtable.Columns.Add("CodingID");
                dtable.Columns.Add("Editable");
                dtable.Columns.Add("Visible");
                dtable.Columns.Add("IncludeInvalid");
                dtable.Columns.Add("ValueInvalid");
                dtable.Columns.Add("EditableStatic");
                string[] tempStr;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "UAT_defaults2Temp";
                    SqlParameter Param1 = new SqlParameter("maskID", maskid);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param4 = new SqlParameter("doSelect", doselect);
                    myCmd.Parameters.Add(Param4);
                    SqlParameter Param5 = new SqlParameter("AddQ", addressq);
                    myCmd.Parameters.Add(Param5);

                    // execute command to get records to display
                    SqlDataReader reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tempStr = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            tempStr[i] = reader[i].ToString().Length > 1 ? reader[i].ToString().Trim() : reader[i].ToString();
                        }
                        dtable.Rows.Add(tempStr);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dtable;
        }
        /// <summary>
        /// Runs retrieveUfDfReport on the shared cnn and returns the open reader. OpenConnection
        /// must have been called first. The caller owns the reader and must close it before any
        /// other command uses cnn. On failure, including a null cnn, the result is null.
        /// </summary>
        public SqlDataReader GetLastDataReceivedPage(int lastufdfId, int lastuatid)
        {
            SqlDataReader value = null;
            try
            {
                SqlCommand myCmd = new SqlCommand();
                myCmd.Connection = cnn;
                myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                myCmd.CommandText = "retrieveUfDfReport";
                SqlParameter Param1 = new SqlParameter("@lastIdUfDf", lastufdfId);
                myCmd.Parameters.Add(Param1);
                SqlParameter Param2 = new SqlParameter("@lastIdUat", lastuatid);
                myCmd.Parameters.Add(Param2);
                value = myCmd.ExecuteReader();

            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Writes the t0 session variable through the integer setter.
        /// </summary>
        public void SetITStampCorrection(int value)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetSessionVarInitValue";
                    SqlParameter Param1 = new SqlParameter("pVarName", "t0");
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pintValue", value);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        public void AddDO317Target(int targetid, byte[] targetdata)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_GetDO317Targets";
                    // create parameter for command
                    SqlParameter Param1 = new SqlParameter("@pid", targetid);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("@pdata", targetdata);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Copies up to 250 bytes of column 0 of each row into a new array sized to the bytes
        /// actually read; a 14-byte value gives a 14-byte array. Longer values are cut at 250.
        /// </summary>
        public ArrayList GetDO317Data()
        {
            ArrayList value = new ArrayList();
            try
            {
                SqlDataReader reader;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_GetDO317Data";
                    reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        Byte[] bytes = new byte[250];
                        Int64 writtenbytes = reader.GetBytes(0, 0, bytes, 0, 250);
                        Byte[] data = new Byte[(int)writtenbytes];
                        System.Buffer.BlockCopy(bytes, 0, data, 0, (int)writtenbytes);
                        value.Add(data);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        
        /// <summary>
        /// Same procedure and copy as GetDO317Data.
        /// </summary>
        public ArrayList GetSimulaData()
        {
            ArrayList value = new ArrayList();
            try
            {
                SqlDataReader reader;
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_GetDO317Data";
                    reader = myCmd.ExecuteReader();
                    while (reader.Read())
                    {
                        Byte[] bytes = new byte[250];
                        Int64 writtenbytes = reader.GetBytes(0, 0, bytes, 0, 250);
                        Byte[] data = new Byte[(int)writtenbytes];
                        System.Buffer.BlockCopy(bytes, 0, data, 0, (int)writtenbytes);
                        value.Add(data);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// The cnt column of dbo.countByFrameType(), one row per frame type, without the type
        /// itself.
        /// </summary>
        public DataTable GetMsgTypeCnts()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "Select cnt From dbo.countByFrameType()";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Counts parsed messages from dbo.retrieveDfUfMsgsParsed(500, 0) per frame type, excluding
        /// MaskId 5, with type names joined from bin_FrameTypes.
        /// </summary>
        public DataTable GeCountByIntReply()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "Select tb.typeId, typeName, count(*) from dbo.retrieveDfUfMsgsParsed(500,0) tb inner join bin_FrameTypes bft on bft.typeId = tb.TypeId where MaskId != 5 group by tb.typeId, typeName";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }

        //////////////////////////////////////////////////////////////////////////////////////
        //  XPDR  functions    /////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////

        public void SetXPDRTrigger(int value)
        {
            // Switches Xpdr_triggerOnOff with value as On_Off. It runs through ExecuteScalar,
            // whose result is discarded.
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "Xpdr_triggerOnOff";
                    SqlParameter Param1 = new SqlParameter("On_Off", value);
                    myCmd.Parameters.Add(Param1);
                    myCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Sets the trap status of one XPDR message through sp_SetXPDRMessages.
        /// </summary>
        public void SetXPDRTrapMessageID(int messageid, int status)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetXPDRMessages";
                    SqlParameter Param1 = new SqlParameter("pTrap", status);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("pMessageID", messageid);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Sets the trap status of one XPDR filter group through sp_SetXPDRFilterGroup.
        /// </summary>
        public void SetXPDRTrapGroupID(int groupid, int status)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetXPDRFilterGroup";
                    SqlParameter Param1 = new SqlParameter("pTrap", status);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("pgroupID", groupid);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Reads XPDR_GetRates_Data() into a new table and returns it.
        /// </summary>
        public DataTable GetXPDRDataRate(DataSet dset, string stable)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "Select * From XPDR_GetRates_Data()";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Selected and defined messages, ordered by FPGAIndex, then RegisterNumber, then name;
        /// returned as a new table.
        /// </summary>
        public DataTable GetXPDRMessageSelected(DataSet dset, string stable)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT MessageId, MessageName, Selected, IsPosition, FPGAIndex FROM Messages WHERE (Selected = 1) AND (Defined = 1) ORDER BY FPGAIndex, RegisterNumber, MessageName";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// XPDR filter groups with their Active flag, in GroupId order.
        /// </summary>
        public DataTable GetXPDRFilterGroup()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT GroupId, Name, Active FROM filterGroups WHERE IsXPDR = 1 Order By GroupId";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Counts selected, defined messages in active XPDR filter groups. The count becomes a
        /// byte, so 256 or more overflows, throws and returns 0, the same result as none.
        /// </summary>
        public byte GetXPDRMessageGroupActive()
        {
            byte value = 0;
            try
            {
                string sqlstr = "SELECT count(*) FROM dbo.Messages M Inner join dbo.filterGroups FG ON FG.GroupId = M.GroupId WHERE (M.Selected = 1) AND (M.Defined = 1) and (FG.IsXpdr = 1) AND (FG.Active = 1)";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand cmd = new SqlCommand(sqlstr, conn);
                    cmd.CommandType = CommandType.Text;
                    //execute command
                    value = Convert.ToByte(cmd.ExecuteScalar().ToString());
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
                value = 0;
            }
            return value;
        }
        /// <summary>
        /// Defined messages of one group with their Selected flag; the group id is formatted into
        /// the SQL text.
        /// </summary>
        public DataTable GetXPDRMessagesFilterGroup(int groupid)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlstr = "SELECT MessageId, MessageName, Selected FROM Messages WHERE GroupId = " + groupid + " AND Defined = 1 ORDER BY RegisterNumber, MessageName";
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    conn.Open();
                    SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                    SqlDataAdapter ad = new SqlDataAdapter();
                    ad.SelectCommand = myCmd;
                    ad.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Runs sp_InitializeMessagesSelected with no parameters.
        /// </summary>
        public void InitializeMessagesSelected()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_InitializeMessagesSelected";
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Assigns generator genid to an antenna through sp_SetGenToAntenna.
        /// </summary>
        public void SetGenAntenna(int genid, int antenna)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_SetGenToAntenna";
                    SqlParameter Param1 = new SqlParameter("pGen", genid);
                    myCmd.Parameters.Add(Param1);
                    SqlParameter Param2 = new SqlParameter("pAntenna", antenna);
                    myCmd.Parameters.Add(Param2);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Runs sp_ExtractXpdrSquitters with no parameters.
        /// </summary>
        public void ExtractXpdrSquitters()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_ExtractXpdrSquitters";
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Runs sp_DeleteOldXpdrSquitters with no parameters.
        /// </summary>
        public void RemoveOldXpdrSquitters()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_DeleteOldXpdrSquitters";
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
        /// <summary>
        /// Passes n as pCount to sp_XPDRDeleteReceiverRows.
        /// </summary>
        public void RemoveOldReceiverRows(int n)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Connectionstring))
                {
                    //Open connection
                    conn.Open();
                    //Define a command
                    SqlCommand myCmd = new SqlCommand();
                    myCmd.Connection = conn;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.CommandText = "sp_XPDRDeleteReceiverRows";
                    SqlParameter Param1 = new SqlParameter("pCount", n);
                    myCmd.Parameters.Add(Param1);
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
        }
      
        /// <summary>
        /// One-row table from the cached calInfo: a DateTime column, and "Pass" only when Result is
        /// exactly "complete", "Fail" for anything else, including a CalInfo that was never loaded.
        /// </summary>
        public DataTable GetCalInfo()
        {
            DataTable dt = new DataTable();
            try
            {
                //create columns structure 
                DataColumn column;
                column = new DataColumn("DateTimeCol");
                column.DataType = System.Type.GetType("System.DateTime");
                dt.Columns.Add(column);
                dt.Columns.Add("Result");
                dt.Rows.Add(calInfo.Cal_Date, calInfo.Result == "complete" ? "Pass" : "Fail");            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Returns dbin, dbout and db_SA rows for one frequency and receiver, topbot. Normally it
        /// filters the cached rxlogamp; if LoadCalDB set OldRxLogAmp, it queries Cal_RxLogAmp
        /// directly and fills db_SA with dBin cast to float. A null rxlogamp, when LoadCalDB never
        /// got that far, throws and leaves a table with columns but no rows.
        /// </summary>
        public DataTable GetCalLogDetTable(int freq, int topbot)
        {
            DataTable dt = new DataTable();
            try
            {
                if (!OldRxLogAmp)
                {
                    //create columns structure 
                    DataColumn column;
                    column = new DataColumn("dbin");
                    column.DataType = System.Type.GetType("System.Int32");
                    dt.Columns.Add(column);
                    column = new DataColumn("dbout");
                    column.DataType = System.Type.GetType("System.Double");
                    dt.Columns.Add(column);
                    column = new DataColumn("db_SA");
                    column.DataType = System.Type.GetType("System.Double");
                    dt.Columns.Add(column);

                    // The count is over all cached rows, not the filtered ones. With more than 5,
                    // the stored db_SA is used; otherwise dBin is copied into db_SA, as the
                    // direct-query branch does.
                    if (rxlogamp.rxlogs.Count > 5)
                    {
                        // Freq and Rcvr are compared as text, so freq 1090 matches only the string
                        // "1090".
                        rxlogamp.rxlogs.Where(a => a.Freq == freq.ToString() && a.Rcvr == topbot.ToString()).ToList().ForEach(r => dt.Rows.Add(Convert.ToInt32(r.dBin), Convert.ToDouble(r.dBout), Convert.ToDouble(r.db_SA)));
                    }
                    else
                    {
                        rxlogamp.rxlogs.Where(a => a.Freq == freq.ToString() && a.Rcvr == topbot.ToString()).ToList().ForEach(r => dt.Rows.Add(Convert.ToInt32(r.dBin), Convert.ToDouble(r.dBout), Convert.ToDouble(r.dBin)));
                    }
                }
                else
                {
                    // direct database connection for corrections tables
                    using (SqlConnection conn = new SqlConnection(CalConnectionString))
                    {
                        //Open connection
                        conn.Open();

                        // The columns come from the query here, since the typed columns above are
                        // added only in the cached branch.
                        string sqlstr = "Select dBin, dBout, cast(dBin as float) as dB_SA from Cal_RxLogAmp where rcvr = " + topbot.ToString() + " and Freq = " + freq.ToString() + " order by dBin";
                        SqlCommand myCmd = new SqlCommand(sqlstr, conn);
                        SqlDataAdapter ad = new SqlDataAdapter();
                        ad.SelectCommand = myCmd;
                        ad.Fill(dt);
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// True only when Ver_Spare is exactly "NEW"; string equality is ordinal and
        /// case-sensitive.
        /// </summary>
        public bool CalLogDetNew()
        {
            bool value = false;
            try
            {
                value = calInfo.Ver_Spare  == "NEW";
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Returns the att value of the port-path row for ch at freq. With no row at that exact
        /// frequency, it falls back to the 1030 row for freq up to 1060 and to the 1090 row above
        /// that. Example: freq 1041 and ch 2 with no 1041 row return ch 2's att at 1030. Single()
        /// throws on zero or several rows, and the preset -50 is returned.
        /// </summary>
        public double GetCalPathTable(int ch, int freq)
        {
            double value;
            DataTable dt = new DataTable();
            value = -50;
            try
            {
                var port131path = rxportpath.portpath.Where(a => a.Freq == freq.ToString() && a.ch == ch.ToString()).Select(r => r.att);
                // Convert.ToUInt16 throws for a negative freq or one above 65535, which also ends
                // in -50.
                if (Convert.ToUInt16(freq) <= 1060)
                {
                    if (port131path.Count() > 0)
                    {
                        value = Convert.ToDouble(port131path.Single());
                    }
                    else
                    {
                        var port0att = rxportpath.portpath.Where(p => p.Freq == "1030" && p.ch == ch.ToString()).Select(r => r.att);
                        value = Convert.ToDouble(port0att.Single());
                    }
                }
                else
                {
                    if (port131path.Count() > 0)
                    {
                        value = Convert.ToDouble(port131path.Single());
                    }
                    else
                    {
                        var port0att = rxportpath.portpath.Where(p => p.Freq == "1090" && p.ch == ch.ToString()).Select(r => r.att);
                        value = Convert.ToDouble(port0att.Single());
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return value;
        }
        /// <summary>
        /// Sorts by Rcvr as text, then by idx as a number, so idx 10 follows 9 rather than 1.
        /// </summary>
        public DataTable GetCalPhaseCorrection()
        {
            DataTable dt = new DataTable();
            try
            {
                //create columns structure 
                DataColumn column;
                column = new DataColumn("Rec");
                column.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(column);
                column = new DataColumn("idx");
                column.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(column);
                column = new DataColumn("IQgen");
                column.DataType = System.Type.GetType("System.Double");
                dt.Columns.Add(column);
                column = new DataColumn("NA");
                column.DataType = System.Type.GetType("System.Double");
                dt.Columns.Add(column);

                var corrs = phase_correction.ph_corr.OrderBy(s => s.Rcvr).ThenBy(i => Convert.ToInt32(i.idx)).ToList();
                corrs.ForEach(a => dt.Rows.Add(Convert.ToInt32(a.Rcvr), Convert.ToInt32(a.idx), Convert.ToDouble(a.IQgen), Convert.ToDouble(a.NA)));
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Columns named "0" and "1" hold ch and ph of every port-path row at frequency 1030, in
        /// cached order.
        /// </summary>
        public DataTable GetCalPhaseOffsets()
        {
            DataTable dt = new DataTable();
            try
            {
                //create columns structure 
                DataColumn column;
                column = new DataColumn("0");
                column.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(column);
                column = new DataColumn("1");
                column.DataType = System.Type.GetType("System.Double");
                dt.Columns.Add(column);

                var phNB = rxportpath.portpath.Where(a => a.Freq == "1030").ToList();

                phNB.ForEach(s => dt.Rows.Add(Convert.ToInt32(s.ch), Convert.ToDouble(s.ph)));

            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// True when the loaded ext_pwr_range has any setting above 256. False when the table
        /// failed to load, was never loaded (the null reference is caught), or has no such entry.
        /// </summary>
        public bool ExistTableForQuarterResolution()
        {
            // use non-quarter dB tables if there is a problem loading the table for quarter resolution
            int count = 0;
            bool returnvalue = false;
            try
            {
                if (NoExtPwrTable)
                {
                    returnvalue = false;
                    return returnvalue;
                }
                count = ext_pwr_range.extpwrrng.Where(w => Convert.ToInt32(w.setting) > 256).Count();
                returnvalue = count > 0;
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
                returnvalue = false;
            }
            return returnvalue;
        }
        /// <summary>
        /// Returns the (sw, setting) rows of ext_pwr_range whose pwr equals power exactly and whose
        /// gen, port, sw and frequency match as text. A power between table steps gives an empty
        /// table.
        /// </summary>
        public DataTable GetAttCode(double power, int port, int gen, int frq, int sw)
        {
            DataTable dt = new DataTable();
            try
            {
                //create columns structure 
                DataColumn column;
                column = new DataColumn("0");
                column.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(column);
                column = new DataColumn("1");
                column.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(column);

                var port264 = ext_pwr_range.extpwrrng.Where(w => Convert.ToDouble(w.pwr) == power && w.gen == gen.ToString() && w.port == port.ToString() && w.sw == sw.ToString() && w.Freq == frq.ToString()).ToList();
                port264.ForEach(r => dt.Rows.Add(Convert.ToInt32(r.sw), Convert.ToInt32(r.setting)));
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Turns a requested power into attenuator settings for one generator, port, switch range
        /// sw and frequency. Table frequencies, or a missing DME table, go straight to
        /// ext_pwr_range. Other frequencies map to a base f0 and the power is shifted by DME
        /// offsets. Compared with per-sw limits, the setting is then read from the table or derived
        /// from the setting at the high or low limit by moving coarse and fine steps.
        /// </summary>
        public DataTable GetDMEAttCode(double power, int port, int gen, int frq, int sw, bool adj_for_deviation)
        {
            DataTable dt =new DataTable();

            //create columns structure 
            DataColumn column;
            // The columns are created outside the try, so a failure still returns a typed table,
            // possibly with no rows.
            column = new DataColumn("0");
            column.DataType = System.Type.GetType("System.Int32");
            dt.Columns.Add(column);
            column = new DataColumn("1");
            column.DataType = System.Type.GetType("System.Int32");
            dt.Columns.Add(column);
            
            try
            {
                // round to nearest 1/4 dB pwr to limit entry values

                double pwr = Math.Round(power / 0.25, 0, MidpointRounding.AwayFromZero) * .25;

                // This branch matches the power argument itself, as GetAttCode does, so only exact
                // table steps give a row.
                if(NoDMEPwrTable || frq == 978 || frq == 1030 || frq == 1090)
                {
                    // use normal attenuator table
                    var port264 = ext_pwr_range.extpwrrng.Where(w => Convert.ToDouble(w.pwr) == power && w.gen == gen.ToString() && w.port == port.ToString() && w.sw == sw.ToString() && w.Freq == frq.ToString()).ToList();
                    port264.ForEach(r => dt.Rows.Add(Convert.ToInt32(r.sw), Convert.ToInt32(r.setting)));

                }
                else
                {
                    int f0 = 1090;
                    double tpgeValue = 100d;
                    // Base frequency: below 1004 maps to 978, 1004 to 1060 to 1030, above 1060 to
                    // 1090. Example: frq 1041 gives f0 1030.
                    if (frq < 1004)
                    { f0 = 978; }
                    else if (frq >= 1004 && frq <= 1060)
                    { f0 = 1030; }
                    else
                    { f0 = 1090; }
                    double offset01 = 0d, offset02 = 0d, referenceOffset = 0d, test01526 = 0d, TEST02Offset = 0d, delta = 0d;
                    // dB of the port 256 row at the base frequency for this sw and gen; text that
                    // is not a number gives 0.
                    tpgeValue = double.TryParse(dme_pwr_range.dmepwrrng.Where(w => w.Port == "256" && w.Freq == f0.ToString() && w.pwrRng == sw.ToString() && w.Gen == gen.ToString()).Select(w => w.dB).FirstOrDefault().ToString(), out tpgeValue) ? tpgeValue : 0;
                    // Same lookup at the actual frequency; offset01 is the difference. Example:
                    // 1.3 at frq and 0.5 at f0 give offset01 0.8.
                    TEST02Offset = double.TryParse(dme_pwr_range.dmepwrrng.Where(w => w.Port == "256" && w.Freq == frq.ToString() && w.pwrRng == sw.ToString() && w.Gen == gen.ToString()).Select(w => w.dB).FirstOrDefault().ToString(), out TEST02Offset) ? TEST02Offset : 0;
                    offset01 = TEST02Offset - tpgeValue;
                    referenceOffset = 0;
                    test01526 = 0;
                    delta = 0;
                    // With adj_for_deviation, delta repeats the same difference using generator
                    // "0" rows and is subtracted as well.
                    if (adj_for_deviation)
                    {
                        referenceOffset = double.TryParse(dme_pwr_range.dmepwrrng.Where(w => w.Port == "256" && w.Freq == f0.ToString() && w.pwrRng == sw.ToString() && w.Gen == "0").Select(w => w.dB).FirstOrDefault().ToString(), out referenceOffset) ? referenceOffset : 0;
                        test01526 = double.TryParse(dme_pwr_range.dmepwrrng.Where(w => w.Port == "256" && w.Freq == frq.ToString() && w.pwrRng == sw.ToString() && w.Gen == "0").Select(w => w.dB).FirstOrDefault().ToString(), out test01526) ? test01526 : 0;
                        delta = test01526 - referenceOffset;
                    }
                    else
                    {
                        referenceOffset = 0;
                        test01526 = 0; 
                        delta = 0;
                    }
                    // Example: power -30, offset01 0.8 and delta 0 give -30.8 / 0.25 = -123.2,
                    // which rounds to -123, so pwr is -30.75.
                    pwr = Math.Round((power - offset01 - delta) / 0.25, 0, MidpointRounding.AwayFromZero) * 0.25;

                    // High limit by sw: 0 gives -20, 1 gives 5, anything else -40.
                    double hlimit = sw == 0 ? -20d : sw == 1 ? 5d : -40d;
                    if (pwr >= hlimit)
                    {
                        {
                            // convert 978 values to 1030 or 1090 values
                            // read TPGE value from row with 1030 frequency
                            //forward values for 978 are bad beyond -20 dB

                            int f00 = f0==978?1030:1090;
                            // Recomputes the offset against f00, which is 1030 only when f0 is 978
                            // and 1090 otherwise, then re-rounds the power without delta.
                            tpgeValue = double.TryParse(dme_pwr_range.dmepwrrng.Where(w => w.Port == "256" && w.Freq == f00.ToString() && w.pwrRng == sw.ToString() && w.Gen == gen.ToString()).Select(w => w.dB).FirstOrDefault().ToString(), out tpgeValue) ? tpgeValue : 0;

                            offset01 = TEST02Offset - tpgeValue;
                            // convert to 1030 or 1090 round to nearest 1/4 db
                            pwr = Math.Round((power - offset01) / 0.25, 0, MidpointRounding.AwayFromZero) * 0.25;
                            // If the re-based power is at or below the limit, the table entry at
                            // f00 is used directly.
                            if (pwr <= hlimit)
                            {
                                // use attenuator chip for new frequency
                                var port264 = ext_pwr_range.extpwrrng.Where(w => Convert.ToDouble(w.pwr) == pwr && w.gen == gen.ToString() && w.port == "0" && w.sw == sw.ToString() && w.Freq == f00.ToString()).ToList();
                                port264.ForEach(r => dt.Rows.Add(Convert.ToInt32(r.sw), Convert.ToInt32(r.setting)));
                            }
                            else
                            {
                                // read settings for La = -20dbm, in case they are the same we can adjust the pad
                                var setting06 = ext_pwr_range.extpwrrng.Where(w => Convert.ToDouble(w.pwr) == hlimit && w.gen == gen.ToString() && w.port == "0" && w.sw == sw.ToString() && w.Freq == f0.ToString()).
                                    Select(w => new { fine = Convert.ToInt32(w.setting) & 0xFF, coarse = Convert.ToInt32(w.setting) / 256, reading = Convert.ToDouble(w.Reading), sw = Convert.ToInt32(w.sw) }).FirstOrDefault();

                                // Otherwise it starts from the setting stored for the limit power
                                // at f0, with fine as the low byte and coarse as setting / 256.
                                // With no such row, setting06 is null and the caught exception
                                // returns an empty table. iLaDelta is the distance from that row's
                                // reading, rounded to quarter steps.
                                double iLaDelta = Math.Round((pwr - setting06.reading) / 0.25, 0, MidpointRounding.AwayFromZero) * 0.25;
                                //final adjustment
                                int finalFine0x30 = setting06.fine - (int)Math.Round(iLaDelta / 0.25, 0, MidpointRounding.AwayFromZero) % 4;
                                // Fine drops by the quarter-step count mod 4 and coarse by the
                                // whole part of iLaDelta, truncated. Example: setting 0x0A10
                                // (coarse 10, fine 16), reading -20 and pwr -18.5 give iLaDelta
                                // 1.5 and 6 mod 4 = 2, so fine 14, coarse 9, result 9 * 256 + 14 =
                                // 2318.
                                int finalCoarse0x30 = setting06.coarse - (int)(iLaDelta);

                                // The four loops bring fine toward 0..127 and coarse toward 0..63,
                                // each pass trading four fine steps for one coarse step. Example:
                                // fine -2 with coarse 9 becomes fine 2 with coarse 8.
                                while (finalFine0x30 < 0)
                                {
                                    finalFine0x30 += 4;
                                    finalCoarse0x30--;
                                }
                                while (finalCoarse0x30 < 0)
                                {
                                    finalFine0x30 -= 4;
                                    finalCoarse0x30++;
                                }
                                while (finalFine0x30 > 127)
                                {
                                    finalFine0x30 -= 4;
                                    finalCoarse0x30++;
                                }
                                while (finalCoarse0x30 > 63)
                                {
                                    finalFine0x30 += 4;
                                    finalCoarse0x30--;
                                }
                                // Recombines coarse in the high byte and fine in the low byte.
                                dt.Rows.Add(Convert.ToInt32(setting06.sw), (finalCoarse0x30 * 256) + (finalFine0x30 & 0xFF));
                            }
                        }
                    }
                    else
                    {
                        // Low limit by sw: 0 gives -90, 1 gives -65, anything else -110.
                        double llimit = sw == 0 ? -90 : sw == 1 ? -65d : -110d;
                        if (pwr < llimit)
                        {
                            var setting54 = ext_pwr_range.extpwrrng.Where(w => Convert.ToDouble(w.pwr) == llimit && w.gen == gen.ToString() && w.port == "0" && w.sw == sw.ToString() && w.Freq == f0.ToString()).
                                    Select(w => new { fine = Convert.ToInt32(w.setting) & 0xFF, coarse = Convert.ToInt32(w.setting) / 256, reading = Convert.ToDouble(w.Reading), sw = Convert.ToInt32(w.sw) }).FirstOrDefault();

                            // Below the low limit, it steps up from the limit's setting. Example:
                            // llimit -90 and pwr -92.5 give iLaDelta 2.5, so fine grows by 10 mod
                            // 4 = 2 and coarse by 2.
                            double iLaDelta = Math.Round((llimit - pwr) / 0.25, 0, MidpointRounding.AwayFromZero) * 0.25;

                            int finalFine0x30 = setting54.fine + (int)(iLaDelta / 0.25) % 4;
                            int finalCoarse0x30 = setting54.coarse + (int)(iLaDelta);
                            int sum = finalCoarse0x30 + (finalFine0x30 / 4);

                            // Above 1090, a combined step count over 62 reduces fine, using
                            // integer division from left to right. Example: frq 1150 and sum 100
                            // give 60 * 5776 = 346560, then /28 = 12377, /123 = 100, /28 = 3, so
                            // fine drops by 3. A sum of 70 gives 0.
                            if (sum > 62 && frq > 1090)
                            {
                                finalFine0x30 = finalFine0x30 - ((frq - 1090) * ((sum - 62) * (sum - 62) * 4) / 28 / 123 / 28);
                            }

                            // Same four range loops as in the upper branch, in a different order.
                            while (finalFine0x30 < 0)
                            {
                                finalFine0x30 += 4;
                                finalCoarse0x30--;
                            }
                            while (finalCoarse0x30 > 63)
                            {
                                finalFine0x30 += 4;
                                finalCoarse0x30--;
                            }
                            while (finalFine0x30 > 127)
                            {
                                finalFine0x30 -= 4;
                                finalCoarse0x30++;
                            }
                            while (finalCoarse0x30 < 0)
                            {
                                finalFine0x30 -= 4;
                                finalCoarse0x30++;
                            }
                            dt.Rows.Add(Convert.ToInt32(setting54.sw), (finalCoarse0x30 * 256) + (finalFine0x30 & 0xFF));
                        }
                        else
                        {
                            // Between the limits, the table entry for the rounded pwr at f0 is
                            // used. If none matches, fwdSetting is null and the catch returns an
                            // empty table.
                            var fwdSetting = ext_pwr_range.extpwrrng.Where(w => Convert.ToDouble(w.pwr) == pwr && w.gen == gen.ToString() && w.port == "0" && w.sw == sw.ToString() && w.Freq == f0.ToString()).
                                    Select(w => new { fine = Convert.ToInt32(w.setting) & 0xFF, coarse = Convert.ToInt32(w.setting) / 256, reading = Convert.ToDouble(w.Reading), sw = Convert.ToInt32(w.sw) }).FirstOrDefault();

                            int sum = fwdSetting.coarse + (fwdSetting.fine / 4);
                            int passfine = fwdSetting.fine;
                            int passcoarse = fwdSetting.coarse;
                            int setbits = passcoarse * 256 + (passfine & 0xff);

                            // Same high-frequency correction as in the low-limit branch;
                            // afterwards only fine values above 127 are folded into coarse.
                            if (sum > 62 && frq > 1090) 
                            {
                                // reduce fine by number calculated directly from DO-241 curve fit
                                passfine = passfine - ((frq - 1090) * ((sum - 62) * (sum - 62) * 4) / 28 / 123 / 28);

                                while (passfine > 127)
                                {
                                    passfine -= 4;
                                    passcoarse++;
                                }
                                // Rebuilds the combined value only when a correction was applied;
                                // otherwise the stored setting passes through unchanged.
                                setbits = passcoarse * 256 + (passfine & 0xff);
                            }
                            dt.Rows.Add(Convert.ToInt32(fwdSetting.sw), (setbits));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Port-path rows with a negative ch carry frequency entries: ch -1 becomes index 0 and ch
        /// -3 index 2, each paired with its Freq as an int.
        /// </summary>
        public DataTable GetFreqCorrection()
        {
            DataTable dt = new DataTable();
            try
            {
                //create columns structure 
                DataColumn column;
                column = new DataColumn("0");
                column.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(column);
                column = new DataColumn("1");
                column.DataType = System.Type.GetType("System.Int32");
                dt.Columns.Add(column);

                var freqTemp = rxportpath.portpath.Where(a => Convert.ToInt32(a.ch) < 0).ToList();
                freqTemp.ForEach(r => dt.Rows.Add((-1 * Convert.ToInt32(r.ch) - 1),Convert.ToInt32(r.Freq)));
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
            }
            return dt;
        }

        /// <summary>
        /// True only when VeryLow_Table is the text "1"; an unloaded or null value gives false.
        /// </summary>
        public bool IsVeryLowCalibrated()
        {
            bool value = false;
            try
            {
                value = calInfo.VeryLow_Table == "1";
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
                value = false;
            }
            return value;
        }
    }
}
