/*
 * Entry point: enables visual styles and runs the main window's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace Crysis_Wars_Launcher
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
