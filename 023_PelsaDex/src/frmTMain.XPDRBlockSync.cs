// The transponder block test copied between the transponder screen (its BlockTx messages, table 8, and Block transmission settings, table 10) and the SDX page (Block messages, table 14, and BlockTx settings, table 15): the message tables match column for column, the settings share their first seven columns.
using System.Data;
using AlvaLor;
using CYVIDOR;

namespace PelsaDex
{
    public partial class frmTMain
    {
        private const int XPDRBlockSettingsColumns = 7;

        /// <summary>
        /// The SDX page's block test takes the transponder screen's messages and settings (the
        /// callers pass bSelectedTXChange false: the whole block).
        /// </summary>
        private void UpdateXPDRSDXFromXPDRBlockTx(bool bSelectedTXChange)
        {
            tpgeXPDRSDX.LoadingPage = true;
            CopyXPDRBlock(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.BlockTx], tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.Block],
                          tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Block], tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.BlockTx]);
            tpgeXPDRSDX.LoadingPage = false;
        }

        /// <summary>
        /// The transponder screen's block test takes the SDX page's messages and settings.
        /// </summary>
        private void UpdateXPDRBlockTxFromXPDRSDX()
        {
            CopyXPDRBlock(tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Block], tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.BlockTx],
                          tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.BlockTx], tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.Block]);
        }

        private static void CopyXPDRBlock(DataTable messages, DataTable settings, DataTable tomessages, DataTable tosettings)
        {
            tomessages.Rows.Clear();
            foreach (DataRow row in messages.Rows)
                tomessages.Rows.Add(row.ItemArray);
            if (settings.Rows.Count > 0)
            {
                if (tosettings.Rows.Count == 0)
                    tosettings.Rows.Add(tosettings.NewRow());
                DataRow to = tosettings.Rows[0];
                to.BeginEdit();
                for (int i = 0; i < XPDRBlockSettingsColumns; i++)
                    to[i] = settings.Rows[0][i];
                to.EndEdit();
            }
        }
    }
}
