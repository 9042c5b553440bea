// Builds a screen's data set from the enums its callers index it by: one table per member of the
// tables enum (in value order, named after the member), one column per member of that table's column enum.
using System;
using System.Data;
using System.Linq;

namespace AlvaLor
{
    internal static class ScreenDataSet
    {
        public static DataSet Build(string name, Type tables, params Type[] columns)
        {
            DataSet dataSet = new DataSet(name);
            string[] tableNames = Names(tables);
            for (int i = 0; i < tableNames.Length; i++)
            {
                DataTable table = dataSet.Tables.Add(tableNames[i]);
                if (i < columns.Length && columns[i] != null)
                    foreach (string col in Names(columns[i]))
                        table.Columns.Add(col, typeof(object));
            }
            return dataSet;
        }

        private static string[] Names(Type e)
        {
            return Enum.GetNames(e).OrderBy(n => Convert.ToInt64(Enum.Parse(e, n))).ToArray();
        }
    }
}
