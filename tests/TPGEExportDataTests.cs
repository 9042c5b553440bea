/*
 * Exercises ReportingExportData, whose databaseFile and ConnectionString are static, so every test
 * sets the file path before calling ExportData. With an empty ConnectionString, a file already at
 * the path is replaced by a SQL Server Compact database holding a MasterData table. A path in a
 * missing folder leaves no file, and opening the connection afterwards throws.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using TPGEExportData;
using Xunit;

namespace Tests
{
    public class TPGEExportDataTests
    {
        [Fact]
        public void ExportData_RebuildsTheCompactFileWithItsMasterDataTable_WhenSqlServerIsAbsent()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sdf");
            File.WriteAllText(file, "an earlier export");
            ReportingExportData.databaseFile = file;
            ReportingExportData.ConnectionString = string.Empty;

            // As the front end's export worker: build the file, then open and close the shared connection.
            ReportingExportData.ExportData(true);
            ReportingExportData.OpenCEConnection();
            // Closing twice must not throw, so a close on an already closed shared connection is
            // accepted.
            ReportingExportData.CloseCEConnection();
            ReportingExportData.CloseCEConnection();

            SqlCeConnection cn = new SqlCeConnection("Data Source = " + file);
            cn.Open();
            SqlCeCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "MasterData";
            // One field per eMsgsCols value, so adding a value to that enum changes the expected
            // table width.
            Assert.Equal(Enum.GetValues(typeof(eMsgsCols)).Length, cmd.ExecuteResultSet(ResultSetOptions.Updatable).CreateRecord().FieldCount);
            cn.Close();
            File.Delete(file);
        }

        [Fact]
        public void ExportData_ToAMissingFolder_ReportsNothingAndLeavesNoFile()
        {
            ReportingExportData.databaseFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "export.sdf");
            ReportingExportData.ExportData(false);
            Assert.False(File.Exists(ReportingExportData.databaseFile));
            Assert.ThrowsAny<IOException>(() => ReportingExportData.OpenCEConnection());
        }

        [Fact]
        public void ExportData_WhoseSourceReadFails_ReturnsFalse()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sdf");
            ReportingExportData.databaseFile = file;
            ReportingExportData.ConnectionString = string.Empty;
            Assert.False(ReportingExportData.ExportData(false));
            // File.Delete does not throw when the file was never made.
            File.Delete(file);
        }
    }
}
