// Starts the touch front end: runs its main form.
using System;
using System.Windows.Forms;

namespace PelsaDex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmTMain());
        }
    }
}
