// DELIB Configuration Utility (002): the wizard's jobs from the program's start on the DELIB stand-in.
extern alias dcu;
using System;
using System.Windows.Forms;
using Xunit;
using DcuForm = dcu::FormMain;

public class DelibConfigTests
{
    // One wizard for all tests: its worker thread runs on static state until the process ends.
    static DcuForm form;

    public DelibConfigTests()
    {
        Ui.Init();
        if (form == null)
        {
            // CheckFileSystem looks for its files relative to the working directory
            Environment.CurrentDirectory = Ui.Dir;
            form = new DcuForm();
            form.Show();
            // the worker is a foreground thread; the test host must be able to end
            Ui.Get<System.Threading.Thread>(form, "mainThread").IsBackground = true;
        }
        else
        {
            DcuForm.EventGUISetSMState(2100);
        }
        WaitState(2101);
    }

    static uint State { get { return Ui.Get<uint>(form, "mainThreadState"); } }
    static T Get<T>(string field) { return Ui.Get<T>(form, field); }
    static string Header { get { return Get<Label>("lbl_sm_header").Text; } }

    static void WaitState(uint state)
    {
        Assert.True(Ui.Pump(() => State == state, 20000), "state " + State + ", expected " + state);
    }

    static void Press(uint key, uint nextState)
    {
        DcuForm.key = key;
        // the worker takes the key in its next pass; the state may already be the next one
        Assert.True(Ui.Pump(() => DcuForm.key == 0), "key " + key + " not taken in state " + State);
        Ui.Pump(50);
        WaitState(nextState);
    }

    // start page -> new module of the interface -> Continue
    static void NewModule(uint interfaceType, uint nextState)
    {
        string[] radio = { null, "radioButton_CAN", "radioButton_USB", "radioButton_ETH", "radioButton_SER" };
        Ui.Get<RadioButton>(DcuForm.formConfig0, radio[interfaceType]).Checked = true;
        WaitState(2106);
        Press(3, nextState);
    }

    // USB: the family tile of the module, Continue, the only module of that family is selected
    static void ChooseUsbModule(uint id)
    {
        NewModule(2, 3496);
        Get<ModuleSelectBox>("msb").ModuleID = id;
        Press(3, 3505);
        Assert.Equal(id, DcuForm.module.id);
    }

    static string OkText { get { return Ui.Get<Label>(form, "label_ok").Text; } }

    [Fact]
    public void StartPageAndLanguage()
    {
        Assert.Equal("Module selection", Header);
        DT_Button language = Get<DT_Button>("button_change_language");
        Assert.True(language.Visible && language.Parent == form, "language button not on the form");
        // the toggle reads the UI thread's culture: xunit gives each test the thread's first
        // culture back, the program's UI thread keeps the English that Load chose
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
        Ui.Call(form, "button_change_language_Click", language, EventArgs.Empty);
        Assert.True(Ui.Pump(() => Header == "Modulauswahl"), Header);
        Assert.Equal("English", language.Text);
        // the banner's flag toggles back
        form.CallbackChangeLanguage();
        Assert.True(Ui.Pump(() => Header == "Module selection"), Header);
    }

    [Fact]
    public void UsbModuleNumberRetryTestAndContinue()
    {
        ChooseUsbModule(14);
        uint oldNr = DcuForm.module.nr;
        dcu::FormConfigUSB0 usb = DcuForm.formConfigUSB0;
        usb.Invoke((Action)(() => usb.comboBox_module_nr_new.SelectedItem = "3"));
        Ui.Call(usb, "button_set_module_nr_Click", usb.button_set_module_nr, EventArgs.Empty);
        WaitState(3507);
        WaitState(3505);
        Assert.Equal(3u, DcuForm.module.nr);
        Assert.Equal((3u << 16) | 14, DeLib.DeLibNET.DapiScanAllModulesAvailable(FindScanIndex(14)));

        usb = DcuForm.formConfigUSB0;
        usb.Invoke((Action)(() => usb.comboBox_usb_retry.SelectedIndex = 7));
        DcuForm.key = 2;
        Assert.True(Ui.Pump(() => OkText == "Communication test OK (firmware 1.10)"), OkText);
        uint retry = 0;
        Assert.Equal(0u, DT_RegistryFunctions.dt_registry_read_word(DcuForm.module.regkey, "Retry", ref retry));
        Assert.Equal(7u, retry);
        Press(3, 9001);
    }

    static uint FindScanIndex(uint id)
    {
        for (uint i = 1; i <= DeLib.DeLibNET.DapiScanAllModulesAvailable(0); i++)
            if ((DeLib.DeLibNET.DapiScanAllModulesAvailable(i) & 0xFFFF) == id) return i;
        return 0;
    }

    [Fact]
    public void UsbFamilyBoxScrollsToItsLastTileAndContinuesWithIt()
    {
        NewModule(2, 3496);
        ModuleSelectBox msb = Get<ModuleSelectBox>("msb");
        Assert.True(Ui.Pump(() => msb.VerticalScroll.Visible, 2000), "the family box shows no scroll bar");
        ModuleBox last = null;
        foreach (ModuleBox box in msb.Controls)
            if (last == null || box.Top > last.Top || (box.Top == last.Top && box.Left > last.Left)) last = box;
        Assert.Equal("USB-NET-BUS", last.label_module.Text);
        msb.AutoScrollPosition = new System.Drawing.Point(0, msb.VerticalScroll.Maximum);
        Assert.True(last.Top >= 0 && last.Bottom <= msb.ClientSize.Height, "last tile at " + last.Top + ".." + last.Bottom);
        last.ClickEvent(last, EventArgs.Empty);
        Press(3, 3505);
        Assert.Equal(Ui.Get<uint>(last, "module_id"), DcuForm.module.id);
    }

    [Fact]
    public void SerialComPortAndRetryAreSavedAndReadBack()
    {
        NewModule(4, 5711);
        Get<ModuleSelectBox>("msb").ModuleID = 5;
        Press(3, 5713);
        // the module number preset by 5712 reads the stored port and retry in the worker's next pass
        Assert.True(Ui.Pump(() => DcuForm.eventActionList.Count == 0));
        Ui.Pump(100);
        dcu::FormConfigSER0 ser = DcuForm.formConfigSER0;
        // entry 0 is "disabled", then the machine's ports (/dev/ttyS0 = COM1)
        Assert.True(ser.comboBox_comport.Items.Count > 1, "no serial port on this machine");
        string port = (string)ser.comboBox_comport.Items[1];
        ser.Invoke((Action)(() => { ser.comboBox_comport.SelectedIndex = 1; ser.comboBox_retry.SelectedItem = "7"; }));
        Press(2, 5713);             // Test: the stand-in's serial module answers
        Assert.True(Ui.Pump(() => OkText == "Communication test OK (firmware 1.10)"), OkText);
        Press(3, 9001);             // saved, module test

        Press(1, 2101);
        NewModule(4, 5711);
        Get<ModuleSelectBox>("msb").ModuleID = 5;
        Press(3, 5713);
        ser = DcuForm.formConfigSER0;
        Assert.True(Ui.Pump(() => ser.comboBox_comport.Text == port && ser.comboBox_retry.Text == "7"),
                    ser.comboBox_comport.Text + " " + ser.comboBox_retry.Text);
    }

    [Fact]
    public void ExistingModuleIsChosenFromTheList()
    {
        ListBox list = Ui.Get<DT_ModuleSelector>(form, "moduleSelector").listBox_modules;
        Assert.True(Ui.Pump(() => list.FindString("USB-DIO-8") >= 0, 30000), "USB-DIO-8 not listed");
        list.SelectedIndex = list.FindString("USB-DIO-8");
        WaitState(2106);
        Assert.False(DcuForm.module.newcfg);
        Press(3, 3505);
        Assert.Equal(14u, DcuForm.module.id);
    }

    [Fact]
    public void CanFamilyConfiguredOverUsbIsSentToTheUsbPage()
    {
        NewModule(1, 5711);
        Get<ModuleSelectBox>("msb").ModuleID = 24;
        Press(3, 5715);
        Assert.StartsWith("USB-RELAIS-II is also connected by USB", Get<Label>("label_error").Text);
        Press(3, 3505);
        Assert.Equal(24u, DcuForm.module.id);
    }

    [Fact]
    public void MissingSatelliteIsToldAndTheProgramEnds()
    {
        string dir = System.IO.Path.Combine(Ui.StateDir, "no-de");
        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "delib_config_files", "en"));
        foreach (string file in new[] { "delib-configuration-utility_x64.exe.config", "delib_config_files/en/delib-configuration-utility_x64.resources.dll" })
            System.IO.File.Copy(System.IO.Path.Combine(Ui.Dir, file), System.IO.Path.Combine(dir, file), true);
        Assert.Equal(0, Ui.RunProbe("delib-configuration-utility_x64.exe", "", 30000, dir));
        string shown = Ui.ProbeOutput.Result;
        Assert.Contains("following files are missing:\ndelib_config_files/de/delib-configuration-utility_x64.resources.dll", shown);
    }

    [Fact]
    public void ClosingTheWindowEndsTheProgram()
    {
        Assert.Equal(0, Ui.RunProbe("delib-configuration-utility_x64.exe", "FormMain_FormClosing"));
    }

    [Fact]
    public void ModuleTestShowsTheModulesIO()
    {
        ChooseUsbModule(24);
        Press(3, 9001);
        Press(3, 9014);             // opened, firmware and I/O read; module info? no
        Press(1, 9022);
        Press(3, 9024);             // DO running light: channel 0
        uint h = DcuForm.module.handle;
        Assert.Equal(1u, DeLib.DeLibNET.DapiDIGet8(h, 0));
        Press(3, 9024);
        Assert.Equal(2u, DeLib.DeLibNET.DapiDIGet8(h, 0));
        Press(2, 9032);             // DO finished (outputs off), DI view
        Assert.Equal(0u, DeLib.DeLibNET.DapiDIGet8(h, 0));
        Press(3, 9033);
        Press(3, 9042);
        Press(3, 9044);             // DA pattern: channel 0 = 1 V, channel 1 = 2 V
        dcu::DT_ProgressTable table = DcuForm.formProgressTable;
        Assert.Equal(1f, table.ioDisplay[0].Value);
        Assert.Equal(1f, DeLib.DeLibNET.DapiADGetVolt(h, 0));
        Assert.Equal(2f, DeLib.DeLibNET.DapiADGetVolt(h, 1));
        Press(3, 9044);             // rotated: channel 1 = 1 V, channel 0 = 2 V
        Assert.Equal(2f, DeLib.DeLibNET.DapiADGetVolt(h, 0));
        Assert.Equal(1f, DeLib.DeLibNET.DapiADGetVolt(h, 1));
        Press(2, 9052);
        Press(3, 9053);             // AD view
        Press(3, 9081);
        Assert.Equal("The module test was successful.", OkText);
        Press(3, 10001);            // final screen with its link
        LinkLabel link = Get<LinkLabel>("linkLabel");
        Assert.True(link.Visible);
        Assert.Equal("http://www.vendor.example/delib", link.Text);
    }
}
