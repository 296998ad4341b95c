/*
 * Starts the application: turns on visual styles, sets the text rendering default, which must
 * happen before any window exists, and runs FormMain until it closes.
 */
using System;
using System.Windows.Forms;

namespace DT_DELIB_Configuration_Utility
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
