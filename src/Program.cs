/*
 * Loads the shared label sheet before the main window opens, because the label form reads Master
 * as soon as it loads.
 */
using System;
using System.Windows.Forms;
using SollaDex.BLL;

namespace SollaDex
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Master.Load();
            Application.Run(new frmMaster());
        }
    }
}
