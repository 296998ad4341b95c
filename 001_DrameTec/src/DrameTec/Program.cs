/*
 * Enables visual styles and runs FormMain as the application's main window until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace DrameTec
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
