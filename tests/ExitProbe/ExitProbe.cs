// Test helper: starts a program's main form from its exe and, once shown, calls one of its
// handlers (e.g. the exit menu), so a test can see the process end the way the program ends it.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

static class ExitProbe
{
    [STAThread]
    static int Main(string[] args)
    {
        // a message box (e.g. of a start-up check) is printed to stdout and closed
        new System.Threading.Thread(() =>
        {
            while (true)
            {
                System.Threading.Thread.Sleep(300);
                try
                {
                    foreach (Form f in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        if (f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                        Console.WriteLine(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.BeginInvoke((Action)f.Close);
                    }
                }
                catch (InvalidOperationException) { }
            }
        }) { IsBackground = true }.Start();
        Assembly program = Assembly.LoadFrom(args[0]);
        Type formType = program.GetType("FormMain") ?? program.GetType("Form1");
        Form form = (Form)Activator.CreateInstance(formType);
        form.Shown += (s, e) =>
        {
            Timer timer = new Timer { Interval = 3000 };
            timer.Tick += (s2, e2) =>
            {
                timer.Stop();
                if (args.Length < 2) return;
                MethodInfo handler = formType.GetMethod(args[1], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                ParameterInfo[] parameters = handler.GetParameters();
                bool closing = parameters.Length == 2 && parameters[1].ParameterType == typeof(FormClosingEventArgs);
                handler.Invoke(form, parameters.Length == 0 ? null : new object[] { form, closing ? new FormClosingEventArgs(CloseReason.UserClosing, false) : EventArgs.Empty });
            };
            timer.Start();
        };
        Application.Run(form);
        return 3;
    }
}
