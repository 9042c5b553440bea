// frmTMain's double interrogation page copied into the SDX page: the grid's rows into the SDX's double interrogation table, the page's general settings into the SDX's display row and its alternate rows into the SDX's, the way back of PopulateDBLInterrGrid.
using System;
using System.Data;
using System.Globalization;
using CYVIDOR;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        // The SDX double interrogation table's column of each grid column, as PopulateDBLInterrGrid fills the grid from it.
        private static readonly int[] DBLInterrSDXColumns = { 0, 1, 2, 3, 4, 41, 5, 6, 7, 8, 9, 10, 11, 13, 14, 15, 37, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 36, 40, 34, 35, 42, 43 };
        // The SDX alternate table's column of each column of the page's alternate table that PopulateDBLInterrGrid fills (-1: none).
        private static readonly int[] DBLAlternateSDXColumns = { 23, 0, 1, 2, 3, -1, 5, 6, 7, -1, 9, 10, 11, 12, 13, -1, 15, 16, 17, -1, 19, 20, 21, -1 };

        /// <summary>
        /// The double interrogation grid's rows become the SDX's double interrogation rows, in order (a field a row's
        /// mode has not, N/A, keeps the SDX's value; the sync field's On/Off is its flag; an empty grid, which
        /// PopulateDBLInterrGrid has not filled, leaves them, as an empty SDX table leaves the grid); the spacing, interlace, ratio,
        /// cable losses and power mode go back into the SDX's display row, the page's alternate rows (when it has any)
        /// become the SDX's.
        /// </summary>
        private void UpdateXPDRSDXFromXPDRDBLInterr()
        {
            DataTable table = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr];
            int rows = tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count;
            while (rows > 0 && table.Rows.Count > rows)
                table.Rows.RemoveAt(table.Rows.Count - 1);
            for (int i = 0; i < rows; i++)
            {
                if (i == table.Rows.Count)
                    table.Rows.Add(table.NewRow());
                for (int c = 0; c < DBLInterrSDXColumns.Length && c < tpgeXPDRDBLInterr.dgdTransmitter.Columns.Count; c++)
                    SetSDXCell(table.Rows[i], DBLInterrSDXColumns[c], Convert.ToString(tpgeXPDRDBLInterr.dgdTransmitter[c, i].Value));
            }
            DataRow sdx = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0];
            DataRow dbl = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Display].Rows[0];
            int[,] general = { { 64, 18 }, { 65, 19 }, { 66, 20 }, { 62, 24 }, { 63, 25 }, { 78, 29 } };
            for (int g = 0; g < general.GetLength(0); g++)
                SetSDXCell(sdx, general[g, 0], Convert.ToString(dbl[general[g, 1]]));
            DataTable alternate = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eSheetRecords.DoubleInterr];
            DataTable sdxalternate = tpgeXPDRSDX.dataSetSDX.Tables[(int)eSheetRecords.ADSBAircraft];
            if (alternate.Rows.Count > 0)
            {
                sdxalternate.Rows.Clear();
                foreach (DataRow row in alternate.Rows)
                {
                    DataRow target = sdxalternate.NewRow();
                    for (int c = 0; c < DBLAlternateSDXColumns.Length && c < alternate.Columns.Count; c++)
                        if (DBLAlternateSDXColumns[c] >= 0)
                            SetSDXCell(target, DBLAlternateSDXColumns[c], Convert.ToString(row[c]));
                    sdxalternate.Rows.Add(target);
                }
                sdxalternate.AcceptChanges();
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// A cell's text into an SDX column of its own type; text that is no value of that type (N/A, empty) leaves it.
        /// </summary>
        private static void SetSDXCell(DataRow row, int column, string text)
        {
            Type type = row.Table.Columns[column].DataType;
            double number;
            if (type == typeof(bool))
            {
                if (text == "On" || text == "Off")
                    row[column] = text == "On";
                else if (text.ToLower() == "true" || text.ToLower() == "false")
                    row[column] = text.ToLower() == "true";
            }
            else if (type == typeof(string) || type == typeof(object))
                row[column] = text;
            else if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                row[column] = Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
        }
    }
}
