using System;
using System.Windows.Forms;

/// <summary>
/// Start of the FENLAVIA-Flasher: the whole tool runs inside Form1 (it reads its start switches itself).
/// </summary>
static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new Form1());
    }
}
