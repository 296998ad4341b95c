using System;
using System.Windows.Forms;

/// <summary>
/// Start of the DELIB Module Demo: the whole program runs inside FormMain.
/// </summary>
static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new FormMain());
    }
}
