/*
 * Runs the main form's message loop on an STA thread. An exception that escapes it ends the
 * program, and it is shown in a message box only when the ShowExc setting is on.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using GalvaNix.Properties;

namespace GalvaNix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new AstroToolsForm());
            }
            catch (Exception e)
            {
                if (Settings.Default.ShowExc)
                    MessageBox.Show(e.ToString());
            }
        }
    }
}
