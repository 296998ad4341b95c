// Test helper: starts a program's main form from its exe and, once shown, calls one of its
// handlers (e.g. the exit menu), so a test can see the process end the way the program ends it.
using System;
using System.Reflection;
using System.Windows.Forms;

static class ExitProbe
{
    [STAThread]
    static int Main(string[] args)
    {
        Assembly program = Assembly.LoadFrom(args[0]);
        Type formType = program.GetType("FormMain") ?? program.GetType("Form1");
        Form form = (Form)Activator.CreateInstance(formType);
        form.Shown += (s, e) =>
        {
            Timer timer = new Timer { Interval = 3000 };
            timer.Tick += (s2, e2) =>
            {
                timer.Stop();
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
