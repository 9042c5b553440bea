// frmTMain's PELRIZA (MLat) setup taking the OEM selection of the initial setup, as the UAT setup does, and the Mode S address format kept in the database's session values.
using System.Data;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Copies the initial setup's OEM selection (versions table 1, column 0) into the PELRIZA
        /// setup's OEM column, as UpdateUATMainFromInitialSetup does for the UAT setup.
        /// </summary>
        private void UpdatePELRIZAMainFromInitialSetup()
        {
            if (tpgemlat == null)
                return;
            DataRow newrow = tpgemlat.datasetMLAT.Tables[(int)eMLATPosDataSetTables.PELRIZASetup].Rows[0];
            newrow.BeginEdit();
            newrow[(int)ePELRIZASetupTableCols.OEMSelect] = mainScreen.dataSetVersions.Tables[1].Rows[0][0];
            newrow.EndEdit();
        }

        /// <summary>The Mode S address format (1 hexadecimal, 0 octal) stored in the database's session values.</summary>
        private void SetMSAddressHexFormatDB()
        {
            myContainer.SetMsAddressHexFormat(MSAddressHexFormat ? 1 : 0);
        }
    }
}
