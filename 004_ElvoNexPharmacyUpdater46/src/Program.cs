/*
 * Turns on visual styles, keeps the GDI TextRenderer default and runs frmMain's message loop on an
 * STA thread until that form closes.
 */
using System;
using System.Windows.Forms;

namespace ElvoNex.Pharmacy.Updater._4._6
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
