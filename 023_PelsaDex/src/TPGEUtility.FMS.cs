// TPGEUtility's DeleteFMS, written here because it takes the screens' intruder kinds (AlvaLor's eIType), which the utilities part cannot see.
using System.Data;
using System.Linq;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    public static class TPGEUtilityFMS
    {
        /// <summary>
        /// Removes the multi-block rows of a squitter that is being deleted: those of its intruder
        /// (INumber) under its name, from the static (ground) or dynamic intruders' table.
        /// </summary>
        public static void DeleteFMS(this TPGEUtility tools, DataSet scenario, object[] squitter, eIType type)
        {
            DataTable table = scenario.Tables[(int)(type == eIType.Ground ? eTPGEScenarioDataset.SMBSquitters : eTPGEScenarioDataset.DMBSquitters)];
            string inumber = squitter[(int)eScenarioSquittersTableCols.INumber].ToString();
            string name = squitter[(int)eScenarioSquittersTableCols.Name].ToString();
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r[(int)eScenarioMBSquittersTableCols.INumber].ToString() == inumber && r[(int)eScenarioMBSquittersTableCols.Name].ToString() == name).ToList())
                table.Rows.Remove(row);
        }
    }
}
