/*
 * Copies reporting data from a SQL Server database into a newly created SQL Server Compact file at
 * databaseFile. ExportData drives the run. CreateDataBase deletes and recreates the file with its
 * MasterData table, and ExportMasterData can then fill that table from a paged stored procedure.
 * Four SQL Server queries load static DataTables, which CreateCeSupportTables and
 * PopulateCeSupportTables turn into compact tables and rows. The static fields are shared state,
 * so ConnectionString and databaseFile must be set first. Separately, a caller can stream its own
 * reader into MasterData through OpenCEConnection, WriteToMasterData and CloseCEConnection, called
 * in that order.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace TPGEExportData
{
  /// <summary>
  /// The 14 names follow the column order of the MasterData table built by
  /// getMasterTableDefinition, with RowId standing for the identity ID column. Each value's ordinal
  /// therefore matches a MasterData column ordinal.
  /// </summary>
  public enum eMsgsCols
  {
    RowId, SquitterId, MessageId, TypeName, MaskName, AA, Antenna, Data, Timestamp, Bckgrd, Size, ClassTypeId, DefaultTPLFFS, ClassId
  }
  public static class ReportingExportData
  {
    /// <summary>
    /// Path of the compact database file. Every compact connection string here is built from it,
    /// and CreateDataBase deletes any existing file at this path.
    /// </summary>
    public static string databaseFile = string.Empty;
    /// <summary>
    /// Connection string for the SQL Server source database; it must be set before ExportData runs.
    /// </summary>
    public static string ConnectionString = string.Empty;

    /// <summary>
    /// Opened by OpenCEConnection and used by WriteToMasterData. It stays open between those calls
    /// until CloseCEConnection.
    /// </summary>
    private static SqlCeConnection cnCe;

    /// <summary>
    /// Source rows for the MasterData inserts in PopulateCeTables, which reads them by the
    /// MasterData column names.
    /// </summary>
    private static DataTable dtMaster = new DataTable();

    /// <summary>
    /// This table and the four below are emptied at the start of each ExportData, filled from SQL
    /// Server, then written to the compact file by PopulateCeSupportTables. Being static, they keep
    /// their rows between calls until the next export.
    /// </summary>
    private static DataTable dtMSMasks = new DataTable();

    private static DataTable dtMSMessages = new DataTable();

    private static DataTable dtSessionVariables = new DataTable();

    private static DataTable dtUAT_EngRprtTbl = new DataTable();

    private static DataTable dtUAT_RptColumns = new DataTable();
    private static string targetFolder = string.Empty;

    /// <summary>
    /// The compact file is deleted and rebuilt on every call. When domaster is true, the recorded
    /// MasterData rows are copied as well. Exceptions are caught here and not passed to the caller;
    /// it returns false if any step failed, the MasterData table and copy included.
    /// </summary>
    public static bool ExportData(bool domaster)
    {
      // Stays false unless the try block reaches its end, so an exception in any query or in
      // building the support tables returns false.
      bool result = false;
      bool built = false;
      // One connection and one command serve every source query below; only CommandText and
      // Parameters change between them.
      SqlConnection sConn = new SqlConnection(ConnectionString);
      SqlCommand cmdsql = new SqlCommand();
      String cmdtxt = string.Empty;

      // Fill appends to rows already present, so without this clearing a second export would copy
      // the previous run's rows again.
      dtMSMasks.Clear();
      dtMSMessages.Clear();
      dtSessionVariables.Clear();
      dtUAT_EngRprtTbl.Clear();
      dtUAT_RptColumns.Clear();
      try
      {
        // Must run first because it deletes and recreates the compact file; tables made before it
        // would be lost.
        built = CreateDataBase();
        if (domaster)
        {
          // ExportMasterData is placed before && so that it still runs when CreateDataBase failed.
          // Written as built && ExportMasterData(), short-circuit evaluation would skip it.
          built = ExportMasterData() && built;
        }
        //read mask table
        SqlDataAdapter da = new SqlDataAdapter();

        sConn.Open();
        cmdsql.Connection = sConn;

        // Joining MessageClassFields repeats each mask once per field of its class, and the GROUP
        // BY over every selected mask column folds those repeats back to one row per mask. Mask
        // and pattern bytes come out as hex strings from a database function, which is why MSMasks
        // stores them as nvarchar.
        cmdtxt = "SELECT dbo.MessageClass.ClassName AS SQUITTER, dbo.binMask.MaskName AS SQUITTERMP, ";
        cmdtxt += "dbo.binMask.type, dbo.binMask.registernumber, dbo.util_varbinToHexstr(mask, length) AS MASK, ";
        cmdtxt += "dbo.util_varbinToHexstr(pattern, length) AS PATTERN, dbo.binMask.strength ";
        cmdtxt += "FROM dbo.binMask ";
        cmdtxt += "INNER JOIN dbo.MessageClass ON dbo.binMask.ClassId = dbo.MessageClass.ClassID ";
        cmdtxt += "INNER JOIN dbo.MessageClassFields ON dbo.MessageClass.ClassID = dbo.MessageClassFields.ClassID ";
        cmdtxt += "GROUP BY dbo.MessageClass.ClassName, dbo.binMask.MaskName, dbo.binMask.type, dbo.binMask.registernumber, dbo.binMask.mask, ";
        cmdtxt += "dbo.binMask.pattern, dbo.binMask.length, dbo.binMask.strength ";
        cmdtxt += "ORDER BY SQUITTER";
        cmdsql.CommandText = cmdtxt;

        da.SelectCommand = cmdsql;
        da.Fill(dtMSMasks);

        //message fields
        cmdtxt = "SELECT dbo.MessageClass.ClassName AS SQUITTER, dbo.MessageClassFields.Name AS COLNAME, ";
        cmdtxt += "dbo.MessageClassFields.ClassId AS CLASS_ID, ";
        cmdtxt += "dbo.MessageClassFields.StartBit, dbo.MessageClassFields.MaxBits, dbo.MessageClassFields.Format, ";
        cmdtxt += "dbo.MessageClassFields.LSB, dbo.MessageClassFields.Unit, dbo.MessageClassFields.Note, dbo.MessageClassFields.Low, dbo.MessageClassFields.High, dbo.MessageClassFields.Precision, ";
        // The class id is selected a second time, unaliased, so that the StartBit loop below can
        // look up the class. MSMessages has no column for it, so it is not copied.
        cmdtxt += "dbo.MethodCoding.CodingName AS CODING, dbo.MessageClass.ClassID ";
        cmdtxt += "FROM dbo.MessageClass ";
        cmdtxt += "INNER JOIN dbo.MessageClassFields ON dbo.MessageClass.ClassID = dbo.MessageClassFields.ClassID ";
        cmdtxt += "INNER JOIN dbo.MethodCoding ON dbo.MessageClassFields.CodingID = dbo.MethodCoding.CodingID";
        cmdsql.CommandText = cmdtxt;

        da.SelectCommand = cmdsql;
        da.Fill(dtMSMessages);

        //if the first mask length of the class is 56, subtract 56 from Startbit
        SqlDataReader dr = null;
        // For each field row, this looks up the distinct mask lengths of its class and checks only
        // the first row returned. If that length is 56, StartBit is lowered by 56 (88 becomes 32);
        // otherwise it is unchanged. A class with no mask keeps its StartBit. Only dtMSMessages
        // changes, so the shift reaches the compact MSMessages table but not SQL Server.
        foreach (DataRow row in dtMSMessages.Rows)
        {
          cmdsql.CommandText = "SELECT ClassId, length FROM dbo.binMask WHERE ClassId = @classId GROUP BY ClassId, length";
          // The command is shared, so its parameters are cleared before each lookup and again
          // after the loop, because the later SELECT * queries take no parameters.
          cmdsql.Parameters.Clear();
          cmdsql.Parameters.AddWithValue("@classId", row["ClassId"]);
          dr = cmdsql.ExecuteReader();
          if (dr.HasRows)
          {

            while (dr.Read())
            {
              if ((int)dr["length"] == 56)
              {
                row["StartBit"] = (int)row["StartBit"] - 56;
              }
              break;
            }
          }
          // The reader is closed on each pass because the shared connection cannot run the next
          // ExecuteReader while a reader is still open on it, unless multiple active result sets
          // are enabled.
          dr.Close();
        }
        cmdsql.Parameters.Clear();

        //session variables
        cmdtxt = "SELECT * FROM sessionVariables";
        // These three queries copy whole tables with SELECT *. PopulateCeSupportTables reads the
        // columns by name, so those names must exist in the source tables.
        cmdsql.CommandText = cmdtxt;

        da.SelectCommand = cmdsql;
        da.Fill(dtSessionVariables);

        //engineering report table
        cmdtxt = "SELECT * FROM UAT_EngRprtTbl";
        cmdsql.CommandText = cmdtxt;

        da.SelectCommand = cmdsql;
        da.Fill(dtUAT_EngRprtTbl);

        //engineering report columns
        cmdtxt = "SELECT * FROM UAT_RptColumns";
        cmdsql.CommandText = cmdtxt;

        da.SelectCommand = cmdsql;
        da.Fill(dtUAT_RptColumns);
        
        // The support tables are created and filled only after every source read has succeeded. A
        // failed read leaves the compact file holding MasterData alone.
        CreateCeSupportTables();
        PopulateCeSupportTables();

        result = built;
      }
      catch (Exception ex)
      {
        // The message is caught and discarded, so the false result is the caller's only sign of
        // failure.
        string str = ex.Message;
      }
      finally
      {
        // Runs whether or not a query failed. Close does not throw on a connection that never
        // opened.
        sConn.Close();
      }
      return result;
    }

    private static bool ExportMasterData()
    {
      bool result = false;
      SqlConnection sConn = new SqlConnection(ConnectionString+"; Asynchronous Processing=true;");
      SqlCommand cmdSql = new SqlCommand("retrieveUfDfReport", sConn);
      cmdSql.CommandType = CommandType.StoredProcedure;

      //create SQL CE connection
      SqlCeConnection dbConnection = new SqlCeConnection();
      dbConnection.ConnectionString = "Data Source = " + databaseFile + ";;Max Database Size = 2047;";
      SqlCeCommand dbcmd = new SqlCeCommand();
      dbcmd.Connection = dbConnection;
      dbConnection.Open();

      //Create the ResultSet and SqlCeUpdatableRecord
      dbcmd.CommandType = CommandType.TableDirect;
      dbcmd.CommandText = "MasterData";
      SqlCeResultSet rs = dbcmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
      SqlCeUpdatableRecord r = rs.CreateRecord();
      // MasterData has 14 columns with the identity ID at ordinal 0, so FieldCount is 14 and
      // fCount is 12. The loop below copies reader columns 0 through 12 into record ordinals 1
      // through 13 and leaves ID to the identity.
      int fCount = r.FieldCount - 2;

      try
      {
        sConn.Open();
        //Set the values in the record and insert it into the table

        int lastId = 0;
        SqlParameter parm = null;
        while (true)
        {
          cmdSql.Parameters.Clear();
          parm = new SqlParameter("@lastId", lastId);
          cmdSql.Parameters.Add(parm);
          using (SqlDataReader dr = cmdSql.ExecuteReader())
          {
            if (dr.HasRows)
            {
              while (dr.Read())
              {
                for (int i = 0; i <= fCount; i++)
                {
                  // Each value is turned into text, and the compact engine converts it to the
                  // column type on insert; a DBNull becomes an empty string.
                  r[i + 1] = dr[i].ToString();
                }
                // The same record object is reused. Insert writes its current values as a new row,
                // and the next reader row overwrites them.
                rs.Insert(r);
              }
            }
            else
            {
              break;
            }
          }
          // Goes up by exactly one per call, however many rows that call returned.
          lastId++;
        }
        //Close the ResultSet (and insert the new row into the table)
        rs.Close();

        result = true;
      }

      catch (Exception ex)
      {
        string str = ex.Message;
      }
      finally
      {
        // Both connections are closed even when a call failed.
        sConn.Close();
        dbConnection.Close();
      }
      return result;
    }

    /// <summary>
    /// Replaces any file at databaseFile with an empty compact database capped at 2047 MB, then
    /// creates MasterData in it. File deletion and creation run outside the try, so their
    /// exceptions reach the caller. Returns true only when the table was created.
    /// </summary>
    private static bool CreateDataBase()
    {
      bool bResult = false;

      if (File.Exists(databaseFile))
      {
        File.Delete(databaseFile);
      }
      string s = "Data Source = " + databaseFile + ";Max Database Size = 2047;";
      SqlCeEngine en = new SqlCeEngine(s);
      en.CreateDatabase();
      en.Dispose();

      SqlCeConnection dbConnection = null;

      try
      {
        dbConnection = new SqlCeConnection(s);
        dbConnection.Open();
        SqlCeCommand dbcmd = dbConnection.CreateCommand();
        // getMasterTableDefinition returns an empty string for any name but "Master". An empty
        // command would fail here and make this method return false.
        dbcmd.CommandText = getMasterTableDefinition("Master");
        dbcmd.ExecuteNonQuery();
        bResult = true;
      }
      catch (Exception ex)
      {
        string str = ex.Message;
      }
      finally
      {
        dbConnection.Close();
      }
      return bResult;
    }

    /// <summary>
    /// Inserts each row of dtMaster into MasterData with a parameterized INSERT, one statement per
    /// row over a single connection. Text columns are passed as strings, so NULLs in them become
    /// empty strings, while the integer columns keep their source values.
    /// </summary>
    private static void PopulateCeTables()
    {

      //create SQL CE connection
      SqlCeConnection dbConnection = new SqlCeConnection();
      dbConnection.ConnectionString = "Data Source = " + databaseFile + ";;Max Database Size = 2047;";
      SqlCeCommand dbcmd = new SqlCeCommand();
      dbcmd.Connection = dbConnection;
      String cmdtxt = string.Empty;
      dbConnection.Open();
      foreach (DataRow dr in dtMaster.Rows)
      {
        cmdtxt = "INSERT INTO MasterData (";
        cmdtxt += "SquitterID, MsgID, typeName, MaskName, AA, Ant, Data, timeStamp, bckgrd, size, ";
        cmdtxt += "ClassTypeId, defaulttplffs, ClassId";
        cmdtxt += ") ";
        cmdtxt += "VALUES (";
        cmdtxt += "@squitterid, @msgid, @typename, @maskname, @aa, @ant, @data, @timestamp, @bckgrd, @size, ";
        cmdtxt += "@classtypeid, @defaulttplffs, @classid";
        cmdtxt += ")";

        dbcmd.Parameters.Clear();
        dbcmd.Parameters.AddWithValue("@squitterid", dr["SquitterID"]);
        dbcmd.Parameters.AddWithValue("@msgid", dr["MsgID"]);
        dbcmd.Parameters.AddWithValue("@typename", dr["typeName"].ToString());
        dbcmd.Parameters.AddWithValue("@maskname", dr["MaskName"].ToString());
        dbcmd.Parameters.AddWithValue("@aa", dr["AA"].ToString());
        dbcmd.Parameters.AddWithValue("@ant", dr["Ant"].ToString());
        dbcmd.Parameters.AddWithValue("@data", dr["Data"].ToString());
        dbcmd.Parameters.AddWithValue("@timestamp", dr["timeStamp"].ToString());
        dbcmd.Parameters.AddWithValue("@bckgrd", dr["bckgrd"]);
        dbcmd.Parameters.AddWithValue("@size", dr["size"]);
        dbcmd.Parameters.AddWithValue("@classtypeid", dr["ClassTypeId"]);
        dbcmd.Parameters.AddWithValue("@defaulttplffs", dr["defaulttplffs"]);
        dbcmd.Parameters.AddWithValue("@classid", dr["ClassId"]);
        
        dbcmd.CommandText = cmdtxt;

        dbcmd.ExecuteNonQuery();
      }

      dbConnection.Close();
    }

    /// <summary>
    /// Builds the CREATE TABLE text for MasterData. The column order here fixes the ordinals that
    /// eMsgsCols, ExportMasterData and WriteToMasterData rely on.
    /// </summary>
    private static string getMasterTableDefinition(string TableName)
    {
      string rv = string.Empty;

      if (TableName == "Master")
      {
        rv = "CREATE TABLE [MasterData](";
        // ID is an identity key filled by the engine, which is why the record copies start at
        // ordinal 1.
        rv += "[ID] int IDENTITY(1,1) PRIMARY KEY, ";
        rv += "[SquitterID] int NOT NULL, ";
        rv += "[MsgID] int NOT NULL, ";
        rv += "[typeName] nvarchar(50), ";
        rv += "[MaskName] nvarchar(100), ";
        rv += "[AA] nvarchar(50), ";
        rv += "[Ant] nvarchar(50), ";
        rv += "[Data] nvarchar(1500), ";
        rv += "[timeStamp] nvarchar(50), ";
        rv += "[bckgrd] int, ";
        rv += "[size] int, ";
        rv += "[ClassTypeId] int, ";
        rv += "[defaulttplffs] int, ";
        rv += "[ClassId] int";
        rv += ")";
      }


      return rv;
    }

    /// <summary>
    /// Creates the five support tables in the compact file, with column names taken from the
    /// aliases of the ExportData queries. It expects a fresh file; run a second time on the same
    /// file, the CREATE TABLE statements fail because the tables already exist.
    /// </summary>
    private static void CreateCeSupportTables()
    {
      //create SQL CE connection
      string dbConnStr = "Data Source = " + databaseFile + ";Max Database Size = 2047;";
      SqlCeConnection dbConnection = new SqlCeConnection(dbConnStr);
      SqlCeCommand dbcmd = new SqlCeCommand();
      dbcmd.Connection = dbConnection;
      String cmdtxt = string.Empty;
      dbConnection.Open();

      //binary Masks
      cmdtxt = "CREATE TABLE [MSMasks]( ";
      cmdtxt += "[SQUITTER] [nvarchar](200) NULL, ";
      cmdtxt += "[SQUITTERMP] [nvarchar](200)  NULL, ";
      cmdtxt += "[TYPE] [int] NULL, ";
      cmdtxt += "[REGISTERNUMBER] [int] NULL, ";
      cmdtxt += "[MASK] [nvarchar](200) NULL, ";
      cmdtxt += "[PATTERN] [nvarchar](200) NULL, ";
      cmdtxt += "[STRENGTH] [int] NULL ";
      cmdtxt += ")";
      dbcmd.CommandText = cmdtxt;
      dbcmd.ExecuteNonQuery();

      //messages
      cmdtxt = "CREATE TABLE [MSMessages]( ";
      cmdtxt += "[SQUITTER] [nvarchar](200) NULL, ";
      cmdtxt += "[COLNAME] [nvarchar](200)  NULL, ";
      cmdtxt += "[CLASS_ID] [int] NULL, ";
      cmdtxt += "[STARTBIT] [int] NULL, ";
      cmdtxt += "[MAXBITS] [int] NULL, ";
      cmdtxt += "[FORMAT] [nvarchar](100) NULL, ";
      cmdtxt += "[LSB] [float] NULL, ";
      cmdtxt += "[UNIT] [nchar](10) NULL, ";
      cmdtxt += "[NOTE] [nvarchar](200) NULL, ";
      cmdtxt += "[LOW] [float] NULL, ";
      cmdtxt += "[HIGH] [float] NULL, ";
      cmdtxt += "[PRECISION] [int] NULL, ";
      cmdtxt += "[CODING] [nvarchar](100) NULL ";
      cmdtxt += ")";
      dbcmd.CommandText = cmdtxt;
      dbcmd.ExecuteNonQuery();

      //create sessionVariables
      cmdtxt = "CREATE TABLE [sessionVariables]( ";
      cmdtxt += "[varID] [int], ";
      cmdtxt += "[varName] [nvarchar](100)  NULL, ";
      cmdtxt += "[floatValue] [float] NULL, ";
      cmdtxt += "[intValue] [bigint] NULL, ";
      cmdtxt += "[strValue] [nvarchar](100) NULL, ";
      // binValue is defined here but left out of the sessionVariables insert, so it is always NULL
      // in the export.
      cmdtxt += "[binValue] [binary] NULL, ";
      cmdtxt += "dateTimeValue [nvarchar] (100) NULL ";
      cmdtxt += ")";
      dbcmd.CommandText = cmdtxt;
      dbcmd.ExecuteNonQuery();

      //UAT engineering report table
      cmdtxt = "CREATE TABLE [UAT_EngRprtTbl]( ";
      cmdtxt += "[pk] [int] NOT NULL, ";
      cmdtxt += "[MaskId] [int] NULL, ";
      cmdtxt += "[startBit] [int] NULL, ";
      cmdtxt += "[maxBits] [int] NULL, ";
      cmdtxt += "[codingId] [int] NULL, ";
      cmdtxt += "[FORMAT] [nvarchar](100) NULL, ";
      cmdtxt += "[name] [nvarchar](100) NULL, ";
      cmdtxt += "[ColumnNum] int NULL ";
      cmdtxt += ")";
      dbcmd.CommandText = cmdtxt;
      dbcmd.ExecuteNonQuery();

      //UAT engineering report columns
      cmdtxt = "CREATE TABLE [UAT_RptColumns]( ";
      cmdtxt += "[ColumnNum] [int] NOT NULL, ";
      cmdtxt += "[Header] [nvarchar](100) NULL, ";
      cmdtxt += "[Show] [int] NULL ";
      cmdtxt += ")";
      dbcmd.CommandText = cmdtxt;
      dbcmd.ExecuteNonQuery();

      dbConnection.Close();
    }

    /// <summary>
    /// Copies each of the five DataTables into its compact table row by row, rebuilding the
    /// parameter list for every row. Values passed through ToString turn DBNull into an empty
    /// string, while values assigned directly keep DBNull. The engine converts string values given
    /// to integer parameters on insert.
    /// </summary>
    private static void PopulateCeSupportTables()
    {

      //create SQL CE connection
      SqlCeConnection dbConnection = new SqlCeConnection();
      dbConnection.ConnectionString = "Data Source = " + databaseFile+ ";;Max Database Size = 2047;";
      SqlCeCommand dbcmd = new SqlCeCommand();
      dbcmd.Connection = dbConnection;
      String cmdtxt = string.Empty;
      dbConnection.Open();

      //MSMasks
      foreach (DataRow dr in dtMSMasks.Rows)
      {
        cmdtxt = "INSERT INTO MSMasks (";
        cmdtxt += "SQUITTER, SQUITTERMP,TYPE, REGISTERNUMBER, MASK, PATTERN, STRENGTH) VALUES (";
        cmdtxt += "@sqt, @sqtmp, @type, @reg, @msk, @patt, @strength)";

        dbcmd.Parameters.Clear();
        dbcmd.Parameters.Add("@sqt", SqlDbType.NVarChar, 200).Value = dr["SQUITTER"].ToString();
        dbcmd.Parameters.Add("@sqtmp", SqlDbType.NVarChar, 200).Value = dr["SQUITTERMP"].ToString();
        dbcmd.Parameters.Add("@type", SqlDbType.Int).Value = dr["TYPE"];
        dbcmd.Parameters.Add("@reg", SqlDbType.Int).Value = dr["REGISTERNUMBER"];
        dbcmd.Parameters.Add("@msk", SqlDbType.NVarChar, 200).Value= dr["MASK"];
        dbcmd.Parameters.Add("@patt", SqlDbType.NVarChar, 200).Value = dr["PATTERN"];
        dbcmd.Parameters.Add("@strength", SqlDbType.Int).Value = dr["STRENGTH"];

        dbcmd.CommandText = cmdtxt;

        dbcmd.ExecuteNonQuery();
      }

      //MSMessages
      foreach (DataRow dr in dtMSMessages.Rows)
      {
        cmdtxt = "INSERT INTO MSMessages (";
        cmdtxt += "SQUITTER, COLNAME, CLASS_ID, STARTBIT, MAXBITS, FORMAT, LSB, UNIT, NOTE, LOW, HIGH, PRECISION, CODING) VALUES (";
        cmdtxt += "@sqt, @colname, @classid, @sbit, @mbits, @fmt, @lsb, @unit, @note, @low, @high, @prec, @coding)";

        dbcmd.Parameters.Clear();
        dbcmd.Parameters.Add("@sqt", SqlDbType.NVarChar, 200).Value = dr["SQUITTER"].ToString();
        dbcmd.Parameters.Add("@colname", SqlDbType.NVarChar, 200).Value = dr["COLNAME"].ToString();
        // Reads the CLASS_ID alias, not the unaliased class id column that the StartBit loop used.
        dbcmd.Parameters.Add("@classid", SqlDbType.Int).Value = dr["CLASS_ID"].ToString();
        dbcmd.Parameters.Add("@sbit", SqlDbType.Int).Value = dr["STARTBIT"];
        dbcmd.Parameters.Add("@mbits", SqlDbType.Int).Value = dr["MAXBITS"];
        dbcmd.Parameters.Add("@fmt", SqlDbType.NVarChar, 100).Value = dr["FORMAT"].ToString();
        dbcmd.Parameters.Add("@lsb", SqlDbType.Float).Value = dr["LSB"];
        dbcmd.Parameters.Add("@unit", SqlDbType.NChar, 10).Value = dr["UNIT"].ToString();
        dbcmd.Parameters.Add("@note", SqlDbType.NVarChar, 200).Value = dr["NOTE"];
        dbcmd.Parameters.Add("@low", SqlDbType.Float).Value = dr["LOW"];
        dbcmd.Parameters.Add("@high", SqlDbType.Float).Value = dr["HIGH"];
        dbcmd.Parameters.Add("@prec", SqlDbType.Int).Value = dr["PRECISION"];
        dbcmd.Parameters.Add("@coding", SqlDbType.NVarChar, 100).Value = dr["CODING"].ToString();

        dbcmd.CommandText = cmdtxt;

        dbcmd.ExecuteNonQuery();
      }

      //sessionVariables
      foreach (DataRow dr in dtSessionVariables.Rows)
      {
        cmdtxt = "INSERT INTO sessionVariables (";
        cmdtxt += "varID, varName, floatValue, intValue, strValue, dateTimeValue) VALUES (";
        cmdtxt += "@varid, @varname, @floatvalue, @intvalue, @strvalue, @datetimevalue)";

        dbcmd.Parameters.Clear();
        dbcmd.Parameters.Add("@varid", SqlDbType.Int).Value = dr["varId"].ToString();
        dbcmd.Parameters.Add("@varname", SqlDbType.NVarChar, 100).Value = dr["varName"].ToString();
        dbcmd.Parameters.Add("@floatvalue", SqlDbType.Float).Value = dr["floatValue"];
        dbcmd.Parameters.Add("@intvalue", SqlDbType.BigInt).Value = dr["intValue"];
        dbcmd.Parameters.Add("@strvalue", SqlDbType.NVarChar, 100).Value = dr["strValue"].ToString();
        dbcmd.Parameters.Add("@datetimevalue", SqlDbType.NVarChar, 100).Value= dr["datetimeValue"].ToString();

        dbcmd.CommandText = cmdtxt;

        dbcmd.ExecuteNonQuery();
      }

      //UAT engineering report table
      foreach (DataRow dr in dtUAT_EngRprtTbl.Rows)
      {
        cmdtxt = "INSERT INTO UAT_EngRprtTbl (";
        cmdtxt += "pk, MaskId, startBit, maxBits, codingId, Format, name, ColumnNum) VALUES (";
        cmdtxt += "@pk, @maskid, @startbit, @maxbits, @codingid, @format, @name, @columnnum)";

        dbcmd.Parameters.Clear();
        // pk is passed as a string and converted on insert. The nullable integer columns are
        // passed as source values, so a NULL source stays DBNull.
        dbcmd.Parameters.Add("@pk", SqlDbType.Int).Value = dr["pk"].ToString();
        dbcmd.Parameters.Add("@maskid", SqlDbType.Int).Value = dr["maskid"];
        dbcmd.Parameters.Add("@startbit", SqlDbType.Int).Value = dr["startbit"];
        dbcmd.Parameters.Add("@maxbits", SqlDbType.Int).Value = dr["maxbits"];
        dbcmd.Parameters.Add("@codingid", SqlDbType.Int).Value = dr["codingid"];
        dbcmd.Parameters.Add("@format", SqlDbType.NVarChar, 100).Value = dr["format"].ToString();
        dbcmd.Parameters.Add("@name", SqlDbType.NVarChar, 100).Value = dr["name"].ToString();
        dbcmd.Parameters.Add("@columnnum", SqlDbType.Int).Value = dr["columnnum"];

        dbcmd.CommandText = cmdtxt;

        dbcmd.ExecuteNonQuery();
      }

      //UAT engineering report columns
      foreach (DataRow dr in dtUAT_RptColumns.Rows)
      {
        cmdtxt = "INSERT INTO UAT_RptColumns (";
        cmdtxt += "ColumnNum, Header, Show) VALUES (";
        cmdtxt += "@columnnum, @header, @show)";

        dbcmd.Parameters.Clear();
        // All three values are passed as strings and converted to int or text on insert.
        dbcmd.Parameters.Add("@columnnum", SqlDbType.Int).Value = dr["columnnum"].ToString();
        dbcmd.Parameters.Add("@header", SqlDbType.NVarChar, 100).Value = dr["header"].ToString();
        dbcmd.Parameters.Add("@show", SqlDbType.Int).Value = dr["show"].ToString();

        dbcmd.CommandText = cmdtxt;

        dbcmd.ExecuteNonQuery();
      }

      dbConnection.Close();
    }

    /// <summary>
    /// Opens a new compact connection to databaseFile and stores it in cnCe for WriteToMasterData.
    /// databaseFile must already hold a database with a MasterData table.
    /// </summary>
    public static void OpenCEConnection()
    {
      //create SQL CE connection
      cnCe = new SqlCeConnection();
      cnCe.ConnectionString = "Data Source = " + databaseFile + ";;Max Database Size = 2047;";
      cnCe.Open();
    }

    /// <summary>
    /// Does nothing if the connection was never opened or is already closed.
    /// </summary>
    public static void CloseCEConnection()
    {
      if (cnCe != null)
      {
        if (cnCe.State == ConnectionState.Open)
        {
          cnCe.Close();
        }
      }
    }

    /// <summary>
    /// Appends all remaining rows of the caller's reader to MasterData over cnCe, which
    /// OpenCEConnection must have opened. The reader's columns must follow MasterData order without
    /// ID. The reader is not closed here. Returns true if every row was inserted.
    /// </summary>
    public static bool WriteToMasterData(SqlDataReader reader ,ref int UFDFId, ref int UATId)
    {
      bool result = false;

      SqlCeCommand dbcmd = new SqlCeCommand();
      dbcmd.Connection = cnCe;
      dbcmd.CommandType = CommandType.TableDirect;
      dbcmd.CommandText = "MasterData";
      SqlCeResultSet rs = dbcmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
      SqlCeUpdatableRecord r = rs.CreateRecord();
      // Same ordinal mapping as ExportMasterData: 14 fields give fCount 12, so reader columns 0 to
      // 12 fill record ordinals 1 to 13.
      int fCount = r.FieldCount - 2;

      try
      {
        while (reader.Read())
        {
          for (int i = 0; i <= fCount; i++)
          {
            r[i + 1] = reader[i].ToString();
          }
          rs.Insert(r);
          // Ordinal 3 is typeName, 2 is MsgID and 1 is SquitterID. A row whose type name contains
          // UAT in any letter case sets UATId to its MsgID; every other row sets UFDFId to its
          // SquitterID. After the loop, each ref value holds the id from the last row of its kind,
          // or its entry value if no such row came.
          if (r[3].ToString().ToUpper().Contains("UAT"))
          {
            UATId = Convert.ToInt32(r[2]);
          }
          else
          {
            UFDFId = Convert.ToInt32(r[1]);
          }
        }
        //Close the ResultSet (and insert the new row into the table)
        rs.Close();

        result = true;
      }

      catch (Exception ex)
      {
        // The message is dropped and false is returned. Rows inserted before the failure stay in
        // MasterData.
        string str = ex.Message;
      }
      return result;
    }
  }
}
