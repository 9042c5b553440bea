// frmTMain's menus: the transponder (SDX) and DME areas' screens, each created when its menu is first opened, with its data set.
using System.Collections;
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// The screen a menu of this area shows (null when the display is not this area's). The SDX screens
        /// and the double interrogation screen seed their own rows; a field-detail menu's keys are built from
        /// the row its screen's fields come from. The SDX and DME test screens hold a scope control, which takes
        /// the form's binding context while the screen is being shown, so the screen's own controls would not be
        /// told of it: they are given it when made, so they follow their data set as the soft keys write it. The SDX
        /// screen, once made, copies its settings into the transponder main screen's single interrogation row, as
        /// its interrogation list does on each change: choosing Single Interrogation copies that row back.
        /// </summary>
        private Control TransponderMenuScreen(string menu, string display, string cmdname, ref ArrayList keys)
        {
            switch (display)
            {
                case "tpgeTransponder":
                    CreateTTGXPDRMainPage();
                    currentDataSet = tpgeTransponder.dataSetXPDRMain;
                    return tpgeTransponder;
                case "tpgeXPDRSDX":
                    if (tpgeXPDRSDX == null)
                    {
                        InitializeTPGEXPDRSDXControlEvents();
                        UpdateXPDRFromSDX();
                    }
                    currentDataSet = tpgeXPDRSDX.dataSetSDX;
                    return tpgeXPDRSDX;
                case "tpgeXPDRTxReplyFields":
                    if (tpgeXPDRTxReplyFields == null)
                    {
                        InitializeTPGEXPDRTxReplyFieldsScreenControlEvents();
                        CreateInitialRow(tpgeXPDRTxReplyFields.dataSetTxFields);
                    }
                    currentDataSet = tpgeXPDRTxReplyFields.dataSetTxFields;
                    keys = CreateSDXReplyFieldsDetailSoftkeys();
                    return tpgeXPDRTxReplyFields;
                case "tpgeXPDRTx":
                    if (tpgeXPDRTx == null)
                    {
                        InitializeTPGEXPDRTxControlEvents();
                        CreateInitialRow(tpgeXPDRTx.datasetXPDRTx);
                        // its alternate table holds the Mode A and Mode C rows (RowIndex 1 the second), which the SDX's are copied from
                        tpgeXPDRTx.datasetXPDRTx.Tables[(int)AlvaLor.eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)AlvaLor.eTPGEXPDRTxAlternateTableCols.Mode] = "Mode A";
                        tpgeXPDRTx.datasetXPDRTx.Tables[(int)AlvaLor.eTPGEXPDRTxDataSetTables.Alternate].Rows.Add(1, "Mode C");
                    }
                    currentDataSet = tpgeXPDRTx.datasetXPDRTx;
                    return tpgeXPDRTx;
                case "tpgeXPDRTxIntrFields":
                    if (tpgeXPDRTxIntrFields == null)
                    {
                        InitializeTPGEXPDRTxIntrFieldsScreenControlEvents();
                        CreateInitialRow(tpgeXPDRTxIntrFields.dataSetTxFields);
                    }
                    currentDataSet = tpgeXPDRTxIntrFields.dataSetTxFields;
                    keys = CreateXPDRIntrFieldsDetailSoftkeys();
                    return tpgeXPDRTxIntrFields;
                case "tpgeXPDRDBLInterr":
                    if (tpgeXPDRDBLInterr == null)
                        InitializeTPGEXPDRDBLInterrControlEvents();
                    currentDataSet = tpgeXPDRDBLInterr.dataSetDblInterr;
                    return tpgeXPDRDBLInterr;
                case "tpgeXPDRSDXITable":
                    if (tpgeXPDRSDXITable == null)
                    {
                        InitializeTPGEXPDRSDXITableScreenControlEvents();
                        currentDataSet = tpgeXPDRSDXITable.dataSetITable;
                        // its rows are the SDX screen's interrogation table's, the selected entry's values in its fields;
                        // then the rows added and the values entered on it are its own
                        PopulateSDXITableGrid();
                    }
                    currentDataSet = tpgeXPDRSDXITable.dataSetITable;
                    return tpgeXPDRSDXITable;
                case "tpgeXPDRSDXITableIntrFields":
                    if (tpgeXPDRSDXITableIntrFields == null)
                    {
                        InitializeTPGEXPDRSDXITableIntrFieldsScreenControlEvents();
                        CreateInitialRow(tpgeXPDRSDXITableIntrFields.dataSetTxFields);
                    }
                    currentDataSet = tpgeXPDRSDXITableIntrFields.dataSetTxFields;
                    keys = CreateXPDRSDXITableIntrFieldsDetailSoftkeys();
                    return tpgeXPDRSDXITableIntrFields;
                case "tpgeXPDRSDXRxInfo":
                    if (tpgeXPDRSDXRxInfo == null)
                        InitializeTPGEXPDRSDXRxInfoScreenControlEvents();
                    currentDataSet = tpgeXPDRSDXRxInfo.datasetOwnAir;
                    return tpgeXPDRSDXRxInfo;
                case "tpgeXPDRSDXRxInfoSetup":
                    if (tpgeXPDRSDXRxInfoSetup == null)
                        InitializeTPGEXPDRSDXRxInfoSetupScreenControlEvents();
                    currentDataSet = tpgeXPDRSDXRxInfoSetup.datasetSetup;
                    return tpgeXPDRSDXRxInfoSetup;
                case "tpgeXPDRSettings":
                    CreateTTGXPDRSettingsPage();
                    currentDataSet = tpgeXPDRSettings.datasetXPDRMenu;
                    return tpgeXPDRSettings;
                case "tpgeDME":
                    CreateTTGDMEMainPage();
                    currentDataSet = tpgeDME.datasetDME;
                    return tpgeDME;
                case "tpgeDMETx":
                    if (tpgeDMETx == null)
                    {
                        InitializeTPGEDMETxControlEvents();
                        CreateInitialRow(tpgeDMETx.datasetDMETx);
                    }
                    currentDataSet = tpgeDMETx.datasetDMETx;
                    return tpgeDMETx;
                case "dmeSettingScreen":
                    CreateDMESettingsPage();
                    currentDataSet = dmeSettingScreen.datasetXPDRMenu;
                    return dmeSettingScreen;
            }
            return null;
        }
    }
}
