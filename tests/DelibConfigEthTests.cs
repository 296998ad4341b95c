// DELIB Configuration Utility (002): the Ethernet module configuration (states 7000-7999) from the
// wizard's start, on the DELIB stand-in's simulated Ethernet modules (broadcast to 127.0.0.1).
extern alias dcu;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using DcuForm = dcu::FormMain;

/// <summary>
/// Drives the same FormMain as DelibConfigTests through that class's private static field. Each
/// constructor either creates the wizard or sends it back to state 2100, then waits for the start
/// state 2101.
/// </summary>
public class DelibConfigEthTests
{
    /// <summary>
    /// ScanRowIndex and DeviceMenu match this value against column 3 of the scan grid.
    /// </summary>
    const string MAC = "00C0D5000294";      // ETH-O4-R4 (29 16), board name = DHCP host name

    static DcuForm form;

    public DelibConfigEthTests()
    {
        Ui.Init();
        // the wizard's state is static: one FormMain for this class and DelibConfigTests
        FieldInfo shared = typeof(DelibConfigTests).GetField("form", BindingFlags.NonPublic | BindingFlags.Static);
        form = (DcuForm)shared.GetValue(null);
        if (form == null)
        {
            // The wizard is created with Ui.Dir as working directory, exactly as DelibConfigTests
            // does. Whichever class runs first makes it.
            Environment.CurrentDirectory = Ui.Dir;
            form = new DcuForm();
            form.Show();
            Ui.Get<System.Threading.Thread>(form, "mainThread").IsBackground = true;
            // Storing the form in the other class's field means a later DelibConfigTests
            // constructor takes the reset branch instead of building a second wizard.
            shared.SetValue(null, form);
        }
        else
        {
            DcuForm.EventGUISetSMState(2100);
        }
        WaitState(2101);
    }

    /// <summary>
    /// Read by reflection on every call, so each pump pass sees the worker's current state.
    /// </summary>
    static uint State { get { return Ui.Get<uint>(form, "mainThreadState"); } }
    static dcu::BASIQ1.FormConfigETH0 Eth { get { return DcuForm.formConfigETH0; } }
    static string Text(string label) { return Ui.Get<Label>(form, label).Text; }

    static void WaitState(uint state, int ms = 20000)
    {
        // Fails with the state actually reached if the wizard is not in the expected state within
        // ms milliseconds. The default wait is 20 seconds.
        Assert.True(Ui.Pump(() => State == state, ms), "state " + State + ", expected " + state);
    }

    /// <summary>
    /// The worker takes a key by clearing the static field to 0. After that come a 50 ms pump and
    /// the wait for nextState. Example: ScanRow's Press(3, 7021).
    /// </summary>
    static void Press(uint key, uint nextState)
    {
        DcuForm.key = key;
        Assert.True(Ui.Pump(() => DcuForm.key == 0), "key " + key + " not taken in state " + State);
        Ui.Pump(50);
        WaitState(nextState);
    }

    /// <summary>
    /// Invoke runs the change synchronously on the Ethernet page's thread. The pump then waits
    /// until the wizard's event action list is empty, plus 100 ms, so the worker has taken the
    /// change before the next step.
    /// </summary>
    static void OnForm(Action a) { Eth.Invoke(a); Assert.True(Ui.Pump(() => DcuForm.eventActionList.Count == 0)); Ui.Pump(100); }

    // start page -> new Ethernet module -> scan (7020) -> the row of mac
    static int ScanRow(string mac = MAC)
    {
        // Checking the Ethernet radio button leads to state 2106. Continue then scans and ends in
        // 7021. The result is -1 when the MAC is not in the grid.
        Ui.Get<RadioButton>(DcuForm.formConfig0, "radioButton_ETH").Checked = true;
        WaitState(2106);
        Press(3, 7021);
        return ScanRowIndex(mac);
    }

    // right-click on the row: the device is selected and its menu opens at the pointer
    static ContextMenuStrip DeviceMenu(int row)
    {
        DataGridView grid = Eth.dataGridView_eth_devs;
        // The cursor is placed 5 pixels inside column 0 of the row. The handler then gets a
        // right-button mouse-up at the same offset.
        Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
        Cursor.Position = grid.PointToScreen(new Point(cell.X + 5, cell.Y + 5));
        Ui.Call(Eth, "dataGridView_eth_devs_CellMouseUp", grid, new DataGridViewCellMouseEventArgs(0, row, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + 5, 0)));
        ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(Eth, "contextMenuStrip_eth_devs");
        Assert.True(Ui.Pump(() => menu.Visible));
        // The menu must have been made on the UI thread; otherwise InvokeRequired would be true.
        Assert.False(menu.InvokeRequired, "menu window made on the worker thread");
        // The menu opens at the pointer, so its location must equal the cursor position set above.
        Assert.Equal(Cursor.Position, menu.Location);
        string mac = (string)grid.Rows[row].Cells[3].Value;
        // Waits until the form's current device holds the row's MAC from column 3 and the wizard
        // is back in 7021.
        Assert.True(Ui.Pump(() => Ui.Get<DT_BCFunctions.ETHDeviceConfig>(form, "current_eth_device").Network.mac == mac && State == 7021));
        return menu;
    }

    static void Choose(ContextMenuStrip menu, int item)
    {
        menu.Items[item].PerformClick();
        // Closing the menu makes sure the next DeviceMenu call really waits for it to become
        // visible again.
        menu.Close();
    }

    // what the module wrote on its debug channel since the last call
    static string DebugText(uint handle)
    {
        // Only the n bytes the call reports are decoded. Calling this once before an action
        // discards the earlier output.
        byte[] buf = new byte[1024];
        uint n = DeLib.DeLibNETExtended.DapiReadDebugChannel(handle, buf, (uint)buf.Length);
        return System.Text.Encoding.ASCII.GetString(buf, 0, (int)n);
    }

    static void Select(int row)
    {
        // A left click on column 0 selects the row. The edit button shows once the wizard has
        // taken the device.
        Ui.Call(Eth, "dataGridView_eth_devs_CellClick", Eth.dataGridView_eth_devs, new DataGridViewCellEventArgs(0, row));
        Assert.True(Ui.Pump(() => Eth.button_bc_edit.Visible));
        WaitState(7021);
    }

    [Fact]
    public void ScanFindsTheSimulatedModules()
    {
        int row = ScanRow();
        Assert.True(row >= 0, "module not in the grid");
        Assert.Equal("ETH-O4-R4", Eth.dataGridView_eth_devs.Rows[row].Cells[0].Value);
        // Column 4 holds "x" here and becomes "" once the module runs with a static address.
        Assert.Equal("x", Eth.dataGridView_eth_devs.Rows[row].Cells[4].Value);
        Assert.Contains("Ethernet module(s) found", Text("label_sm_text_0"));
    }

    [Fact]
    public void StaticIpIsAppliedByBroadcastAndReadBackByTheNextScan()
    {
        Select(ScanRow());
        Ui.Call(Eth, "button_bc_edit_Click", Eth.button_bc_edit, EventArgs.Empty);
        Assert.True(Ui.Pump(() => Eth.groupBox_bc_config.Visible));
        try
        {
            OnForm(() =>
            {
                Eth.checkBox_dhcp.Checked = false;
                Eth.textBox_bc_ip_addr.Text = "192.0.2.94";
                Eth.textBox_bc_net_mask.Text = "255.255.255.0";
                Eth.textBox_bc_std_gtw.Text = "192.0.2.1";
            });
            // Apply is only checked for being enabled after the values have reached the worker
            // through OnForm.
            Assert.True(Eth.button_bc_apply.Enabled);
            Ui.Call(Eth, "button_bc_apply_Click", Eth.button_bc_apply, EventArgs.Empty);
            WaitState(7010);
            // State 7010 comes first. The longer 30-second wait covers the module's restart and
            // the second scan.
            WaitState(7021, 30000);     // restart wait, second scan
            DataGridViewRow found = Eth.dataGridView_eth_devs.Rows[ScanRowIndex()];
            Assert.Equal("192.0.2.94", found.Cells[2].Value);
            Assert.Equal("", found.Cells[4].Value);
        }
        finally
        {
            // other tests reach the module by its DHCP name
            DT_BCFunctions.evnolio_bc_set_string_parameter(MAC, DT_BCFunctions.BCMParameters.BCM_PARAM_DHCP_MODE, "1");
            DT_BCFunctions.evnolio_bc_eth0_config(MAC);
        }
    }

    static int ScanRowIndex(string mac = MAC)
    {
        // A linear search of the MAC column. It returns -1 when no row holds the MAC.
        foreach (DataGridViewRow row in Eth.dataGridView_eth_devs.Rows)
            if ((string)row.Cells[3].Value == mac) return row.Index;
        return -1;
    }

    [Fact]
    public void DeviceMenuIdentifyLetsTheModuleBlinkUntilStopped()
    {
        ContextMenuStrip menu = DeviceMenu(ScanRow("00C0D5000029"));     // ETH-DEVICE
        DeLib.DeLibNET.DAPI_OPENMODULEEX_STRUCT open = new DeLib.DeLibNET.DAPI_OPENMODULEEX_STRUCT();
        open.address = "192.0.2.29";
        // The module is opened directly by its address, so the test can read its debug channel
        // beside the wizard.
        uint h = DeLib.DeLibNET.DapiOpenModuleEx(29, 0, open, 0);
        try
        {
            // The first read discards whatever the module wrote before the menu was used.
            DebugText(h);
            Choose(menu, 0);
            Assert.True(Ui.Pump(() => Text("label_ok") == "The LED of the module blinks."), Text("label_error"));
            Assert.Contains("LED blinks 10 times, 1000 ms on, 1000 ms off", DebugText(h));
            Assert.True(Eth.button_identify_cancel.Visible);
            Ui.Call(Eth, "button_identify_cancel_Click", Eth.button_identify_cancel, EventArgs.Empty);
            Assert.True(Ui.Pump(() => Eth.button_bc_edit.Visible));
            Assert.Contains("LED stops blinking", DebugText(h));
        }
        finally
        {
            // Closing the handle in finally releases the module even when an assertion fails.
            DeLib.DeLibNET.DapiCloseModule(h);
        }
    }

    [Fact]
    public void DeviceMenuShowsTheDeviceConfigurationTheModuleHolds()
    {
        // Clearing the collected messages under its lock keeps an earlier message from satisfying
        // the WaitMessage below.
        lock (Ui.Messages) Ui.Messages.Clear();
        Choose(DeviceMenu(ScanRow("00C0D5000029")), 1);               // ETH-DEVICE
        // The message must list the module's settings line by line, exactly as the module holds
        // them.
        Assert.Equal("IP: 192.0.2.29\nNetmask: 255.255.255.0\nGateway: 0.0.0.0\nDHCP: False\nTCP-Port: 9912\nDIP 1 (DHCP): False",
                     Ui.WaitMessage("IP: "));
    }

    [Fact]
    public void DeviceMenuSetsTheMacOfAFactoryModuleInInternMode()
    {
        const string FACTORY = "00C0D5FFFFFF", NEW = "00C0D5A1B2C3";  // ETH-S130
        DT.evnolio_intern = true;
        // Ui.Yes keeps this text only for the test and is set back to null in finally.
        Ui.Yes = "wirklich schreiben";
        try
        {
            ContextMenuStrip menu = DeviceMenu(ScanRow(FACTORY));
            // Menu item 2 carries this text while the intern flag is set.
            Assert.Equal("MAC setzen", menu.Items[2].Text);
            Choose(menu, 2);
            Form dialog = null;
            Assert.True(Ui.Pump(() => (dialog = FindForm("DT_SetMAC")) != null && dialog.Visible));
            // BeginInvoke fills the dialog on its own thread without waiting. The three boxes take
            // the last three bytes in mixed case. After the rescan the module must show NEW: the
            // factory value's first three bytes followed by A1B2C3.
            dialog.BeginInvoke((Action)(() =>
            {
                Ui.Get<TextBox>(dialog, "tb_mac0").Text = "a1";
                Ui.Get<TextBox>(dialog, "tb_mac1").Text = "B2";
                Ui.Get<TextBox>(dialog, "tb_mac2").Text = "c3";
                Ui.Call(dialog, "btn_ok_Click", null, EventArgs.Empty);
            }));
            WaitState(7020);
            WaitState(7021);        // the rescan
            Assert.True(ScanRowIndex(NEW) >= 0, "new MAC not in the grid");
            Assert.Equal(-1, ScanRowIndex(FACTORY));

            Choose(DeviceMenu(ScanRowIndex(NEW)), 2);
            // A second attempt on the module is refused, and the parameter read back still holds
            // NEW.
            Assert.NotNull(Ui.WaitMessage("MAC ist schon gesetzt"));
            string mac = "";
            Assert.Equal(0u, DT_BCFunctions.evnolio_bc_get_string_parameter(NEW, 8, ref mac));
            Assert.Equal(NEW, mac);
        }
        finally
        {
            DT.evnolio_intern = false;
            Ui.Yes = null;
            // Writing the factory value back and applying the configuration lets the next run find
            // the factory module again.
            DT_BCFunctions.evnolio_bc_set_string_parameter(NEW, 8, FACTORY);
            DT_BCFunctions.evnolio_bc_eth0_config(NEW);
        }
    }

    static Form FindForm(string type)
    {
        foreach (Form f in Application.OpenForms)
            if (f.GetType().Name == type) return f;
        return null;
    }

    [Fact]
    public void DelibEntryWithPasswordIsTestedSavedAndReachesTheModuleTest()
    {
        Select(ScanRow());
        Press(3, 7001);
        Assert.Equal(29u, DcuForm.module.id);
        // Index 5 is the entry whose registry values end in 5, such as Hostname5, which are read
        // at the end.
        OnForm(() => Eth.comboBox_module.SelectedIndex = 5);
        OnForm(() =>
        {
            Eth.checkBox_enabled.Checked = true;
            Eth.checkBox_hostname.Checked = true;
            Eth.textBox_ipaddr.Text = "ETH-O4-R4";
            Eth.comboBox_enc_mode.SelectedIndex = 1;
            Eth.textBox_enc_pw.Text = "secret";
        });
        // temporary admin gives the module the password of the entry
        Ui.Call(Eth, "button_temp_admin_Click", Eth.button_temp_admin, EventArgs.Empty);
        Assert.True(Ui.Pump(() => Text("label_ok") == "Temporary admin: settings applied."), Text("label_error"));
        WaitState(7001);
        Press(2, 7001);
        Assert.True(Ui.Pump(() => Text("label_ok") == "Communication test OK (firmware 1.16)"), Text("label_error"));

        OnForm(() => Eth.textBox_enc_pw.Text = "wrong");
        Press(2, 7001);
        // With a different password, the same test must fail with the password message.
        Assert.True(Ui.Pump(() => Text("label_error") == "Communication test failed: wrong password"), Text("label_error"));

        OnForm(() => Eth.textBox_enc_pw.Text = "secret");
        // Continue with the correct password saves the entry and moves on to the module test state
        // 9001.
        Press(3, 9001);
        string key = DcuForm.module.regkey, host = "", pw = "";
        uint type = 0;
        Assert.Equal(0u, DT_RegistryFunctions.dt_registry_read_string(key, "Hostname5", ref host));
        Assert.Equal(0u, DT_RegistryFunctions.dt_registry_read_word(key, "EncryptionType5", ref type));
        Assert.Equal(0u, DT_RegistryFunctions.dt_registry_read_string(key, "EncryptionPassword5", ref pw));
        Assert.Equal("ETH-O4-R4", host);
        Assert.Equal(1u, type);
        // The password is stored encrypted under the module's registry key and must decrypt back
        // to the text that was entered.
        Assert.Equal("secret", DT_EncryptionUtils.Decrypt("ENCRYPTION_KEY_PLACEHOLDER", pw));
    }
}
