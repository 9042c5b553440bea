/*
 * Tests two members of the nested dbAccess type of CalDbUpdate.C_CalDbUpd: the table-to-text
 * formatter, and the query and execute calls when no database server answers.
 */
using System;
using System.Data;
using System.Reflection;
using Xunit;

namespace Tests
{
    // C_CalDbUpd and its dbAccess are internal to of the console program; it is reached by reflection.
    public class CalDbUpdateTests
    {
        /// <summary>
        /// The type is looked up once for the class, so if the assembly or the nested type cannot
        /// be resolved, every test here fails before it runs.
        /// </summary>
        static readonly Type DbAccess = Type.GetType("CalDbUpdate.C_CalDbUpd, CalDbUpdate").GetNestedType("dbAccess", BindingFlags.NonPublic);

        [Fact]
        public void TblToString_WritesTabSeparatedHeaderAndRows()
        {
            DataTable t = new DataTable();
            t.Columns.Add("pwrRng", typeof(int));
            t.Columns.Add("dB", typeof(string));
            t.Rows.Add(0, "-1.5");
            t.Rows.Add(2, "3");
            // tblToString is static, so Invoke gets a null target. The expected text is the header
            // row of column names, then each row's cells, all tab-separated, with every line
            // ending in CRLF.
            string s = (string)DbAccess.GetMethod("tblToString").Invoke(null, new object[] { t });
            Assert.Equal("pwrRng\tdB\r\n0\t-1.5\r\n2\t3\r\n", s);
        }

        [Fact]
        public void WithNoServer_QueryReturnsNullAndExecReturnsZero()
        {
            // With no server reachable, querySql gives null and execSql gives 0, so callers can
            // only detect failure from those values.
            object db = Activator.CreateInstance(DbAccess);
            Assert.Null(DbAccess.GetMethod("querySql").Invoke(db, new object[] { "SELECT 1" }));
            Assert.Equal(0, DbAccess.GetMethod("execSql").Invoke(db, new object[] { "USE [TPGE_Cal]" }));
        }
    }
}
