using System;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Start of the module configuration program: the whole tool runs inside FormMain. The first
/// argument chooses the language ("de" or "en"); without it the language of the system is taken.
/// </summary>
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        FormMain.current_language = args.Length > 0 ? args[0] : Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new FormMain());
    }
}
