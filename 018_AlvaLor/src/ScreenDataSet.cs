// Builds a screen's data set from the enums its callers index it by: one table per member of the
// tables enum (in value order, named after the member), one column per member of that table's column enum; and labels a
// screen's fields with their columns' captions.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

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

        /// <summary>
        /// A copy of the data set to write to a file with its schema: its columns hold no default, as a schema can't
        /// hold an object column's default (the screen's own columns keep theirs).
        /// </summary>
        public static DataSet ForFile(DataSet dataSet)
        {
            DataSet file = dataSet.Copy();
            foreach (DataColumn column in file.Tables.Cast<DataTable>().SelectMany(t => t.Columns.Cast<DataColumn>()))
                column.DefaultValue = DBNull.Value;
            return file;
        }

        /// <summary>
        /// Generator A to F (0 to 5) of a generator name such as "Gen A" or "Sig Gen C"; -1 when it is none.
        /// </summary>
        public static int GeneratorIndex(string genname)
        {
            string name = genname.Replace(" ", "");
            int at = name.LastIndexOf("Gen");
            return at >= 0 && name.Length == at + 4 ? "ABCDEF".IndexOf(name[at + 3]) : -1;
        }

        /// <summary>
        /// Writes a column of the named generator's row, in the table of generator A plus the
        /// generator's index. A name that is no generator changes nothing.
        /// </summary>
        public static void SetGenerator(DataSet dataSet, int tableA, string genname, string column, object value)
        {
            int index = GeneratorIndex(genname);
            if (index < 0)
                return;
            DataTable table = dataSet.Tables[tableA + index];
            if (table.Rows.Count == 0)
                table.Rows.Add(table.NewRow());
            table.Rows[0][column] = value;
        }

        /// <summary>
        /// Copies a row into the first row of a table, column by column of the same name.
        /// </summary>
        public static void CopyRow(DataRow from, DataTable to)
        {
            if (to.Rows.Count == 0)
                to.Rows.Add(to.NewRow());
            foreach (DataColumn col in from.Table.Columns)
                if (to.Columns.Contains(col.ColumnName))
                    to.Rows[0][col.ColumnName] = from[col];
        }

        /// <summary>
        /// A column of the named generator's row; null when the name is no generator or the row is missing.
        /// </summary>
        public static object GetGenerator(DataSet dataSet, int tableA, string genname, string column)
        {
            int index = GeneratorIndex(genname);
            if (index < 0 || dataSet.Tables[tableA + index].Rows.Count == 0)
                return null;
            return dataSet.Tables[tableA + index].Rows[0][column];
        }

        /// <summary>
        /// Generator B's frequency for a release and scenario type, as the UAT screen sets it:
        /// 1090, or 1030 for an English scenario, and always 1090 on release 0; null on the releases
        /// that leave it as it is (10 to 19, and those not listed).
        /// </summary>
        public static int? GenBFrequency(byte release, TPGEUtilities.eScenarioType stype)
        {
            if (release == 0)
                return 1090;
            if (release <= 9 || release == 20 || release == 21 || (release >= 50 && release <= 55) || release == 80 || release == 85)
                return stype != TPGEUtilities.eScenarioType.English ? 1090 : 1030;
            return null;
        }

        /// <summary>
        /// Puts a label before each field of a screen's flow that shows no name of its own (a key or check box shows its
        /// text or its text's column; a caption label, group, grid, tab control or a control holding others needs none): the
        /// caption of the column the field is bound to, else of the column its tag ("...,table,column") names (an unbound
        /// field's tag is its name, as the designer screens tag theirs). The flow, laid out on rows of that width, breaks its
        /// row before a label whose field would not fit beside it.
        /// </summary>
        public static void LabelFields(FlowLayoutPanel flow, int width)
        {
            int x = 0;
            Control previous = null;
            foreach (Control field in flow.Controls.Cast<Control>().ToArray())
            {
                int room = field.Margin.Horizontal + field.Width;
                if (!(field is ButtonBase && (field.Text.Length > 0 || field.DataBindings["Text"] != null) || field is Label && field.DataBindings.Count == 0 || field is GroupBox
                    || field is DataGridView || field is DataGrid || field is TabControl || field is ContainerControl))
                {
                    Label label = new Label { Text = Caption(field), AutoSize = true };
                    flow.Controls.Add(label);
                    flow.Controls.SetChildIndex(label, flow.Controls.GetChildIndex(field));
                    int caption = label.Margin.Horizontal + label.PreferredWidth;
                    if (x > 0 && x + caption + room > width)
                    {
                        flow.SetFlowBreak(previous, true);
                        x = 0;
                    }
                    x += caption;
                }
                else if (x + room > width)
                    x = 0;
                x += room;
                previous = field;
            }
        }

        private static string Caption(Control field)
        {
            if (field.DataBindings.Count == 0)
                return field.Tag.ToString().Split(',').Last();
            Binding binding = field.DataBindings[0];
            DataTable table = binding.DataSource as DataTable ?? ((DataSet)binding.DataSource).Tables[binding.BindingMemberInfo.BindingPath];
            return table.Columns[binding.BindingMemberInfo.BindingField].Caption;
        }

        private static string[] Names(Type e)
        {
            return Enum.GetNames(e).OrderBy(n => Convert.ToInt64(Enum.Parse(e, n))).ToArray();
        }
    }
}
