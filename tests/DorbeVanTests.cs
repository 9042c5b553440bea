/*
 * Tests TPGEContainer's calibration lookups without a database. Each test builds a small XML
 * table, deserializes it with XmlSerializer, and stores it in the container's private field
 * through reflection. It then calls the public getter and compares the resulting rows. With sets
 * one field on a fresh container, so tests share no state. Table flattens a DataTable into arrays
 * of cell values that xUnit compares element by element. A test that needs two tables sets the
 * second field on the same container by hand.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using DorbeVan;
using Xunit;

namespace Tests
{
    // LoadCalDB fills the calibration tables from SQL Server's "for xml path" output, which is
    // not available here: the same XML is deserialized into the container's field instead.
    public class DorbeVanTests
    {
        /// <summary>
        /// The field name must match the private instance field exactly. If it does not, GetField
        /// returns null and SetValue throws.
        /// </summary>
        static TPGEContainer With<T>(string field, string xml)
        {
            TPGEContainer c = new TPGEContainer();
            object table = new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
            typeof(TPGEContainer).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(c, table);
            return c;
        }

        static string Rows(string root, string row, params string[] rows)
        {
            // For example, Rows("A", "B", "x", "y") gives "<A><B>x</B><B>y</B></A>". The root and
            // row names must be the ones the serializer type T expects.
            return "<" + root + ">" + string.Concat(rows.Select(r => "<" + row + ">" + r + "</" + row + ">")) + "</" + root + ">";
        }

        /// <summary>
        /// ItemArray lists cells in column order, so every expected array must use the getter's
        /// column order.
        /// </summary>
        static object[][] Table(DataTable dt) { return dt.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray(); }

        [Fact]
        public void PortPathGivesAttenuationPhaseOffsetsAndFrequencyCorrections()
        {
            TPGEContainer c = With<RxPortPath>("rxportpath", Rows("RxPortPath", "PortPath",
                "<Freq>1030</Freq><ch>1</ch><att>2.5</att><ph>10.5</ph>",
                "<Freq>1090</Freq><ch>1</ch><att>3.5</att><ph>11</ph>",
                "<Freq>1060</Freq><ch>1</ch><att>2.75</att><ph>12</ph>",
                "<Freq>1000</Freq><ch>-3</ch><att>0</att><ph>0</ph>"));

            // 1060 has its own channel 1 row, so its att of 2.75 comes back directly.
            Assert.Equal(2.75, c.GetCalPathTable(1, 1060));
            Assert.Equal(2.5, c.GetCalPathTable(1, 1040));    // no 1040 row: the 1030 row
            Assert.Equal(3.5, c.GetCalPathTable(1, 1100));    // no 1100 row: the 1090 row
            Assert.Equal(-50, c.GetCalPathTable(2, 1030));    // unknown channel
            // The phase offset table has one row: channel 1 with 10.5, the ph of its 1030 row.
            Assert.Equal(new[] { new object[] { 1, 10.5 } }, Table(c.GetCalPhaseOffsets()));
            // The frequency correction comes from the row with channel -3, reported as {2, 1000}.
            // The channel 1 rows add nothing to it.
            Assert.Equal(new[] { new object[] { 2, 1000 } }, Table(c.GetFreqCorrection()));
        }

        [Fact]
        public void PhaseCorrectionIsOrderedByReceiverThenNumericIndex()
        {
            TPGEContainer c = With<PhaseCorrection>("phase_correction", Rows("PhaseCorrection", "Correction",
                "<Rec>1</Rec><idx>10</idx><IQgen>1.5</IQgen><NA>2</NA>",
                "<Rec>0</Rec><idx>2</idx><IQgen>0.5</IQgen><NA>1</NA>",
                "<Rec>1</Rec><idx>2</idx><IQgen>3</IQgen><NA>4</NA>"));

            // The rows go in as (1,10), (0,2), (1,2) and come out as (0,2), (1,2), (1,10). Index 2
            // sorts before 10, which a text sort would reverse. IQgen and NA come back as doubles.
            Assert.Equal(new[] { new object[] { 0, 2, 0.5, 1.0 }, new object[] { 1, 2, 3.0, 4.0 }, new object[] { 1, 10, 1.5, 2.0 } },
                Table(c.GetCalPhaseCorrection()));
        }

        // With more than five rows the table has its own dB_SA column; older short tables reuse dBin.
        [Fact]
        public void LogAmpTableSelectsFrequencyAndReceiver()
        {
            // Six rows, i = 0..5. All are receiver 0 except i = 5, which is receiver 1, with dBin
            // -50, dBout 5 and dB_SA 5.5.
            string[] rows = Enumerable.Range(0, 6).Select(i =>
                "<Rcvr>" + (i == 5 ? 1 : 0) + "</Rcvr><Freq>1030</Freq><dBin>" + (-10 * i) + "</dBin><dBout>" + i + "</dBout><dB_SA>" + (i + 0.5) + "</dB_SA>").ToArray();

            DataTable full = With<RxLogAmp>("rxlogamp", Rows("RxLogAmp", "LogAmp", rows)).GetCalLogDetTable(1030, 1);
            // Only the receiver 1 row at 1030 is selected, and its third column is dB_SA, 5.5.
            Assert.Equal(new[] { new object[] { -50, 5.0, 5.5 } }, Table(full));
            // Skip(4) leaves two rows, fewer than five, so the third column repeats dBin as a
            // double, -50.0, instead of dB_SA.
            DataTable old = With<RxLogAmp>("rxlogamp", Rows("RxLogAmp", "LogAmp", rows.Skip(4).ToArray())).GetCalLogDetTable(1030, 1);
            Assert.Equal(new[] { new object[] { -50, 5.0, -50.0 } }, Table(old));
        }

        [Fact]
        public void ExtendedPowerRangeGivesAttenuatorCodesAndQuarterDbResolution()
        {
            // The table holds two 1030 rows for port 0 and gen 1, at -20.25 and -20.5, plus one
            // 1090 row with the same keys and power.
            TPGEContainer c = With<ExtPwrRange>("ext_pwr_range", Rows("ExtPwrRng", "ExtendedPowerRange",
                "<Freq>1030</Freq><port>0</port><gen>1</gen><pwr>-20.25</pwr><sw>0</sw><setting>1290</setting>",
                "<Freq>1030</Freq><port>0</port><gen>1</gen><pwr>-20.5</pwr><sw>0</sw><setting>1291</setting>",
                "<Freq>1090</Freq><port>0</port><gen>1</gen><pwr>-20.25</pwr><sw>0</sw><setting>7</setting>"));

            // Only the -20.25 row at 1030 matches, so its setting 1290 comes back, not 1291 or the
            // 1090 row's 7.
            Assert.Equal(new[] { new object[] { 0, 1290 } }, Table(c.GetAttCode(-20.25, 0, 1, 1030, 0)));
            Assert.True(c.ExistTableForQuarterResolution());
            // A gen of 2 has no rows, so the result is an empty table and no exception is thrown.
            Assert.Empty(Table(c.GetAttCode(-20.25, 0, 2, 1030, 0)));
        }

        // A stored setting packs coarse * 256 + fine; on a DME frequency an in-range power comes
        // back as the code stored for the nearest standard frequency.
        [Fact]
        public void DmeCodeKeepsCoarseHighAndFineLow()
        {
            // 2563 is 10 * 256 + 3, that is coarse 10 and fine 3.
            TPGEContainer c = With<ExtPwrRange>("ext_pwr_range", Rows("ExtPwrRng", "ExtendedPowerRange",
                "<Freq>1030</Freq><port>0</port><gen>1</gen><pwr>-50</pwr><sw>0</sw><setting>2563</setting><Reading>-50</Reading>"));
            // DME power rows exist for 1030 and 1050, while the extended range table has only
            // 1030.
            typeof(TPGEContainer).GetField("dme_pwr_range", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(c,
                new XmlSerializer(typeof(DMEPwrRange)).Deserialize(new StringReader(Rows("DMEPwrRng", "DMEPowerRange",
                    "<pwrRng>0</pwrRng><Port>256</Port><Gen>1</Gen><Freq>1030</Freq><dB>0</dB>",
                    "<pwrRng>0</pwrRng><Port>256</Port><Gen>1</Gen><Freq>1050</Freq><dB>0</dB>"))));

            // A request at 1050 returns {0, 2563}, the setting stored for 1030, with the coarse
            // and fine bytes unchanged.
            Assert.Equal(new[] { new object[] { 0, 2563 } }, Table(c.GetDMEAttCode(-50, 0, 1, 1050, 0, false)));
        }

        [Fact]
        public void WithoutCalibrationTablesTheDefaultsStand()
        {
            TPGEContainer c = new TPGEContainer();
            Assert.Equal(-50, c.GetCalPathTable(1, 1030));
            Assert.Empty(Table(c.GetCalPhaseCorrection()));
            Assert.False(c.ExistTableForQuarterResolution());
        }
    }
}
