// DELIB Module Demo (003): its jobs from the program's start on the DELIB stand-in.
extern alias moduledemo;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeLib;
using Xunit;
using DemoForm = moduledemo::FormMain;
using Digital = moduledemo::FormDigital64InOut;

/// <summary>
/// A single main form is shared by every test in ModuleDemoTests: it is created before the first
/// test and disposed after the last, so module state and settings carry over from one test to the
/// next.
/// </summary>
public class ModuleDemoFixture : IDisposable
{
    public readonly DemoForm form;

    public ModuleDemoFixture()
    {
        Ui.Init();
        // the main loop's clock is static: a new form's loop would first sleep the time of the earlier ones
        DemoForm.MainThreadTimerMS = 0;
        form = new DemoForm();
        form.Show();
    }

    public void Dispose()
    {
        typeof(DemoForm).GetField("isMainThreadExit", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
        // The loop gets up to 5000 ms to stop; the result is not asserted.
        Ui.Pump(() => !Ui.Get<Thread>(form, "mainThread").IsAlive, 5000);
        // The module is closed only after that wait.
        DemoForm.module.MS_CloseModule();
        form.Hide();
    }
}

/// <summary>
/// Because the form is shared, each test selects its own module first and must not rely on outputs
/// or options left behind by another test.
/// </summary>
public class ModuleDemoTests : IClassFixture<ModuleDemoFixture>
{
    readonly DemoForm form;

    public ModuleDemoTests(ModuleDemoFixture fixture)
    {
        form = fixture.form;
    }

    /// <summary>
    /// The handle is passed to DeLibNET calls, so tests can check the module directly instead of
    /// going through the panels.
    /// </summary>
    uint Handle { get { return DemoForm.module.MS_handle; } }

    /// <summary>Selects a module in the list and returns its panel in the given FormMain field once built.</summary>
    T Select<T>(string name, string field) where T : Form
    {
        ListBox lb = DemoForm.module.listBox_modules;
        // The list can take up to 45000 ms to fill. Matching on name plus " (" keeps a longer
        // module name that starts with the same text from matching.
        Assert.True(Ui.Pump(() => lb.FindString(name + " (") >= 0, 45000), "module list: " + name);
        int idx = lb.FindString(name + " (");
        // The earlier panel is remembered, so one left from a previous selection is not mistaken
        // for the new one.
        Form old = Ui.Get<Form>(form, field);
        // Setting the index it already has raises no change event, so the handler is called
        // directly to rebuild the panels.
        if (lb.SelectedIndex == idx)
            Ui.Call(DemoForm.module, "listBox_modules_SelectedIndexChanged", lb, EventArgs.Empty);
        else
            lb.SelectedIndex = idx;
        // A panel counts as ready only if it is new, not disposed, and placed in a parent.
        Func<T> ready = () =>
        {
            T p = Ui.Get<T>(form, field);
            return p != null && p != old && !p.IsDisposed && p.Parent != null ? p : null;
        };
        T panel = null;
        // The same panel must still be in the field 400 ms after first being seen; a rebuild in
        // between sends the pump round again, so only a stable panel is returned.
        Assert.True(Ui.Pump(() => { T p = ready(); if (p == null) return false; Ui.Pump(400); return (panel = ready()) == p; }), name + ": " + field);
        return panel;
    }

    /// <summary>
    /// The arguments go through unchanged, so handlers that take a channel or group number instead
    /// of EventArgs can be called too.
    /// </summary>
    static void Click(object panel, string handler, params object[] args)
    {
        Ui.Call(panel, handler, args);
    }

    static bool Live(Form f)
    {
        // A panel that is disposed or detached from its parent counts as gone.
        return f != null && !f.IsDisposed && f.Parent != null;
    }

    static CheckBox Box(Digital panel, int i)
    {
        return Ui.Get<CheckBox[]>(panel, "arrayCheckBox")[i];
    }

    static void Switch(Digital doPanel, int i, bool on)
    {
        // The box is set before its click handler runs. i / 32 is the 32-channel group: channel 37
        // gives 1 and channel 3 gives 0.
        Box(doPanel, i).Checked = on;
        Click(doPanel, "checkBox_ch_Click", Box(doPanel, i), i / 32);
    }

    [Fact]
    public void StartUpShowsBannerModulesLogAndModes()
    {
        Assert.NotNull(Ui.Get<DT.Banner>(form, "banner"));
        Assert.True(Ui.Pump(() => DemoForm.module.listBox_modules.FindString("USB-RO-DEMO (0)") >= 0));
        Assert.Contains(DemoForm.log, Ui.Get<Panel>(form, "panel_log").Controls.Cast<Control>());
        ComboBox modes = Ui.Get<ComboBox>(form, "comboBox_OperatingMode");
        // Only these two modes are offered at start-up; the internal modes are added later by
        // other code.
        Assert.Equal(new[] { "Module I/O", "Module Configuration" }, modes.Items.Cast<object>().Select(o => o.ToString()));
        Assert.Equal(0, modes.SelectedIndex);
        TabControl tabs = Ui.Get<TabControl>(form, "tabControl_main");
        Assert.False(tabs.TabPages.Contains(Ui.Get<TabPage>(form, "tabPage_calibration")));
        Assert.False(Ui.Get<GroupBox>(form, "groupBox_net_addr_mode").Visible);
    }

    [Fact]
    public void SelectingAModuleShowsItsPanelsAndTheNextReplacesThem()
    {
        Digital digitalOut = Select<Digital>("USB-RO-DEMO", "formDigitalOut");
        foreach (string f in new[] { "formDigitalIn", "formDigitalInFF", "formDICounter48Bit", "formPWMOut", "formPulseGenerator" })
            Assert.True(Live(Ui.Get<Form>(form, f)), f);
        // Every panel is placed in panel_forms.
        Assert.Same(Ui.Get<Panel>(form, "panel_forms"), digitalOut.Parent);

        Select<Digital>("USB-TTL-64", "formTTLIO");
        // Selecting the next module disposes the previous module's panels, and no PWM panel
        // remains afterwards.
        Assert.True(digitalOut.IsDisposed);
        Assert.False(Live(Ui.Get<Form>(form, "formPWMOut")));
    }

    [Fact]
    public void AutoAndManualReadWriteWithActivityLight()
    {
        Digital digitalIn = Select<Digital>("USB-DIO-8", "formDigitalIn");
        Digital digitalOut = Ui.Get<Digital>(form, "formDigitalOut");
        RadioButton light = Ui.Get<RadioButton>(form, "radioButton_rw_status");
        // Two waits in a row see the light turn on and then off, which is one blink in auto mode.
        Assert.True(Ui.Pump(() => light.Checked) && Ui.Pump(() => !light.Checked), "auto: the light blinks");

        CheckBox auto = Ui.Get<CheckBox>(form, "checkBox_rw_auto");
        auto.Checked = false;
        // The 300 ms pump lets a pass already running finish before the light is sampled.
        Ui.Pump(300);
        bool lightBefore = light.Checked;
        // The wanted state is the opposite of the present one, so the output really changes
        // whatever an earlier test left behind.
        bool wanted = !Box(digitalOut, 2).Checked;
        Switch(digitalOut, 2, wanted);
        // Mask 4 is 1 << 2, the bit for channel 2.
        Func<bool> written = () => ((DeLibNET.DapiDOReadback32(Handle, 0) & 4) != 0) == wanted;
        Assert.False(Ui.Pump(written, 1000), "no write without auto");

        // one pass: the output panel writes, then reads back; the input panel (built before it) reads on the next pass
        Click(form, "button_rw_manual_gui_action", form, EventArgs.Empty);
        Assert.True(Ui.Pump(() => written() && light.Checked != lightBefore), "manual read/write");
        Click(form, "button_rw_manual_gui_action", form, EventArgs.Empty);
        Assert.True(Ui.Pump(() => Box(digitalIn, 2).Checked == wanted), "manual read");
        // Auto mode is switched back on for the tests that follow on the shared form.
        auto.Checked = true;
    }

    [Fact]
    public void ManualReadWriteKeepsTheLoopClock()
    {
        Select<Digital>("USB-DIO-8", "formDigitalIn");
        Ui.Pump(600);
        uint before = DemoForm.MainThreadTimerMS;
        Click(form, "button_rw_manual_gui_action", form, EventArgs.Empty);
        Ui.Pump(300);
        // The loop clock must not go down after a manual pass.
        Assert.True(DemoForm.MainThreadTimerMS >= before, DemoForm.MainThreadTimerMS + " < " + before);
    }

    [Fact]
    public void TimeoutOnTimeAndStatus()
    {
        Select<Digital>("USB-RO-DEMO", "formDigitalOut");
        Label status = Ui.Get<Label>(form, "label_timeout_status");
        CheckBox active = Ui.Get<CheckBox>(form, "checkBox_timeout");
        active.Checked = true;
        // Switching the box on makes the status read Enabled.
        Assert.True(Ui.Pump(() => status.Text == "Enabled"), status.Text);
        Ui.Get<ComboBox>(form, "comboBox_timeout").SelectedIndex = 0;   // 2 s without output write
        Assert.True(Ui.Pump(() => status.Text == "Occurred"), status.Text);
        active.Checked = false;
        Assert.True(Ui.Pump(() => status.Text == "Disabled"), status.Text);
    }

    [Fact]
    public void Counter48PanelModeLatchResetAndEEPROM()
    {
        Form cnt = Select<Form>("USB-CNT48-12", "formDICounter48Bit");
        TextBox value0 = Ui.Get<TextBox>(cnt, "textBox_Value0");
        ComboBox mode = Ui.Get<ComboBox>(cnt, "comboBox_Mode");
        mode.SelectedIndex = 4;     // frequency, time base 100 ms, filter 100 us
        Assert.True(Ui.Pump(() => DeLibNET.DapiCnt48ModeGet(Handle, 0) == 0xA01E && value0.Text == "100"), value0.Text);
        mode.SelectedIndex = 0;     // count rising edges
        // Prefixing "0" lets an empty box parse as 0 instead of throwing; more than 150 counts
        // shows the counter is running.
        Assert.True(Ui.Pump(() => DeLibNET.DapiCnt48ModeGet(Handle, 0) == 0xA000 && uint.Parse("0" + value0.Text) > 150), value0.Text);

        Click(cnt, "button_latch_cnt_Click", cnt, EventArgs.Empty);
        TextBox latched0 = Ui.Get<TextBox>(cnt, "textBox_ValueLatched0");
        Assert.True(Ui.Pump(() => uint.Parse("0" + latched0.Text) > 150), latched0.Text);
        Click(cnt, "button_reset_Click", cnt, EventArgs.Empty);
        // After the reset the value must be read back below 100, before it climbs past that again.
        Assert.True(Ui.Pump(() => uint.Parse("0" + value0.Text) < 100), value0.Text);

        Click(cnt, "button_write_eeprom_Click", cnt, EventArgs.Empty);
        // After writing, the EEPROM image must hold the current mode of channel 0, and the default
        // write must clear it to 0.
        Assert.True(Ui.Pump(() => EEPROMMode(0) == 0xA000));
        Click(cnt, "button_write_eeprom_default_Click", cnt, EventArgs.Empty);
        Assert.True(Ui.Pump(() => EEPROMMode(0) == 0));
    }

    /// <summary>
    /// Reads the 1024-byte EEPROM image and returns the 4-byte value at ch * 4, using the machine's
    /// byte order: channel 2 reads bytes 8 to 11.
    /// </summary>
    uint EEPROMMode(int ch)
    {
        uint dummy = 0;
        byte[] image = new byte[1024];
        DeLibNET.DapiSpecialCommandExt(Handle, 0xF0000016, 2, 0, 0, ref dummy, ref dummy, ref dummy, image, 0, new byte[1], 0, new byte[1], 0, ref dummy);
        return BitConverter.ToUInt32(image, ch * 4);
    }

    [Fact]
    public void Counter48SecondGroupHidesUnusedRowsAndResetsItsOwnChannels()
    {
        var cnt = Select<moduledemo::FormDICounter48Bit>("USB-CNT48-12", "formDICounter48Bit");
        Ui.Get<ComboBox>(cnt, "comboBox_ChannelArea").SelectedIndex = 1;    // channels 9..12
        // An empty EventActionList means the queued work is done, and the first row's label now
        // reads CH 09.
        Assert.True(Ui.Pump(() => cnt.EventActionList.Count == 0 && Ui.Get<Label>(cnt, "label_Name0").Text == "CH 09"));
        // Four rows remain for channels 9 to 12: latched boxes 0 to 3 are shown and box 4 is
        // hidden.
        Assert.True(Ui.Get<TextBox>(cnt, "textBox_ValueLatched3").Visible);
        Assert.False(Ui.Get<TextBox>(cnt, "textBox_ValueLatched4").Visible);

        // The pause lets the counters climb, so the reset can be seen against channel 1, which
        // keeps counting.
        Ui.Pump(1500);
        Click(cnt, "button_reset_Click", cnt, EventArgs.Empty);
        // Counter index 8 is channel 9, since indexes start at 0.
        Assert.True(Ui.Pump(() => DeLibNET.DapiCnt48CounterGet32(Handle, 8) < 900), "channel 9 reset");
        Assert.True(DeLibNET.DapiCnt48CounterGet32(Handle, 0) > 100, "channel 1 not reset");
    }

    [Fact]
    public void DigitalPanelsSwitchOutputsAndReadInputs()
    {
        Digital digitalOut = Select<Digital>("USB-RO-DEMO", "formDigitalOut");
        Digital digitalIn = Ui.Get<Digital>(form, "formDigitalIn");
        Digital flipFlop = Ui.Get<Digital>(form, "formDigitalInFF");
        bool ffSeen = false;
        // the flip-flop shows for one poll only: two polls may be drawn within one pump step
        Box(flipFlop, 3).CheckedChanged += (s, e) => ffSeen |= Box(flipFlop, 3).Checked;
        Switch(digitalOut, 3, true);
        Assert.True(Ui.Pump(() => ffSeen && Box(digitalIn, 3).Checked), "input and flip-flop");
        // Mask 8 is 1 << 3, channel 3 in the readback.
        Assert.Equal(8u, DeLibNET.DapiDOReadback32(Handle, 0) & 8u);
        // After this pause the output box must still show the written state, and the flip-flop
        // must have been cleared by the read.
        Ui.Pump(500);
        Assert.True(Box(digitalOut, 3).Checked, "output read back");
        Assert.False(Box(flipFlop, 3).Checked, "flip-flop cleared by the read");

        Switch(digitalOut, 3, false);
        Assert.True(Ui.Pump(() => !Box(digitalIn, 3).Checked));
    }

    [Fact]
    public void TTLPanelSwitchesAndReadsBack()
    {
        Digital ttl = Select<Digital>("USB-TTL-64", "formTTLIO");
        Switch(ttl, 37, true);
        // Channel 37 is read in the word starting at 32, at bit 37 - 32 = 5.
        Assert.True(Ui.Pump(() => (DeLibNET.DapiDIGet32(Handle, 32) & (1u << 5)) != 0));
        Ui.Pump(500);
        Assert.True(Box(ttl, 37).Checked);
    }

    [Fact]
    public void DICounterCountsLatchesResetsAndTimerOutputGoesOff()
    {
        Digital digitalOut = Select<Digital>("USB-DIO-8", "formDigitalOut");
        moduledemo::FormIOPanel counter = Ui.Get<moduledemo::FormIOPanel>(form, "formDICounter");
        // The counter is reset first and the queue must drain, so the count starts from 0.
        Click(counter, "button_reset_Click", counter, EventArgs.Empty);
        TextBox value0 = Ui.Get<TextBox[]>(counter, "arraytextBox_Value")[0];
        Assert.True(Ui.Pump(() => counter.EventActionList.Count == 0 && value0.Text == "0"));
        // On, off, on, off gives two off-to-on changes on output 0, so the count must reach 2;
        // each switch waits for the box to read back before the next one.
        foreach (bool on in new[] { true, false, true, false })
        {
            Switch(digitalOut, 0, on);
            Assert.True(Ui.Pump(() => Box(digitalOut, 0).Checked == on));
        }
        Assert.True(Ui.Pump(() => value0.Text == "2"), value0.Text);
        Click(counter, "button_latch_cnt_Click", counter, EventArgs.Empty);
        Assert.True(Ui.Pump(() => Ui.Get<TextBox[]>(counter, "arraytextBox_ValueLatched")[0].Text == "2"));
        Click(counter, "button_reset_Click", counter, EventArgs.Empty);
        Assert.True(Ui.Pump(() => value0.Text == "0"));

        Form timer = Ui.Get<Form>(form, "formDigitalOutWithTimer");
        // Channel 1 of the timer output gets 700 ms, and it must go off by itself within the 3000
        // ms wait.
        Ui.Get<NumericUpDown[]>(timer, "arrayTime")[1].Value = 700;
        Click(timer, "button_on_Click", timer, 1u);
        CheckBox state1 = Ui.Get<CheckBox[]>(timer, "arrayState")[1];
        Assert.True(Ui.Pump(() => state1.Checked), "on");
        Assert.True(Ui.Pump(() => !state1.Checked, 3000), "off after the time");
    }

    [Fact]
    public void PWMAndPulseGeneratorReadBack()
    {
        Form pwm = Select<Form>("USB-RO-DEMO", "formPWMOut");
        Ui.Get<NumericUpDown[]>(pwm, "arrayDuty")[2].Value = 40;
        // 2u is the channel number passed to the handler; the module's readback must be exactly
        // 40.
        Click(pwm, "button_set_Click", pwm, 2u);
        Assert.True(Ui.Pump(() => Ui.Get<TextBox[]>(pwm, "arraytextBox_Value")[2].Text == "40.0"));
        Assert.Equal(40f, DeLibNET.DapiPWMOutReadback(Handle, 2));

        Form pulse = Ui.Get<Form>(form, "formPulseGenerator");
        Ui.Get<NumericUpDown[]>(pulse, "arrayCount")[0].Value = 50;
        // Channel 0 is started with a count of 50, which must show as the value read back.
        Click(pulse, "button_start_Click", pulse, 0u);
        Assert.True(Ui.Pump(() => Ui.Get<TextBox[]>(pulse, "arraytextBox_Value")[0].Text == "50"));
    }

    [Fact]
    public void NetAddressModeOnNetModulesOnly()
    {
        Select<Digital>("USB-uRO-SPI", "formDigitalOut");
        GroupBox group = Ui.Get<GroupBox>(form, "groupBox_net_addr_mode");
        CheckBox mode32 = Ui.Get<CheckBox>(form, "checkBox_use32AddrMode");
        Assert.True(group.Enabled);
        mode32.Checked = !mode32.Checked;
        bool written = mode32.Checked;
        uint r1 = 0, dummy = 0;
        // The mode is read from the module itself into r1 and compared with the box: 1 when
        // checked, 0 when not.
        DeLibNET.DapiSpecialCommandExt(Handle, 0xF000001B, 0, 0, 0, ref r1, ref dummy, ref dummy, new byte[1], 0, new byte[1], 0, new byte[1], 0, ref dummy);
        Assert.Equal(written ? 1u : 0u, r1);

        Select<Digital>("USB-RO-DEMO", "formDigitalOut");
        // A module outside the net group disables the box group.
        Assert.False(group.Enabled);
        Select<Digital>("USB-uRO-SPI", "formDigitalOut");
        // Going back to the net module shows the setting written earlier, now read back from the
        // module.
        Assert.Equal(written, mode32.Checked);
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        // RunProbe must return 0 for the program run through FormMain_FormClosing.
        Assert.Equal(0, Ui.RunProbe("delib-module-demo.exe", "FormMain_FormClosing"));
    }
}
