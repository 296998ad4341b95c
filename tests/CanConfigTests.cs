// CAN-Configuration-Utility (001): its jobs from the program's start on the DELIB stand-in.
extern alias canconfig;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using CanForm = canconfig::FormMain;
using FormCanStatistic = canconfig::FormCanStatistic;
using FormHelpAbout = canconfig::FormHelpAbout;

/// <summary>
/// Each test builds its own FormMain in the constructor and only hides it in Dispose. The module
/// selector is read from the form type's static module field, so every test shares it, along with
/// whatever module the previous test selected.
/// </summary>
public class CanConfigTests : IDisposable
{
    readonly CanForm form;

    public CanConfigTests()
    {
        Ui.Init();
        form = new CanForm();
        form.Show();
        // The constructor waits until the selector exists and lists at least one module. Select
        // and the module tests depend on that list being filled.
        Assert.True(Ui.Pump(() => Selector != null && Selector.listBox_modules.Items.Count > 0), "no module listed");
    }

    public void Dispose()
    {
        form.Hide();
    }

    /// <summary>
    /// This stays null until the form has made its selector, which is why the constructor's pump
    /// checks for null before it reads the list box.
    /// </summary>
    DT_ModuleSelector Selector { get { return CanForm.module; } }

    /// <summary>
    /// Selects a module by id. The id's position in the selector's module_id_list is used as the
    /// list box index. The method then waits until the selector reports that id with a nonzero
    /// handle, which is the sign that the module is open.
    /// </summary>
    void Select(uint id)
    {
        // The pump below reads this same list object again on each pass while the selector fills
        // it.
        List<uint> ids = Ui.Get<List<uint>>(Selector, "module_id_list");
        // Both conditions must hold: the id must be present, and the list box must have exactly as
        // many items as the id list. Only then is the id's index also the right list box index.
        Assert.True(Ui.Pump(() => ids.Contains(id) && Selector.listBox_modules.Items.Count == ids.Count), "module " + id + " not listed");
        int index = ids.IndexOf(id);
        Selector.listBox_modules.SelectedIndex = index;
        Assert.True(Ui.Pump(() => Selector.MS_moduleID == id && Selector.MS_handle != 0), "module " + id + " not opened");
        // A further 300 ms of message pumping lets the form's own handlers for the new selection
        // run before the caller continues.
        Ui.Pump(300);
    }

    // opens an editor by its "Edit" button, sets its controls (int = combo index, bool = check box,
    // string = text box) and applies them
    Form Edit(string button, string editor, params object[] controls)
    {
        // Clicks the editor's Edit handler, then fetches the editor form from the main form's
        // field named by editor.
        Ui.Call(form, button, form, EventArgs.Empty);
        Form f = Ui.Get<Form>(form, editor);
        // The controls are given as name/value pairs. Example: "cob_std_baudrate", 6 sets that
        // combo box to index 6.
        for (int i = 0; i < controls.Length; i += 2)
        {
            object c = Ui.Get<object>(f, (string)controls[i]);
            // A combo box takes an int index and a check box takes a bool. Anything else is cast
            // to TextBox and takes a string, so any other control type throws.
            if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)controls[i + 1];
            else if (c is CheckBox) ((CheckBox)c).Checked = (bool)controls[i + 1];
            else ((TextBox)c).Text = (string)controls[i + 1];
        }
        // Every non-public instance method whose name ends in _apply_Click is invoked, inherited
        // ones included. Edit("btn_rx0_edit_Click", "formConfigRx") with no pairs therefore only
        // opens the editor and applies it unchanged.
        foreach (MethodInfo m in f.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance))
            if (m.Name.EndsWith("_apply_Click")) m.Invoke(f, new object[] { f, EventArgs.Empty });
        return f;
    }

    string Overview(string label)
    {
        // Finds the main form's label by name and returns its current text.
        return DT_FormUtils.GetElementByName(form, label).Text;
    }

    /// <summary>
    /// Starts a new configuration, then fills the general and I/O editors and all four TX and four
    /// RX slots. The tests that follow compare against exactly these values.
    /// </summary>
    void EditAll()
    {
        Ui.Call(form, "btn_new_config_Click", form, EventArgs.Empty);
        Edit("btn_general_edit_Click", "formConfigStd", "cob_std_baudrate", 6, "cob_std_extid", 1, "tb_std_can_id", "1ABCDEF", "tb_std_response_id", "1ABCDF0");
        Edit("btn_io_edit_Click", "formConfigIO", "cob_io_ad_range", 1, "cob_io_ad_filter", 2, "cob_io_da_range", 7, "cob_io_output_timeout", 3,
             "cob_io_counter_mode", 2, "cob_io_cnt8_mode", 3, "cob_io_cnt8_submode", 4, "cob_io_cnt8_filter", 5);
        for (int i = 0; i < 4; i++)
        {
            // The trigger mode index cycles with i % 3. For i = 1 that gives index 1, extended id
            // index 1, CAN id "121", interval count index 6 and data index 2. The first test
            // checks the overviews that result: "RX-Event" for slot 1 and "FAP" for slot 2.
            Edit("btn_tx" + i + "_edit_Click", "formConfigTx", "chk_tx_active", true, "cob_tx_triggermode", i % 3, "cob_tx_extid", i % 2,
                 "tb_tx_can_id", (0x120 + i).ToString("X"), "cob_tx_interval_count", 5 + i, "cob_tx_interval_unit", 2, "cob_tx_data", i + 1);
            // For i = 3 this gives RX CAN id "223" and data index 5, which the first test expects
            // as "0x000223; PWM 1-4".
            Edit("btn_rx" + i + "_edit_Click", "formConfigRx", "chk_rx_active", true, "cob_rx_extid", 0, "tb_rx_can_id", (0x220 + i).ToString("X"), "cob_rx_data", i + 2);
        }
    }

    // answers the next file dialog with the path (Mono's dialog: its form knows the FileDialog)
    static void AnswerFileDialog(string path)
    {
        // The thread polls 200 times at 100 ms, about 20 seconds in all. It is started before the
        // call that opens the dialog, so it is already polling when the dialog appears. As a
        // background thread it cannot keep the test host alive.
        new Thread(() =>
        {
            for (int n = 0; n < 200; n++)
            {
                Thread.Sleep(100);
                Form[] forms;
                // Application.OpenForms is copied into an array because the UI thread can open or
                // close forms during the copy. Any exception just waits for the next round.
                try { forms = new Form[Application.OpenForms.Count]; ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0); }
                catch (Exception) { continue; }
                foreach (Form f in forms)
                {
                    if (f == null || f.GetType().Name != "DialogForm" || !f.Visible) continue;
                    // The dialog form's private owner field holds the FileDialog whose file name
                    // box and Open/Save button are used below.
                    object dialog = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    // BeginInvoke runs the answer on the dialog form's own thread. It writes the
                    // path into the file name combo box, then calls the dialog's Open/Save handler
                    // as a click would.
                    f.BeginInvoke((Action)(() =>
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    }));
                    // Only the first matching dialog is answered, and the thread then ends. If
                    // none shows within the 200 rounds, nothing is answered.
                    return;
                }
            }
        }) { IsBackground = true }.Start();
    }

    /// <summary>
    /// Returns the first open form of type T, or null when none is open.
    /// </summary>
    static T FindOpen<T>() where T : Form
    {
        foreach (Form f in Application.OpenForms) if (f is T) return (T)f;
        return null;
    }

    [Fact]
    public void EditorsChangeTheConfigurationAndTheOverview()
    {
        EditAll();
        Assert.Equal("0x1ABCDEF; 500 kBit/s", Overview("lbl_general_overview"));
        Assert.Equal("A/D: -5V .. +5V; FL: 10; D/A: 4mA .. 20mA", Overview("lbl_io_overview0"));
        Assert.Equal("DO-Timeout: 3 s", Overview("lbl_io_overview1"));
        Assert.Equal("DI-Counter: Falling edge", Overview("lbl_io_overview2"));
        Assert.Equal("CNT48: Mode 0xD; Submode 0x70; Filter 5", Overview("lbl_io_overview3"));
        Assert.Equal("0x000120; 500ms; A/D 1-4", Overview("lbl_tx0_overview"));
        Assert.Equal("0x000121; RX-Event; A/D 5-8", Overview("lbl_tx1_overview"));
        Assert.Equal("0x000122; FAP; A/D 9-12", Overview("lbl_tx2_overview"));
        Assert.Equal("0x000223; PWM 1-4", Overview("lbl_rx3_overview"));

        // a new configuration starts over
        Ui.Call(form, "btn_new_config_Click", form, EventArgs.Empty);
        // After a new configuration, a slot overview shows "-" again.
        Assert.Equal("-", Overview("lbl_tx0_overview"));
    }

    [Fact]
    public void FileSavesAndLoadsBack()
    {
        string path = Path.Combine(Ui.StateDir, "can-" + Guid.NewGuid().ToString("N") + ".ccf");
        EditAll();
        AnswerFileDialog(path);
        Ui.Call(form, "saveAsToolStripMenuItem_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Configuration has been saved"));
        // A deep copy is taken here because the configuration object itself is changed by the new
        // configuration and the load that follow.
        object saved = DT_ClassUtils.CopyObject(form.canConfiguration_Form);

        Ui.Call(form, "btn_new_config_Click", form, EventArgs.Empty);
        AnswerFileDialog(path);
        Ui.Call(form, "btn_load_config_file_Click", form, EventArgs.Empty);
        // The loaded configuration must match the copy taken before saving, field by field.
        Assert.True(DT_ClassUtils.CompareObject(saved, form.canConfiguration_Form));
        Assert.Equal("0x000120; 500ms; A/D 1-4", Overview("lbl_tx0_overview"));

        // a file of another data type is refused
        form.canConfiguration_Form.data_type = "other";
        // The file is rewritten directly with the changed data_type, so the next load reads a file
        // that is otherwise valid.
        DT_FileUtils.WriteObjectToXml(path, form.canConfiguration_Form);
        AnswerFileDialog(path);
        Ui.Call(form, "loadToolStripMenuItem_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Wrong XML-Format"));
    }

    [Theory]
    [InlineData(11u)] // plain CAN module: one EEPROM image
    [InlineData(26u)] // STM2 type: three 64-byte slices
    public void ModuleSavesAndLoadsBack(uint id)
    {
        Select(id);
        EditAll();
        // The copy taken before writing to the module is compared after reading back.
        object saved = DT_ClassUtils.CopyObject(form.canConfiguration_Form);
        Ui.Call(form, "saveToModuleToolStripMenuItem_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Module restarts now"));

        // A new configuration first, so the comparison can only pass if the values really come
        // back from the module.
        Ui.Call(form, "btn_new_config_Click", form, EventArgs.Empty);
        Ui.Call(form, "btn_load_config_module_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Configuration read from Module"));
        Assert.True(DT_ClassUtils.CompareObject(saved, form.canConfiguration_Form));
        Assert.Equal("0x1ABCDEF; 500 kBit/s", Overview("lbl_general_overview"));
        Assert.Equal("Software Mode", Overview("lbl_general_can_mode"));
    }

    [Fact]
    public void CanStatisticNeedsFirmware155()
    {
        Select(11); // firmware 1.12
        Ui.Call(form, "cANStatisitcToolStripMenuItem_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("is out of date"));
        // An outdated firmware only produces the message. No statistic form is opened.
        Assert.Null(FindOpen<FormCanStatistic>());

        Select(26); // firmware 1.60, counters 298, 23, 2
        Ui.Call(form, "cANStatisitcToolStripMenuItem_Click", form, EventArgs.Empty);
        FormCanStatistic statistic = FindOpen<FormCanStatistic>();
        // Six counter labels: the first three show the module's counters and the rest read 0.
        Assert.Equal(new[] { "298", "23", "2", "0", "0", "0" }, Array.ConvertAll(statistic.lbl_values, l => l.Text));
        Ui.Call(statistic, "btn_statistic_reset_Click", statistic, EventArgs.Empty);
        Assert.Equal("0", statistic.lbl_values[0].Text);
        statistic.Close();
    }

    [Fact]
    public void AboutShowsTheVersions()
    {
        Ui.Call(form, "aboutToolStripMenuItem_Click", form, EventArgs.Empty);
        FormHelpAbout about = FindOpen<FormHelpAbout>();
        Assert.Equal("Version 2.18", about.lbl_about_version.Text);
        Assert.Equal("Configuration file version 1.01", about.lbl_about_file_version.Text);
        about.Close();
    }

    [Fact]
    public void ExitAsksForUnsavedChanges()
    {
        Select(11);
        Ui.Call(form, "btn_new_config_Click", form, EventArgs.Empty);
        Ui.Call(form, "saveToModuleToolStripMenuItem_Click", form, EventArgs.Empty);
        Ui.Call(form, "btn_load_config_module_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Configuration read from Module"));
        Edit("btn_general_edit_Click", "formConfigStd", "cob_std_baudrate", 2);
        form.CompareConfig(); // the exit path runs it before the process ends
        Assert.NotNull(Ui.WaitMessage("hasn't been saved to module"));

        // Runs the program in a separate process through its close handler and expects 0 as the
        // result.
        Assert.Equal(0, Ui.RunProbe("can-configuration-utility.exe", "closeToolStripMenuItem_Click"));
    }

    [Fact]
    public void LoadFromModuleClearsTxSlotsTheModuleHasInactive()
    {
        Select(11);
        Ui.Call(form, "btn_new_config_Click", form, EventArgs.Empty);
        Ui.Call(form, "saveToModuleToolStripMenuItem_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Module restarts now"));

        // Only the local configuration activates TX slot 0. The module still holds the new
        // configuration saved above, in which it is inactive.
        Edit("btn_tx0_edit_Click", "formConfigTx", "chk_tx_active", true, "cob_tx_data", 0);
        Ui.Call(form, "loadFromModuleToolStripMenuItem_Click", form, EventArgs.Empty);
        Assert.False(form.canConfiguration_Form.TX[0].active);
        Assert.Equal("-", Overview("lbl_tx0_overview"));
    }

    [Fact]
    public void LoadFromFileClosesTheOpenEditor()
    {
        string path = Path.Combine(Ui.StateDir, "can-" + Guid.NewGuid().ToString("N") + ".ccf");
        Ui.Call(form, "btn_new_config_Click", form, EventArgs.Empty);
        AnswerFileDialog(path);
        Ui.Call(form, "saveAsToolStripMenuItem_Click", form, EventArgs.Empty);

        // Edit with no pairs leaves the RX editor open after applying it, so the file load that
        // follows has an open editor to close.
        Form editor = Edit("btn_rx0_edit_Click", "formConfigRx");
        AnswerFileDialog(path);
        Ui.Call(form, "loadToolStripMenuItem_Click", form, EventArgs.Empty);
        Assert.False(editor.Visible);
    }

    [Fact]
    public void StatusIconAfterSaveToModuleGivesNoOpenError()
    {
        Select(11);
        Ui.Call(form, "btn_new_config_Click", form, EventArgs.Empty);
        Ui.Call(form, "saveToModuleToolStripMenuItem_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Module restarts now"));

        // Reflection names the (object, EventArgs) parameter list so that this exact handler
        // overload is found.
        typeof(DT_ModuleSelector).GetMethod("pictureBox_status_ok_Click", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null)
            .Invoke(Selector, new object[] { Selector, EventArgs.Empty });
        Assert.True(Ui.Pump(() => Selector.label_moduleVersion.Text == "1.12"));
        // A null result within 2000 ms means no "could not be opened" message appeared.
        Assert.Null(Ui.WaitMessage("could not be opened", 2000));
    }

    [Fact]
    public void EditorRefusesAnIdTooLongFor11Bit()
    {
        Ui.Call(form, "btn_new_config_Click", form, EventArgs.Empty);
        // Extended id index 0 with the hex id "800", i.e. 0x800. That is one above 0x7FF, the
        // largest 11-bit identifier.
        Edit("btn_general_edit_Click", "formConfigStd", "cob_std_extid", 0, "tb_std_can_id", "800");
        Assert.NotNull(Ui.WaitMessage("Invalid CAN-ID"));
        // The refused id leaves canID at the 0 of the new configuration.
        Assert.Equal(0u, form.canConfiguration_Form.canID);
    }

    [Fact]
    public void ErasedModuleHasNoConfigurationHeader()
    {
        Select(21);
        // After this special command on the open handle, loading from the module must report that
        // no configuration header is found.
        DeLib.DeLibNET.DapiSpecialCommand(Selector.MS_handle, 0x10, 0x02, 0, 0);
        Ui.Call(form, "btn_load_config_module_Click", form, EventArgs.Empty);
        Assert.NotNull(Ui.WaitMessage("Configuration Header not ok"));
    }
}
