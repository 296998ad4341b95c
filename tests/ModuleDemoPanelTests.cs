// DELIB Module Demo (003): the analog, PT100, stepper, watchdog, EEPROM-configuration and calibration
// panels and the I/O names dialog, from the program's start on the DELIB stand-in.
extern alias moduledemo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using DemoForm = moduledemo::FormMain;
using FormStepperCharacteristics = moduledemo::FormStepperCharacteristics;
using FormConfigIONames = moduledemo::FormConfigIONames;

/// <summary>
/// Each test makes a fresh main form and tears it down afterwards. Panels are found by their
/// private field names through Ui.Get, and their handlers run directly through Ui.Call with the
/// control passed as sender.
/// </summary>
public class ModuleDemoPanelTests : IDisposable
{
    /// <summary>
    /// The form under test; the module list and the log are reached through the static
    /// DemoForm.module and DemoForm.log, not through this instance.
    /// </summary>
    readonly DemoForm form;

    /// <summary>
    /// Ui.Init runs before any form exists, and the clock is reset before the form is constructed
    /// so its loop starts without an inherited delay.
    /// </summary>
    public ModuleDemoPanelTests()
    {
        Ui.Init();
        // the main loop's clock is static: a new form's loop would first sleep the time of the earlier ones
        DemoForm.MainThreadTimerMS = 0;
        form = new DemoForm();
        // Showing the form matters: WaitPanel only accepts panels that are Visible.
        form.Show();
    }

    public void Dispose()
    {
        // ends the main loop (a foreground thread) as the exit callback does, pumping its last calls
        typeof(DemoForm).GetField("isMainThreadExit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, true);
        System.Threading.Thread main = Ui.Get<System.Threading.Thread>(form, "mainThread");
        // The pump's result is not asserted, so a loop still alive after 5000 ms does not fail the
        // test; the form is hidden only after this wait.
        Ui.Pump(() => !main.IsAlive, 5000);
        form.Hide();
    }

    /// <summary>Selects the module whose list entry starts with the text and waits for panel field.</summary>
    T Select<T>(string entry, string panel) where T : class
    {
        // The list belongs to the static module object, so it is shared by every form this class
        // creates.
        ListBox list = DemoForm.module.listBox_modules;
        int index = -1;
        // The lambda both tests and stores the index, so the pump waits until the list is filled;
        // on failure the message lists every entry that was present.
        Assert.True(Ui.Pump(() => (index = FindItem(list, entry)) >= 0), "module " + entry + " not listed: " + string.Join("|", list.Items.Cast<object>()));
        // Setting SelectedIndex raises the list's change handler, which builds the module's
        // panels.
        list.SelectedIndex = index;
        // This first wait only proves the panels exist; its result is dropped because they may
        // still be replaced.
        WaitPanel<T>(panel);
        // the first selection builds the panels twice (left as it is): take the last ones
        Ui.Pump(1500);
        // After the 1500 ms pump the field is read again, so the caller gets the panel left in
        // place rather than the first one built.
        return WaitPanel<T>(panel);
    }

    /// <summary>
    /// Returns the FormMain field named by panel once it is non-null and visible. The cast through
    /// object lets any class T be checked as a Form, and a T that is not a Form throws
    /// InvalidCastException inside the pump predicate.
    /// </summary>
    T WaitPanel<T>(string panel) where T : class
    {
        T p = null;
        Assert.True(Ui.Pump(() => (p = Ui.Get<T>(form, panel)) != null && ((Form)(object)p).Visible), panel + " not shown");
        return p;
    }

    /// <summary>
    /// Linear prefix search in which the first match wins: "USB-RO-DEMO (1)" picks the second demo
    /// entry, while "USB-RO-DEMO (0)" picks the first. Returns -1 when nothing matches, which keeps
    /// Select pumping.
    /// </summary>
    static int FindItem(ListBox list, string entry)
    {
        for (int i = 0; i < list.Items.Count; i++) if (list.Items[i].ToString().StartsWith(entry)) return i;
        return -1;
    }

    /// <summary>
    /// The button control itself is passed as sender, with empty event args.
    /// </summary>
    static void Click(object panel, string handler, string button)
    {
        Ui.Call(panel, handler, Ui.Get<Control>(panel, button), EventArgs.Empty);
    }

    /// <summary>
    /// The log is read anew on every access, so pump predicates see lines added since the last
    /// check.
    /// </summary>
    string LogText { get { return Ui.Get<RichTextBox>(DemoForm.log, "richTextBox_log").Text; } }

    /// <summary>The internal modes 2 and 3 as the tokens DED7610LK/DED1593IT add them.</summary>
    void SelectOperatingMode(uint value)
    {
        // The combo and the value list run in parallel: the combo entry at index i stands for
        // values[i].
        ComboBox combo = Ui.Get<ComboBox>(form, "comboBox_OperatingMode");
        List<uint> values = Ui.Get<List<uint>>(form, "comboVal_OperatingMode");
        // The entry is added only when missing, so a second call with 2 does not add a second
        // "internal 2"; ref lets the helper hand back the updated list used by IndexOf below.
        if (!values.Contains(value)) DT_FormUtils.ControlAndList_Add(combo, "internal " + value, ref values, value);
        // Setting the index starts the mode change; modes 0 and 1 are already in the list from
        // start-up.
        combo.SelectedIndex = values.IndexOf(value);
    }

    [Fact]
    public void AnalogOutputReadsBackOnTheWiredInputOnly()
    {
        Form da = Select<Form>("USB-RO-DEMO (1)", "formAnalogOut");
        Form ad = WaitPanel<Form>("formAnalogIn");
        // The comma form "2,5" is expected to read back as 2.5 below, while channel 4 gets the dot
        // form "7.25".
        Ui.Get<TextBox[]>(da, "arraytextBox_Volt")[0].Text = "2,5";
        Ui.Get<TextBox[]>(da, "arraytextBox_Volt")[3].Text = "7.25";
        Ui.Call(da, "button_Set_Click", Ui.Get<Button[]>(da, "arrayButton_Set")[0], EventArgs.Empty);
        Ui.Call(da, "button_Set_Click", Ui.Get<Button[]>(da, "arrayButton_Set")[3], EventArgs.Empty);
        TextBox[] values = Ui.Get<TextBox[]>(ad, "arraytextBox_Value");
        // The expected text uses the current culture's "0.000" format, so it is "2.500" or "2,500"
        // depending on the machine.
        Assert.True(Ui.Pump(() => values[0].Text == (2.5).ToString("0.000")), "AD CH 01: " + values[0].Text);
        // the module file wires only DA 1-2 back (ad_loop=2)
        Assert.NotEqual((7.25).ToString("0.000"), values[3].Text);

        // A non-numeric entry must end up as an error line in the log, not as an exception out of
        // the handler.
        Ui.Get<TextBox[]>(da, "arraytextBox_Volt")[1].Text = "x";
        Ui.Call(da, "button_Set_Click", Ui.Get<Button[]>(da, "arrayButton_Set")[1], EventArgs.Empty);
        Assert.True(Ui.Pump(() => LogText.Contains("Error: not a voltage: x")));
    }

    [Fact]
    public void PT100ShowsTheTemperatureOfItsResistance()
    {
        Form temp = Select<Form>("USB-RO-DEMO (1)", "formTemp");
        TextBox[] values = Ui.Get<TextBox[]>(temp, "arraytextBox_Value");
        // 109.73 ohm (module file) is 24.99 C
        Assert.True(Ui.Pump(() => values[1].Text == (24.99).ToString("0.00")), "PT100 CH 02: " + values[1].Text);
        // The name label at index 2 (the third channel row) must stay hidden on this module.
        Assert.False(Ui.Get<Label[]>(temp, "arrayLabelNames")[2].Visible);
    }

    [Fact]
    public void StepperGoesToPositionAndReference()
    {
        Form stepper = Select<Form>("USB-RO-DEMO (1)", "formStepper");
        Label position = Ui.Get<Label>(stepper, "label_actual_position");
        Label status = Ui.Get<Label>(stepper, "label_status");
        // Both conditions must hold at once, so a reading that merely passes 60 while the motor is
        // still running does not satisfy the wait.
        Ui.Get<TextBox>(stepper, "textBox_position").Text = "60";
        Click(stepper, "button_go_position_Click", "button_go_position");
        Assert.True(Ui.Pump(() => position.Text == "60" && status.Text == "stopped"), position.Text + " " + status.Text);

        // Speed mode has no target, so movement is proven by the position climbing past 70, beyond
        // the earlier 60.
        Click(stepper, "button_go_speed_Click", "button_go_speed");
        Assert.True(Ui.Pump(() => status.Text == "running" && int.Parse(position.Text) > 70));
        Click(stepper, "button_stop_Click", "button_stop");
        // Stop comes before the reference run, which must end at position 0 with the referenced
        // status.
        Click(stepper, "button_go_reference_Click", "button_go_reference");
        Assert.True(Ui.Pump(() => position.Text == "0" && status.Text == "stopped, referenced"), position.Text + " " + status.Text);
    }

    [Fact]
    public void StepperStatusAndLogBottomScrollIntoTheWindow()
    {
        // This test uses the first demo module, unlike the others.
        Form stepper = Select<Form>("USB-RO-DEMO (0)", "formStepper");
        Label status = Ui.Get<Label>(stepper, "label_status");
        Panel area = Ui.Get<Panel>(form, "panel_forms");
        // Scrolls the panel area to its lowest position; the 100 ms pump lets the layout settle
        // before rectangles are taken.
        area.AutoScrollPosition = new System.Drawing.Point(0, area.VerticalScroll.Maximum);
        Ui.Pump(100);
        // Both rectangles are converted to the form's client coordinates so they can be compared;
        // the whole status label must lie inside the window and inside the visible panel area.
        System.Drawing.Rectangle shown = form.RectangleToClient(status.RectangleToScreen(status.ClientRectangle));
        System.Drawing.Rectangle view = form.RectangleToClient(area.RectangleToScreen(area.ClientRectangle));
        Assert.True(form.ClientRectangle.Contains(shown) && view.Contains(shown), "status at " + shown + ", panel area " + view + ", window " + form.ClientRectangle);

        // the log box's bottom, where its last line is, likewise
        Ui.Get<TabControl>(form, "tabControl_main").SelectedIndex = 1;
        Panel logArea = Ui.Get<Panel>(form, "panel_log");
        RichTextBox logBox = Ui.Get<RichTextBox>(DemoForm.log, "richTextBox_log");
        Ui.Pump(100);
        logArea.AutoScrollPosition = new System.Drawing.Point(0, logArea.VerticalScroll.Maximum);
        shown = form.RectangleToClient(logBox.RectangleToScreen(logBox.ClientRectangle));
        view = form.RectangleToClient(logArea.RectangleToScreen(logArea.ClientRectangle));
        // Rectangle.Bottom is exclusive, so Bottom - 1 is the box's last visible pixel row.
        System.Drawing.Point bottom = new System.Drawing.Point(shown.Left, shown.Bottom - 1);
        Assert.True(form.ClientRectangle.Contains(bottom) && view.Contains(bottom), "log box at " + shown + ", log area " + view);
    }

    [Fact]
    public void StepperCharacteristicsSetSaveLoadErase()
    {
        Form stepper = Select<Form>("USB-RO-DEMO (1)", "formStepper");
        // The second motor entry is chosen before the characteristics dialog opens.
        Ui.Get<ComboBox>(stepper, "comboBox_motor").SelectedIndex = 1;
        Click(stepper, "button_characteristics_Click", "button_characteristics");
        FormStepperCharacteristics chr = null;
        // The dialog is not kept in a field, so it is searched for among the open forms, and the
        // last match wins.
        foreach (Form f in Application.OpenForms) if (f is FormStepperCharacteristics) chr = (FormStepperCharacteristics)f;
        Assert.NotNull(chr);
        TextBox freq = Ui.Get<TextBox>(chr, "tb_sel_sp_freq");

        // a comma typed into a number field is refused
        KeyPressEventArgs comma = new KeyPressEventArgs(',');
        Ui.Call(chr, "KeyPressEvent", freq, comma);
        // Handled set to true means the comma key is dropped before it reaches the text box.
        Assert.True(comma.Handled);

        // 321 is applied and saved, the defaults reset the field to 100, and loading brings 321
        // back, which proves the save kept the value across the reset.
        freq.Text = "321";
        Click(chr, "button_sel_sp_freq_Click", "button_sel_sp_freq");
        Click(chr, "button_save_eeprom_Click", "button_save_eeprom");
        Click(chr, "button_set_def_motor_char_Click", "button_set_def_motor_char");
        Assert.Equal("100", freq.Text);
        Click(chr, "button_load_eeprom_Click", "button_load_eeprom");
        Assert.Equal("321", freq.Text);
        Ui.Get<TextBox>(chr, "tb_phase_cur").Text = "750";
        Click(chr, "button_set_motor_char_Click", "button_set_motor_char");
        // The field is cleared first, so the 321 that reappears can only come from reading the
        // characteristics back, together with the 750 set just before.
        freq.Text = "";
        Click(chr, "button_get_motor_char_Click", "button_get_motor_char");
        Assert.Equal("321", freq.Text);
        Assert.Equal("750", Ui.Get<TextBox>(chr, "tb_phase_cur").Text);
        // Erasing puts the default 100 back into the field.
        Click(chr, "button_erase_eeprom_Click", "button_erase_eeprom");
        Assert.Equal("100", freq.Text);
        // The dialog is closed here because Dispose only hides the main form.
        chr.Close();
    }

    [Fact]
    public void WatchdogEnableRetriggerTimeoutDisable()
    {
        Form wd = Select<Form>("USB-WATCHDOG (0)", "formWatchdog");
        // the stick's EEPROM configuration: global timeout 2000 ms
        byte[] cfg = new byte[1024];
        // The timeout is stored little-endian in bytes 12 and 13: 2000 is 0x07D0, so 0xD0 (208)
        // goes to byte 12 and 0x07 to byte 13.
        cfg[0] = 0x11; cfg[1] = 0x47; cfg[2] = 0x45; cfg[3] = 0x03; cfg[12] = 2000 & 0xFF; cfg[13] = 2000 >> 8;
        uint d = 0;
        // Writes the 1024-byte image through the module handle; d serves as the dummy for every
        // ref argument.
        DeLib.DeLibNET.DapiSpecialCommandExt(DemoForm.module.MS_handle, 0xF0000017, 2, 0, 0, ref d, ref d, ref d, cfg, 0, new byte[1], 0, new byte[1], 0, ref d);

        Label status = Ui.Get<Label>(wd, "label_status");
        Assert.True(Ui.Pump(() => status.Text == "Disabled"), "watchdog status: " + status.Text);
        Click(wd, "button_enable_Click", "button_enable");
        Assert.True(Ui.Pump(() => status.Text == "Enabled"), "watchdog status: " + status.Text);
        // Five retriggers 500 ms apart span about 2500 ms, longer than the 2000 ms timeout, yet
        // the status must stay Enabled, because each retrigger restarts the countdown.
        for (int i = 0; i < 5; i++)
        {
            Ui.Pump(500);
            Click(wd, "button_retrigger_Click", "button_retrigger");
        }
        Assert.Equal("Enabled", status.Text);
        // Once retriggering stops, the timeout must follow.
        Assert.True(Ui.Pump(() => status.Text == "Timeout occurred"), "watchdog status: " + status.Text);
        Click(wd, "button_disable_Click", "button_disable");
        Assert.True(Ui.Pump(() => status.Text == "Disabled"), "watchdog status: " + status.Text);
    }

    [Fact]
    public void EEPROMConfigurationWritesReadsAndDoesNotStack()
    {
        Select<Form>("USB-RO-DEMO (1)", "formAnalogOut");
        // Mode 1 is what builds the EEPROM panel waited for next.
        SelectOperatingMode(1);
        Form ee = WaitPanel<Form>("moduleEEPROMConfiguration");
        TextBox data = Ui.Get<TextBox>(ee, "textBox_data");
        // The wait lasts until the hex view is filled, at least 64 lines, and the log is added to
        // the failure message.
        Assert.True(Ui.Pump(() => data.Lines.Length >= 64), "EEPROM view: " + data.Text + LogText);
        // "000: " plus five two-digit bytes separated by spaces is 19 characters, so this swaps
        // the first five bytes of the first line and keeps the rest of the view unchanged.
        data.Text = "000: 11 47 45 03 AA" + data.Text.Substring(19);
        Click(ee, "button_write_Click", "button_write");
        Assert.True(Ui.Pump(() => LogText.Contains("EEPROM configuration written")), LogText);
        data.Text = "";
        Click(ee, "button_read_Click", "button_read");
        // The trailing space in the expected text shows that AA is a whole byte followed by more
        // data.
        Assert.True(Ui.Pump(() => data.Text.StartsWith("000: 11 47 45 03 AA ")), data.Text);

        // A view holding a single malformed byte is refused with the size error.
        data.Text = "000: 1G";
        Click(ee, "button_write_Click", "button_write");
        Assert.True(Ui.Pump(() => LogText.Contains("Error: the hex view must hold 1024 bytes")));

        // another operating mode closes the panel
        SelectOperatingMode(0);
        // The panel must be disposed, not merely hidden.
        Assert.True(Ui.Pump(() => ee.IsDisposed));
    }

    [Fact]
    public void CalibrationDAAndPT100Steps()
    {
        Select<Form>("USB-RO-DEMO (1)", "formAnalogOut");
        // Mode 2 is what builds the calibration control.
        SelectOperatingMode(2);
        Form control = WaitPanel<Form>("calibrationControl");
        ComboBox measure = Ui.Get<ComboBox>(control, "comboBox_MeasureMode");
        Label state = Ui.Get<Label>(control, "label_state");

        measure.SelectedIndex = 1;  // DA
        Click(control, "button_start_Click", "button_start");
        // This wait allows 20000 ms, more than the default, for the DA run.
        Assert.True(Ui.Pump(() => state.Text == "DA measurement done", 20000), state.Text);
        // The first DA channel must read back exactly what was set, with no deviation.
        Assert.Contains("DA CH 01: 5.000 V set, 5.000 V measured, deviation 0.000 V", LogText);

        measure.SelectedIndex = 2;  // PT100
        Click(control, "button_start_Click", "button_start");
        // The PT100 run needs two operator steps, each answered by Next, before it reports done.
        Assert.True(Ui.Pump(() => state.Text.StartsWith("Connect 100 Ohm")), state.Text);
        Click(control, "button_next_Click", "button_next");
        Assert.True(Ui.Pump(() => state.Text.StartsWith("Connect 300 Ohm")), state.Text);
        Click(control, "button_next_Click", "button_next");
        Assert.True(Ui.Pump(() => state.Text == "PT100 adjustment done"), state.Text);
        // the stand-in's PT100 inputs keep 109.73 ohm: both references read the same
        Assert.Contains("Error: PT100 CH 01: 109.730 / 109.730 Ohm, the references were not connected", LogText);

        // the log's bottom, in the Calibration page, scrolls into the window
        Panel area = Ui.Get<Panel>(form, "panel_calibration");
        RichTextBox logBox = Ui.Get<RichTextBox>(DemoForm.log, "richTextBox_log");
        Ui.Pump(100);
        // The calibration page is scrolled to the bottom before the log's last pixel row is
        // checked against the window.
        area.AutoScrollPosition = new System.Drawing.Point(0, area.VerticalScroll.Maximum);
        System.Drawing.Rectangle shown = form.RectangleToClient(logBox.RectangleToScreen(logBox.ClientRectangle));
        Assert.True(form.ClientRectangle.Contains(new System.Drawing.Point(shown.Left, shown.Bottom - 1)), "log box at " + shown + ", window " + form.ClientRectangle);

        // a mode's panel built while the page is scrolled keeps its place above the log
        SelectOperatingMode(1);
        Form ee = WaitPanel<Form>("moduleEEPROMConfiguration");
        // Its bottom edge is compared with the log's top edge.
        Assert.True(ee.Bottom <= DemoForm.log.Top, "EEPROM panel ends at " + ee.Bottom + ", log starts at " + DemoForm.log.Top);
    }

    [Fact]
    public void ChannelNamesAreStoredOnTheModuleAndShownInThePanels()
    {
        Select<Form>("USB-RO-DEMO (1)", "formAnalogOut");
        Button names = Ui.Get<Button>(form, "button_ConfigIONames");
        // The names button only becomes visible once a module with panels is selected.
        Assert.True(Ui.Pump(() => names.Visible));
        Ui.Call(form, "button_ConfigIONames_Click", names, EventArgs.Empty);
        // The dialog is kept in a FormMain field, unlike the stepper characteristics dialog.
        FormConfigIONames dialog = Ui.Get<FormConfigIONames>(form, "formConfigIONames");
        ComboBox type = Ui.Get<ComboBox>(dialog, "comboBox_io_type");
        type.SelectedIndex = type.Items.IndexOf("Analog Output");
        Ui.Get<TextBox>(dialog, "tb_ch_name_1").Text = "Pump";
        Ui.Call(dialog, "button_save_changed_Click", dialog, EventArgs.Empty);
        // WaitMessage returns the message box with that text; null means it never appeared.
        Assert.NotNull(Ui.WaitMessage("Save changes succeeded!"));
        // The dialog's own label keeps its default text after the save; the new name is only in
        // the text box.
        Assert.Equal("Analog Output 1", Ui.Get<Label>(dialog, "label_Name1").Text);
        dialog.Close();

        // the panels are built again with the stored name
        Form da = Ui.Get<Form>(form, "formAnalogOut");
        // The name typed into tb_ch_name_1 appears on the label at index 1 of the new panel.
        Assert.True(Ui.Pump(() => { Form f = Ui.Get<Form>(form, "formAnalogOut"); return f != da && f.Visible && Ui.Get<Label[]>(f, "arrayLabelNames")[1].Text == "Pump"; }));
        // The label at index 0 keeps its default "CH 01".
        Assert.Equal("CH 01", Ui.Get<Label[]>(Ui.Get<Form>(form, "formAnalogOut"), "arrayLabelNames")[0].Text);
    }
}
