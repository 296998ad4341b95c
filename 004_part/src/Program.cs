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
        Form1 form = new Form1();
        // after Form1_Load has built its panels: their hidden controls get their handles on this thread
        form.Load += delegate { DT_FormUtils.CreateHandles(form); };
        Application.Run(form);
    }
}
