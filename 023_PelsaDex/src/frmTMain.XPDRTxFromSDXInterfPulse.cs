/*
 * Refreshes the XPDR Tx reply group box, copies the interrogation pulse values from the SDX
 * dataset into the single Tx row inside one edit, then calls SetPowerDevRange on the updated row.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
		private void UpdateXPDRTxFromXPDRSDXInterfPulse()
		{
			// The middle argument is true only when the current menu's text equals one of the two
			// pulse menu names, because CompareTo returns 0 only on an exact match.
			tpgeXPDRTx.RefreshReplyGroupBox(FromXPDRSDX, (collectionMenus[currentMenu].ToString().CompareTo("Pulse Settings Menu")==0 ||collectionMenus[currentMenu].ToString().CompareTo("Interrogation Pulse Settings Menu")==0), mytools.GetXPDRInterrogationType(mytools.SDXInterrogationTypeName[12]));
			DataRow DataRowTx = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0];
			DataRowTx.BeginEdit();	
			// The column mapping is not in order: SDX column 4 goes to Tx column 83, and SDX
			// columns 7 to 10 land in 47, 55, 48 and 56.
			DataRowTx[0] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][0];
			DataRowTx[1] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][1];
			DataRowTx[21] = mytools.SDXInterrogationTypeName[12];
			DataRowTx[2] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][2];
			DataRowTx[3] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][3];
			DataRowTx[83] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][4];
			DataRowTx[5] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][5];
			DataRowTx[6] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][6];
			DataRowTx[9] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][11];
			DataRowTx[12] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][12];
			DataRowTx[13] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][13];
			DataRowTx[47] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][7];
			DataRowTx[48] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][9];
			DataRowTx[55] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][8];
			DataRowTx[56] = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0][10];
			// These last three values come from SDX table 0, not table 16.
			DataRowTx[82] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][46];
			DataRowTx[84] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][62];
			DataRowTx[85] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][63];
			DataRowTx.EndEdit();
			tpgeXPDRTx.SetPowerDevRange();
		}
	}
}
