// Watchdog Configuration Utility (006): its jobs from the program's start on the DELIB stand-in.
extern alias watchdog;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using WatchdogForm = watchdog::FormMain;

public class WatchdogTests : IDisposable
{
    readonly WatchdogForm form;

    public WatchdogTests()
    {
        Ui.Init();
        form = new WatchdogForm();
        form.Show();
    }

    public void Dispose()
    {
        Selector.MS_CloseModule();
        form.Hide();
    }

    DT_ModuleSelector Selector { get { return form.module; } }

    void WaitOpen()
    {
        Assert.True(Ui.Pump(() => Selector.MS_handle != 0 && !SelectorBusy), "the watchdog module was not opened");
    }

    bool SelectorBusy { get { return DT_FormUtils.IsThreadActive(Ui.Get<System.Threading.Thread>(Selector, "thread")); } }

    void Reselect()
    {
        Ui.Call(Selector, "listBox_modules_SelectedIndexChanged", Selector.listBox_modules, EventArgs.Empty);
        WaitOpen();
    }

    [DllImport("libX11")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out uint count);
    [DllImport("libX11")] static extern int XFree(IntPtr data);

    [Fact]
    public void BannerPictureLiesBehindItsLabelsAndIcons()
    {
        Ui.Pump(500);
        PictureBox picture = Ui.Get<PictureBox>(Ui.Get<DT.Banner>(form, "banner"), "pictureBox_banner");
        // Mono's own X connection, under its lock
        Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
        BindingFlags statics = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static;
        IntPtr display = (IntPtr)x11.GetField("DisplayHandle", statics).GetValue(null), root, window, parent, children, bottom;
        uint count;
        lock (x11.GetField("XlibLock", statics).GetValue(null))
        {
            // the handle is the client window inside the control's window
            XQueryTree(display, picture.Handle, out root, out window, out children, out count);
            XFree(children);
            XQueryTree(display, window, out root, out parent, out children, out count);
            XFree(children);
            XQueryTree(display, parent, out root, out parent, out children, out count);
            bottom = Marshal.ReadIntPtr(children);
            XFree(children);
        }
        // the banner's windows from the bottom up
        Assert.True(count > 5);
        Assert.Equal(window, bottom);
        // the version follows the program name where the name was moved to
        DT.Banner banner = Ui.Get<DT.Banner>(form, "banner");
        Assert.Equal(Ui.Get<Label>(banner, "label_ProgramName").Right, Ui.Get<Label>(banner, "label_program_version").Left);
    }

    [Fact]
    public void ModuleListFindsAndOpensTheWatchdog()
    {
        WaitOpen();
        Assert.Equal(1, Selector.listBox_modules.Items.Count);
        Assert.Equal(13u, Selector.MS_moduleID);

        // status icon: the firmware version is read again
        Ui.Call(Selector, "pictureBox_status_ok_Click", Selector, EventArgs.Empty);
        Label version = Selector.label_moduleVersion;
        Assert.True(Ui.Pump(() => version.Text == "1.04" && !SelectorBusy), "firmware version: " + version.Text);

        // info dialog "i"
        Ui.Call(Selector, "pictureBox_info_Click", Selector, EventArgs.Empty);
        Form info = null;
        Assert.True(Ui.Pump(() => (info = Application.OpenForms["DT_ModuleInfo"] ?? FindOpen<DT_ModuleInfo>()) != null));
        // both EEPROM feature bits are set: each row keeps its own name
        Label features = Ui.Get<Label>(info, "label_description11");
        Assert.True(Ui.Pump(() => features.Text.Contains("EEPROM RN23") && features.Text.Contains("EEPROM E2_2K")), features.Text);
        info.BeginInvoke((Action)info.Close);
        Assert.True(Ui.Pump(() => FindOpen<DT_ModuleInfo>() == null));

        // debug console "D"
        Ui.Call(Selector, "btn_debug_Click", Selector, EventArgs.Empty);
        Form debug = FindOpen<DT_ModuleDebug>();
        Assert.NotNull(debug);
        debug.Close();
    }

    static Form FindOpen<T>()
    {
        Form[] forms = new Form[Application.OpenForms.Count];
        ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
        foreach (Form f in forms) if (f is T) return f;
        return null;
    }

    [Fact]
    public void WrittenConfigurationReadsBack()
    {
        WaitOpen();
        Ui.Get<TextBox>(form, "tb_watchdog_timeout").Text = "7000";
        Ui.Get<TextBox>(form, "tb_timeout_after_rel_1").Text = "1234";
        Ui.Get<TextBox>(form, "tb_timeout_after_rel_2").Text = "4321";
        Ui.Get<ComboBox>(form, "cob_active_rel_1").SelectedIndex = 0;
        Ui.Get<ComboBox>(form, "cob_retrigger_rel_2").SelectedIndex = 1;
        Ui.Call(form, "btn_write_config_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Configuration send to Watchdog"));

        form.DefaultToForm();
        Reselect();
        Ui.Call(form, "btn_read_config_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Configuration read from Watchdog"));
        Assert.Equal("7000", Ui.Get<TextBox>(form, "tb_watchdog_timeout").Text);
        Assert.Equal("1234", Ui.Get<TextBox>(form, "tb_timeout_after_rel_1").Text);
        Assert.Equal("4321", Ui.Get<TextBox>(form, "tb_timeout_after_rel_2").Text);
        Assert.Equal(0, Ui.Get<ComboBox>(form, "cob_active_rel_1").SelectedIndex);
        Assert.Equal(1, Ui.Get<ComboBox>(form, "cob_retrigger_rel_2").SelectedIndex);
    }

    [Fact]
    public void LoadDefaultFillsTheForm()
    {
        WaitOpen();
        Ui.Get<TextBox>(form, "tb_watchdog_timeout").Text = "1";
        Ui.Call(form, "btn_load_default_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Default Configuration read"));
        Assert.Equal("5000", Ui.Get<TextBox>(form, "tb_watchdog_timeout").Text);
        Assert.Equal(1, Ui.Get<ComboBox>(form, "cob_deactive_rel_1").SelectedIndex);
        Assert.Equal(0, Ui.Get<ComboBox>(form, "cob_deactive_rel_2").SelectedIndex);
    }

    [Fact]
    public void MistakesShowTheirMessages()
    {
        WaitOpen();
        // a blank (erased) EEPROM has no configuration header
        DeLib.DeLibNET.DapiSpecialCommand(Selector.MS_handle, 0x10, 0x02, 0, 0);
        Ui.Call(form, "btn_read_config_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Configuration Header not ok"));

        // no module open
        Selector.MS_CloseModule();
        Ui.Call(form, "btn_read_config_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Module could not be opened"));
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        Assert.Equal(0, Ui.RunProbe("watchdog-configuration-utility.exe", "lbl_exit_Click"));
    }
}
