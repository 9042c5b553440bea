using System;

using System.Windows.Forms;

namespace BrireRex
{
    /// <summary>
    /// Class Program is the Entry piont.  It contains the Main for the Engine.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Main is the only entry point of the Engine.  Responsible for
        /// starting the Engine.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Created outside the try so the catch can still read frm.AppTitle for the caption of
            // the error box shown when Application.Run throws.
            frmMain frm = new frmMain();

            try
            {
                Application.Run(frm);
            }

            catch (Exception eMsg)
            {
                MessageBox.Show(eMsg.Message, frm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
