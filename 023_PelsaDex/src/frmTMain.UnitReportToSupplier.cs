using System.Windows.Forms;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        #region Writinf off Log OR Error File

        /// <summary>
        /// Write off tpge log file
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool ReportUnitStatus()
        {
            // Status is written only when reporting is enabled, the web request succeeded and the
            // versions grid has at least 13 rows. Otherwise false is returned without writing.
            var wlogc = false;
            //Make sure the web has been able to open the connection and has been established
            if ((DoUnitReportToSupplier) && (OkWebRequest) && (mainScreen != null) && (mainScreen.dgdVersions.Rows.Count > 12))
            {
                wlogc = WriteLogStatus();
            }

            return wlogc;
        }

        /// <summary>
        /// write in log for the unit errors
        /// </summary>
        /// <param name="source"></param>
        /// <param name="msg"></param>
        /// <remarks></remarks>
        private void ReportUnitErrors(string source, string msg)
        {
            //Make sure the web has been able to open the connection and has been established
            if ((DoUnitErrorsToSupplier) && (OkWebRequest) && (mainScreen != null) && (mainScreen.dgdVersions.Rows.Count > 12))
            {
                // Uses the same conditions as the status report. When any of them fails, the error
                // is dropped without notice.
                WriteLogErrors(source, msg);
            }
        }
        #endregion
    }
}
