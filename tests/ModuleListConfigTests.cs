// Module list right-click "Config Module" (FormDelibConfig_SER/CAN/USB/ETH) and "Add Ethernet
// Modules", through a module selector built like the Flasher builds it, on the DELIB stand-in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ModuleListConfigTests : IDisposable
{
    readonly Form host = new Form { ClientSize = new Size(1000, 700) };
    readonly DT_ModuleSelector selector;

    public ModuleListConfigTests()
    {
        Ui.Init();
        DT_ModuleSelector.Constructor c = new DT_ModuleSelector.Constructor();
        c.controlParent = host;
        c.callbackFunction = i => { };
        c.gui_location = new Point(640, 80);
        c.gui_isExpanded = true;
        c.gui_useMouseLeaveEvent = false;
        c.gui_showToggler = false;
        c.gui_mouseEnableRightClick = true;
        c.gui_delib_version_min = 2.33f;
        c.gui_moduleAlwaysOpen = true;
        c.isEVNOLIOProduction = true;
        selector = new DT_ModuleSelector(c);
        host.Show();
        Assert.True(Ui.Pump(() => Ui.Get<List<uint>>(selector, "module_id_list").Count > 5 && selector.listBox_modules.Enabled), "module list not filled");
    }

    public void Dispose()
    {
        foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
            if (f is FormDelibConfig) f.Close();
        host.Close();
        lock (Ui.Messages) Ui.Messages.Clear();
    }

    // hover the module's row, right-click, "Config Module"
    T RightClickConfig<T>(uint id, uint nr) where T : Form
    {
        List<uint> ids = Ui.Get<List<uint>>(selector, "module_id_list"), nrs = Ui.Get<List<uint>>(selector, "module_nr_list");
        int row = 0;
        while (ids[row] != id || nrs[row] != nr) row++;
        selector.listBox_modules.TopIndex = row;
        Rectangle r = selector.listBox_modules.GetItemRectangle(row);
        Ui.Call(selector, "listBox_modules_MouseMove", selector.listBox_modules, new MouseEventArgs(MouseButtons.None, 0, r.X + 2, r.Y + 2, 0));
        Ui.Call(selector, "listBox_modules_MouseUp", selector.listBox_modules, new MouseEventArgs(MouseButtons.Right, 1, r.X + 2, r.Y + 2, 0));
        ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(selector, "contextMenuStrip_moduleList");
        Assert.Equal("Config Module", menu.Items[0].Text);
        menu.Items[0].PerformClick();
        menu.Close();
        T dialog = null;
        Assert.True(Ui.Pump(() => (dialog = Application.OpenForms.Cast<Form>().OfType<T>().LastOrDefault()) != null));
        return dialog;
    }

    static void Click(Form f, string handler) { Ui.Call(f, handler, f, EventArgs.Empty); }

    [Fact]
    public void SerialDialogSavesReadsBackAndTests()
    {
        FormDelibConfig_SER ser = RightClickConfig<FormDelibConfig_SER>(5, 0);
        Assert.Equal("Configuration RO-SER", ser.Text);
        ComboBox port = Ui.Get<ComboBox>(ser, "cob_ser_com_port"), retry = Ui.Get<ComboBox>(ser, "cob_ser_retry");
        int newPort = port.SelectedIndex == 3 ? 4 : 3, newRetry = retry.SelectedIndex == 7 ? 8 : 7;
        port.SelectedIndex = newPort;
        retry.SelectedIndex = newRetry;
        Click(ser, "GUICLICK_btn_save_config_close_Click");
        Assert.NotNull(Ui.WaitMessage(FormDelibConfig.MSG_OK_SAVE_CONFIG));

        ser = RightClickConfig<FormDelibConfig_SER>(5, 0);
        Assert.Equal(newPort, Ui.Get<ComboBox>(ser, "cob_ser_com_port").SelectedIndex);
        Assert.Equal(newRetry, Ui.Get<ComboBox>(ser, "cob_ser_retry").SelectedIndex);
        Click(ser, "GUICLICK_btn_test_communication_Click");
        Assert.NotNull(Ui.WaitMessage("Communication with module is OK.\n\nCurrent Firmware: 1.10"));

        // a module number the stand-in lacks
        Ui.Get<ComboBox>(ser, "cob_ser_module_selector").SelectedIndex = 5;
        Click(ser, "GUICLICK_btn_test_communication_Click");
        Assert.NotNull(Ui.WaitMessage("Module could not be opened"));

        // unsaved change: Close asks once ("No")
        Ui.Get<ComboBox>(ser, "cob_ser_com_port").SelectedIndex = 9;
        Click(ser, "GUICLICK_btn_config_close_Click");
        Ui.Pump(1000);
        lock (Ui.Messages) Assert.Single(Ui.Messages, m => m == FormDelibConfig.MSG_WARNING_VALUE_NOT_SAVED);
    }

    [Fact]
    public void CanDialogSavesAndReadsBack()
    {
        FormDelibConfig_CAN can = RightClickConfig<FormDelibConfig_CAN>(21, 0);
        ComboBox port = Ui.Get<ComboBox>(can, "cob_ser_com_port");
        int newPort = port.SelectedIndex == 2 ? 6 : 2;
        port.SelectedIndex = newPort;
        Click(can, "GUICLICK_btn_save_config_Click");
        Assert.NotNull(Ui.WaitMessage(FormDelibConfig.MSG_OK_SAVE_CONFIG));
        can.Close();

        can = RightClickConfig<FormDelibConfig_CAN>(21, 0);
        Assert.Equal(newPort, Ui.Get<ComboBox>(can, "cob_ser_com_port").SelectedIndex);
        Click(can, "GUICLICK_btn_test_communication_Click");
        Assert.NotNull(Ui.WaitMessage("Current Firmware: 1.08"));
    }

    [Fact]
    public void UsbDialogSavesRetryAndTests()
    {
        FormDelibConfig_USB usb = RightClickConfig<FormDelibConfig_USB>(24, 0);
        ComboBox retry = Ui.Get<ComboBox>(usb, "cob_usb_retry");
        int newRetry = retry.SelectedIndex == 2 ? 9 : 2;
        retry.SelectedIndex = newRetry;
        Click(usb, "GUICLICK_btn_save_config_close_Click");
        Assert.NotNull(Ui.WaitMessage(FormDelibConfig.MSG_OK_SAVE_CONFIG));

        usb = RightClickConfig<FormDelibConfig_USB>(24, 0);
        Assert.Equal(newRetry, Ui.Get<ComboBox>(usb, "cob_usb_retry").SelectedIndex);
        Click(usb, "GUICLICK_btn_test_communication_Click");
        Assert.NotNull(Ui.WaitMessage("Current Firmware: 1.20"));
    }

    [Fact]
    public void EthernetDialogSavesWithoutPasswordAndTests()
    {
        FormDelibConfig_ETH eth = RightClickConfig<FormDelibConfig_ETH>(31, 0);
        Assert.Equal("192.0.2.31", Ui.Get<TextBox>(eth, "tb_eth_hostname").Text);
        TextBox timeout = Ui.Get<TextBox>(eth, "tb_eth_timeout");
        string newTimeout = timeout.Text == "4000" ? "4500" : "4000";
        timeout.Text = newTimeout;
        Click(eth, "GUICLICK_btn_eth_save_config_Click");
        Assert.NotNull(Ui.WaitMessage(FormDelibConfig.MSG_OK_SAVE_CONFIG));
        eth.Close();

        eth = RightClickConfig<FormDelibConfig_ETH>(31, 0);
        Assert.Equal(newTimeout, Ui.Get<TextBox>(eth, "tb_eth_timeout").Text);
        Click(eth, "GUICLICK_btn_eth_test_communication_Click");
        Assert.NotNull(Ui.WaitMessage("Current Firmware: 1.31"));

        // an invalid port: closing asks once and does not throw
        Ui.Get<TextBox>(eth, "tb_eth_port").Text = "";
        Click(eth, "GUICLICK_btn_eth_config_close_Click");
        Ui.Pump(1000);
        Assert.False(eth.Visible);
        lock (Ui.Messages) Assert.Single(Ui.Messages, m => m == FormDelibConfig.MSG_WARNING_VALUE_NOT_SAVED);
    }

    [Fact]
    public void EthernetDialogFindsWritesAndUsesModules()
    {
        FormDelibConfig_ETH eth = RightClickConfig<FormDelibConfig_ETH>(31, 0);
        ListBox list = Ui.Get<ListBox>(eth, "lb_eth_scan");
        Click(eth, "GUICLICK_btn_eth_find_and_configure_Click");
        // the stand-in's four Ethernet modules (modules.txt)
        Assert.True(Ui.Pump(() => list.Items.Count == 4));
        int row = list.FindString("MAC: 00:C0:D5:00:00:31");
        Assert.Contains("IP: 192.0.2.31 (LAN-uRO-SPI)", (string)list.Items[row]);

        // details, then new settings written by broadcast and seen in a new scan
        list.SelectedIndex = row;
        TextBox board = Ui.Get<TextBox>(eth, "tb_eth_scan_board_name"), mask = Ui.Get<TextBox>(eth, "tb_eth_scan_netmask");
        Assert.True(Ui.Pump(() => board.Text == "LAN-uRO-SPI" && mask.Text == "255.255.255.0"));
        board.Text = "LAB-31";
        mask.Text = "255.255.0.0";
        Click(eth, "GUICLICK_btn_eth_scan_write_new_value_Click");
        Assert.NotNull(Ui.WaitMessage("Configuration has been saved successfully!"));
        Assert.True(Ui.Pump(() => list.Items.Count == 4 && list.FindString("MAC: 00:C0:D5:00:00:31") >= 0 &&
                                  ((string)list.Items[list.FindString("MAC: 00:C0:D5:00:00:31")]).EndsWith("Board-Name: LAB-31")));
        Ui.Pump(1500);
        lock (Ui.Messages) Assert.DoesNotContain(FormDelibConfig.MSG_ERROR_NO_MODULE_SELECTED, Ui.Messages);
        list.SelectedIndex = list.FindString("MAC: 00:C0:D5:00:00:31");
        Assert.True(Ui.Pump(() => mask.Text == "255.255.0.0"));

        // "Use" as module nr 3, save, and the driver reaches the module there
        Ui.Get<ComboBox>(eth, "cob_eth_scan_module_selector").SelectedIndex = 3;
        Click(eth, "GUICLICK_btn_eth_scan_use_config_Click");
        Assert.Equal(3, Ui.Get<ComboBox>(eth, "cob_eth_module_selector").SelectedIndex);
        Click(eth, "GUICLICK_btn_eth_save_config_Click");
        Assert.NotNull(Ui.WaitMessage(FormDelibConfig.MSG_OK_SAVE_CONFIG));
        Click(eth, "GUICLICK_btn_eth_test_communication_Click");
        Assert.NotNull(Ui.WaitMessage("Current Firmware: 1.31"));
        DT_RegistryFunctions.dt_registry_write_word("DELIB-CONFIG\\ETH\\LAN-uRO-SPI", "Enabled3", 0);
    }

    [Fact]
    public void AddEthernetModulesAddsTheModuleFoundByName()
    {
        // the host name resolves to this machine
        List<DT_ETH.NetworkAdapterInfo> adapters = new List<DT_ETH.NetworkAdapterInfo>();
        DT_ETH.GetNetworkAdapterInfo(adapters);
        if (!File.ReadAllText("/etc/hosts").Contains(" ETH-O4-R4"))
            File.AppendAllText("/etc/hosts", "\n" + new System.Net.IPAddress(adapters[0].ip) + " ETH-O4-R4\n");
        // not yet in a registry slot of ID 29 (from an earlier run)
        for (uint i = 0; i < 16; i++)
        {
            string name = "";
            if (DT_RegistryFunctions.dt_registry_read_string("DELIB-CONFIG\\ETH\\ETH-DEVICE", "Hostname" + i, ref name) == 0 && name == "ETH-O4-R4")
                DT_RegistryFunctions.dt_registry_write_string("DELIB-CONFIG\\ETH\\ETH-DEVICE", "Hostname" + i, "");
        }

        Assert.True(Ui.Get<Button>(selector, "button_FindAndAddEthernetModules").Visible);
        Ui.Call(selector, "button_addToModuleList_Click", selector, EventArgs.Empty);
        Assert.True(Ui.Pump(() => selector.listBox_modules.FindString("ETH-O4-R4-AD/DA (DHCP:ETH-O4-R4)") >= 0, 30000));
        List<uint> nrs = Ui.Get<List<uint>>(selector, "module_nr_list");
        Assert.NotEqual(0u, DeLib.DeLibNET.DapiOpenModule(29, nrs[nrs.Count - 1]));
    }
}
