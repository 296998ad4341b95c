/*
 * Implements the handlers that the main form's state machine and its configuration sub-forms call:
 * module connection tests, loading and saving interface settings in the registry, Ethernet device
 * actions, language switching, and control of the state-machine buttons and status labels. Several
 * static handlers only update shared static state (module, cfg_registry, current_eth_device) and
 * then set mainThreadState, leaving the work to the state machine that reads that value. The
 * configuration forms fill cfg_registry through the Changed handlers, and SaveConfigToRegistry
 * later writes it under module.regkey. EventGUIETHModuleNrChanged and EventGUISERModuleNrChanged
 * derive module.regkey from module.id. Both connection tests disable the buttons with
 * SetSMButtons(false) and re-enable them with SetSMButtons(true), so those two calls must stay
 * paired.
 */
using static DT_BCFunctions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using static DeLib.DeLibNET;
using static DeLib.DeLibNETExtended;
using static DELIB_UTILITIES;
using static DT_ConvertUtils;
using static DT_FormUtils;
using static DT_RegistryFunctions;
using static DT_StringUtils;
using static DT_TimeUtils;
using BASIQ1;

public partial class FormMain : Form
{
    /* Configurations for ETH interface */
    public uint EventTestCommunicationETH(ModuleConfiguration cfg)
    {
        // Tests an Ethernet connection with the settings in cfg and returns 0 on success and 1
        // otherwise. With encryption type 0 the test is delegated to EventTestCommunication, which
        // opens the module by module.id and module.nr rather than by the fields of cfg.
        progressBarTopNavi.SetActive(2);
        Stopwatch stopWatch_tmp = new Stopwatch();
        uint encryption_type_returned = 0;
        float fw_version = 0.0f;
        uint ret = 1;
        bool success = false;
        bool fail_pw = false;

        if(cfg.encryption_type == 0)
        {
            // found it - no need to seach for encryption type
            ret = EventTestCommunication(module.id, module.nr);
        }
        else
        {
            // Only types 1 and 2 are passed on. Any other non-zero value leaves
            // encryption_type_returned at 0, so the first attempt then opens without encryption.
            switch(cfg.encryption_type)
            {
                case 1:
                    encryption_type_returned = 1;
                    break;
                case 2:
                    encryption_type_returned = 2;
                    break;
            }

            // Timing starts here so that the busy picture stays visible for at least 1500 ms
            // further down, even when the module answers at once.
            stopWatch_tmp.Start();
            SetSMButtons(false);
            ThreadInvoke(this, () => pictureBox_test_com.Visible = true);
            DAPI_OPENMODULEEX_STRUCT od_tmp = new DAPI_OPENMODULEEX_STRUCT();
            od_tmp.address = cfg.hostname;
            od_tmp.portno = cfg.port;
            od_tmp.timeout = cfg.timeout;
            od_tmp.encryption_type = encryption_type_returned;
            od_tmp.encryption_password = cfg.encryption_password;

            // The first attempt uses the configured encryption and password. A non-zero main
            // firmware version read through the handle counts as a working connection, and an
            // exception from the read counts as version 0.
            uint module_handle_tmp = DapiOpenModuleEx(29, 0, od_tmp, 0);
            DapiClearLastError();
            if (module_handle_tmp != 0)
            {
                try
                {
                    fw_version = FirmwareVersionMainModuleGet(module_handle_tmp);
                }
                catch (Exception)
                {
                    fw_version = 0;
                }
                success = fw_version != 0;
                DapiCloseModule(module_handle_tmp);
            }
            // If the encrypted attempt failed, the same address is tried again without encryption.
            // A module that answers then is reachable but did not accept the encryption settings,
            // which is reported as an invalid password; ret stays 1 in that case too.
            if (!success) // it should be the default case
            {
                od_tmp.encryption_type = 0;
                module_handle_tmp = DapiOpenModuleEx(29, 0, od_tmp, 0);
                DapiClearLastError();
                if (module_handle_tmp != 0)
                {
                    try
                    {
                        fw_version = FirmwareVersionMainModuleGet(module_handle_tmp);
                    }
                    catch (Exception)
                    {
                        fw_version = 0;
                    }
                    fail_pw = fw_version != 0;
                    DapiCloseModule(module_handle_tmp);
                }
            }
            // Waits in 5 ms steps until 1500 ms have passed since the start; for example, a test
            // that took 200 ms waits about another 1300 ms.
            while (stopWatch_tmp.ElapsedMilliseconds < 1500)
            {
                Thread.Sleep(5);
            }
            stopWatch_tmp.Stop();
            SetSMButtons(true);
            ThreadInvoke(this, () => pictureBox_test_com.Visible = false);
            // The version is shown with two decimals and a dot even in cultures that use a comma:
            // 1.5 is formatted as "1,50" and then becomes "1.50".
            if(success == true)
            {
                ret = 0;
                SetLabel(LABEL_TYPE.OK, String.Format((string)LocRM.GetString(proj_LocationKeys.General.TestCom.OK), fw_version.ToString("0.00").Replace(',', '.')));
            }
            else
            {
                if (fail_pw)
                {
                    SetLabel(LABEL_TYPE.ERROR, String.Format(LocRM.GetString(proj_LocationKeys.General.TestCom.InvalidPW)));
                }
                else
                {
                    ret = 1;
                    SetLabel(LABEL_TYPE.ERROR, LocRM.GetString(String.Format(proj_LocationKeys.General.TestCom.Error)));
                }
            }
            
            return ret;
        }
        

        // Reached only for encryption type 0 and returns the result of EventTestCommunication.
        return ret;
    }

    /// <summary>
    /// Opens the module by id and number, reads its main firmware version and shows the result in
    /// label_ok or label_error. Returns 0 when a non-zero version was read and 1 otherwise.
    /// </summary>
    public uint EventTestCommunication(uint module_id, uint module_nr)
    {
        progressBarTopNavi.SetActive(2);
        string str_error_ok = "";
        uint module_handle = 0;
        float fw_version;
        uint ret = 1;
        Stopwatch stopWatch_tmp = new Stopwatch();
        stopWatch_tmp.Start();
        
        SetSMButtons(false);
        ThreadInvoke(this, () => pictureBox_test_com.Visible = true);
        // A handle of 0 means the module could not be opened; ret then stays 1 and the error text
        // is used. The DELIB last error is cleared right after the open attempt, whether or not it
        // worked.
        module_handle = DapiOpenModule(module_id, module_nr);
        DapiClearLastError();
        if (module_handle != 0) 
        {
            /* get firmware version (main program) */
            try
            {
                fw_version = FirmwareVersionMainModuleGet(module_handle);
            }
            catch (Exception)
            {
                fw_version = 0;
            }
            // A version of 0 is treated as no answer, just like an exception thrown by the read.
            if (fw_version != 0)
            {
                str_error_ok = String.Format((string)LocRM.GetString(proj_LocationKeys.General.TestCom.OK), fw_version.ToString("0.00").Replace(',', '.'));
                ret = 0; /* = 0 ok */
            }
            DapiCloseModule(module_handle);
        }
        if (ret != 0)
        {
            /* module not found */
            str_error_ok = LocRM.GetString(String.Format(proj_LocationKeys.General.TestCom.Error));
            ret = 1;
        }
        // Same 1500 ms minimum display time as in EventTestCommunicationETH, measured from the
        // start of this method.
        while (stopWatch_tmp.ElapsedMilliseconds < 1500)
        {
            Thread.Sleep(5);
        }
        stopWatch_tmp.Stop();
        SetSMButtons(true);
        ThreadInvoke(this, () => pictureBox_test_com.Visible = false);

        // Exactly one of the two labels receives the text and the other one is cleared.
        if(ret != 0)
        {
            DT_FormUtils.SetControl(label_error, str_error_ok);
            DT_FormUtils.SetControl(label_ok, "");
        }
        else
        {
            DT_FormUtils.SetControl(label_ok, str_error_ok);
            DT_FormUtils.SetControl(label_error, "");
        }


        return ret;
    }

    /// <summary>
    /// Writes the values in cfg_registry under module.regkey for the interface selected by
    /// config_type, and returns 0, or 1 after showing a message. Value names carry module.nr as a
    /// suffix, for example "Port0" for module number 0; the USB case writes a single "Retry" with
    /// no suffix. An unknown config_type writes nothing and returns 0.
    /// </summary>
    public static uint SaveConfigToRegistry(uint config_type)
    {
        bool error = false;

        // Every write is attempted even when an earlier one failed; failures are only collected in
        // error and reported once at the end.
        switch(config_type)
        {
            case 1: // ser
                if (DT_RegistryFunctions.dt_registry_write_word(FormMain.module.regkey, "Enabled" + FormMain.module.nr.ToString(), FormMain.cfg_registry.enabled) != 0)
                    error = true;
                if (DT_RegistryFunctions.dt_registry_write_word(FormMain.module.regkey, "Port" + FormMain.module.nr.ToString(), FormMain.cfg_registry.port) != 0)
                    error = true;
                break;
            case 2: // usb - retry changed
                if (DT_RegistryFunctions.dt_registry_write_word(FormMain.module.regkey, "Retry", FormMain.cfg_registry.retry) != 0)
                    error = true;
                break;
            case 3: // eth
                if (DT_RegistryFunctions.dt_registry_write_word(FormMain.module.regkey, "Enabled" + FormMain.module.nr.ToString(), FormMain.cfg_registry.enabled) != 0)
                    error = true;
                if (DT_RegistryFunctions.dt_registry_write_word(FormMain.module.regkey, "Port" + FormMain.module.nr.ToString(), FormMain.cfg_registry.port) != 0)
                    error = true;
                if (DT_RegistryFunctions.dt_registry_write_word(FormMain.module.regkey, "Timeout" + FormMain.module.nr.ToString(), FormMain.cfg_registry.timeout) != 0)
                    error = true;
                if (DT_RegistryFunctions.dt_registry_write_string(FormMain.module.regkey, "Hostname" + FormMain.module.nr.ToString(), FormMain.cfg_registry.hostname) != 0)
                    error = true;
                if (DT_RegistryFunctions.dt_registry_write_word(FormMain.module.regkey, "EncryptionType" + FormMain.module.nr.ToString(), FormMain.cfg_registry.encryption_type) != 0)
                    error = true;
                // The password is stored in encrypted form. If Encrypt returns null, a message is
                // shown and 1 is returned at once, so the RegError message below is not shown for
                // this call.
                if(FormMain.cfg_registry.encryption_type != 0) // an encryption password will not be saved to the registry if the default encryption "NONE" is used
                {
                    string pw_encryption;
                    pw_encryption = DT_EncryptionUtils.Encrypt("ENCRYPTION_KEY_PLACEHOLDER", FormMain.cfg_registry.encryption_password);
                    if (pw_encryption == null)
                    {
                        MessageBox.Show(LocRM.GetString(proj_LocationKeys.General.TestCom.EncSaveError));
                        return 1;
                    }
                    DT_RegistryFunctions.dt_registry_write_string(FormMain.module.regkey, "EncryptionPassword" + FormMain.module.nr.ToString(), pw_encryption);
                }

                break;
            // Writes Enabled, Port and Retry, all with the module-number suffix, unlike the USB
            // case which writes Retry without it.
            case 4:
                if (DT_RegistryFunctions.dt_registry_write_word(FormMain.module.regkey, "Enabled" + FormMain.module.nr.ToString(), FormMain.cfg_registry.enabled) != 0)
                    error = true;
                if (DT_RegistryFunctions.dt_registry_write_word(FormMain.module.regkey, "Port" + FormMain.module.nr.ToString(), FormMain.cfg_registry.port) != 0)
                    error = true;
                if (DT_RegistryFunctions.dt_registry_write_word(FormMain.module.regkey, "Retry" + FormMain.module.nr.ToString(), FormMain.cfg_registry.retry) != 0)
                    error = true;
                break;
        }


        if(error)
        {
            MessageBox.Show(LocRM.GetString(proj_LocationKeys.General.TestCom.RegError));
            return 1;
        }
        return 0;
    }
    /* Configurations for ETH interface end */


    /* Those functions will be called by the state machine (not by user). Use it to set a new state in the state machine. 
     * Those function does not change anything on the form this function was called from (E.g. 'FormConfigETH0')*/

    public static void EventGUISetSMState(uint state)
    { 
        // Only stores the state; the state machine acts on it when it next reads mainThreadState.
        mainThreadState = state;
    }

    /// <summary>
    /// Reads the module number from column 1 of the USB grid row that holds the current cell,
    /// converts it to uint, then sets state 3504.
    /// </summary>
    public static void EventGUIUSBSelectDevice(int index)
    {
        module.nr = Convert.ToUInt32((formConfigUSB0.dataGridView_usb.Rows[formConfigUSB0.dataGridView_usb.CurrentCell.RowIndex].Cells[1]).Value); 
        mainThreadState = 3504;
    }

    /// <summary>
    /// Toggles the UI language between English and German, and switches any other language to
    /// English. The new culture is set on mainThread and on the calling thread, and
    /// HandCultureToWorker receives go_to_state.
    /// </summary>
    public static void EventGUIChangeLanguage(uint go_to_state)
    {
        switch (mainThread.CurrentUICulture.TwoLetterISOLanguageName)
        {
            case "en":
                mainThread.CurrentUICulture = new CultureInfo("de");
                break;
            case "de":
                mainThread.CurrentUICulture = new CultureInfo("en");
                break;
            default:
                mainThread.CurrentUICulture = new CultureInfo("en");
                break;
        }
        Thread.CurrentThread.CurrentUICulture = mainThread.CurrentUICulture;
        HandCultureToWorker(go_to_state);
    }
    
    /* BC = Board Control Software */
    public static void EventGUIETHBCConfigChanged()
    {
        // b_changed is passed to SetControl for the apply button, so the button tracks whether any
        // Board Control field differs from current_eth_device. The TCP port is compared as text,
        // so "080" counts as different from 80.
        bool b_changed = false;
        if (formConfigETH0.textBox_bc_boardname.Text != current_eth_device.BoardName.boardname)
            b_changed = true;
        if (formConfigETH0.checkBox_dhcp.Checked != current_eth_device.Network.dhcp)
            b_changed = true;
        if (formConfigETH0.textBox_bc_ip_addr.Text != current_eth_device.Network.ip)
            b_changed = true;
        if (formConfigETH0.textBox_bc_net_mask.Text != current_eth_device.Network.netmask)
            b_changed = true;
        if (formConfigETH0.textBox_bc_std_gtw.Text != current_eth_device.Network.gateway)
            b_changed = true;
        if (formConfigETH0.textBox_bc_tcp_port.Text != current_eth_device.Network.tcp_port.ToString())
            b_changed = true;

        SetControl(formConfigETH0.button_bc_apply, false, b_changed);
    }

    public static void EventGUIETHConfigChanged()
    {
        // Copies the Ethernet form into cfg_registry without saving it; SaveConfigToRegistry
        // writes it later.
        cfg_registry.enabled = Convert.ToUInt32(formConfigETH0.checkBox_enabled.Checked);
        cfg_registry.hostname = formConfigETH0.textBox_ipaddr.Text;
        try
        {
            // Text that is not a valid unsigned number becomes 0: "abc" makes Convert throw
            // FormatException and "-1" makes it throw OverflowException.
            cfg_registry.port = Convert.ToUInt32(formConfigETH0.textBox_port.Text);
        }
        catch (Exception)
        {
            cfg_registry.port = 0;
        }
        try
        {
            cfg_registry.timeout = Convert.ToUInt32(formConfigETH0.textBox_timeout.Text);
        }
        catch (Exception)
        {
            cfg_registry.timeout = 0;
        }

        cfg_registry.encryption_type = ControlAndList_GetIndex(formConfigETH0.comboBox_enc_mode, comboVal_enc_mode);
        cfg_registry.encryption_password = formConfigETH0.textBox_enc_pw.Text;
    }

    public static void EventGUIETHShowDeviceConfig()
    {
        // GetEthernetDeviceConfig fills this 256-byte buffer. The buffer is parsed only when both
        // the returned code and IsErrorWithoutMessage report no error, and it goes into a new
        // ETHDeviceConfig rather than into current_eth_device.
        byte[] tmp_FW = new byte[256];
        delib_error_code = DT_ETH.GetEthernetDeviceConfig(module.handle, current_eth_device, module.connection_type, ref tmp_FW);
        if (delib_error_code != 0 || IsErrorWithoutMessage())
        {
            SetControl(label_error, LocRM.GetString(proj_LocationKeys.ConfigETH.Event.ShowDeviceConfigERR));
        }
        else
        {
            ETHDeviceConfig tmp_eth_device = new ETHDeviceConfig();
            tmp_eth_device.SetDeviceConfig(tmp_FW);
            tmp_eth_device.ShowDeviceConfig();
        }
    }

    public static void EventGUIETHSetMAC()
    {
        uint ret_mac;

        // A result of 0 moves the state machine to 7020. Codes 1 and 514 stay silent, and any
        // other code is shown in hex.
        if ((ret_mac = DT_SetMAC.SetMACAddrIfNotExist(module.handle, current_eth_device, module.connection_type, ref mac)) != 0)
        {
            if (ret_mac != 1 && ret_mac != 514) /* 1 = general error -1 = registry access error 514 = MAC addr already set */
            {
                MessageBox.Show("Fehler beim MAC Setzen .. Err= 0x" + DT_ConvertUtils.ConvertUIntToHexString(ret_mac));
            }
        }
        else
            mainThreadState = 7020;
    }

    public static void EventGUIETHSelectDevice(int selected_dev)
    {
        // selected_dev must be a valid index into eth_devices, otherwise the access throws. State
        // 7024 is set only after current_eth_device is replaced.
        current_eth_device = eth_devices[selected_dev];
        mainThreadState = 7024;
    }

    public static void EventGUIETHCheckDHCP(bool is_dhcp)
    {
        string str_error_ok = "";
        string str_last_error = "";
        str_error_ok = LocRM.GetString(proj_LocationKeys.ConfigETH.Error.DhcpDip);
        // The current error text is read on the UI thread so it can be compared in the else branch
        // below.
        ThreadInvoke(label_error, () => str_last_error = label_error.Text);

        // Otherwise the DHCP/DIP error is cleared only if it is the text currently shown, so
        // unrelated errors stay visible.
        if (is_dhcp == false && current_eth_device.DIP.dip0)
        {
            // change the IP address manually is not possible because of DHCP mode set via DIP switch
            SetControl(label_error, str_error_ok);
            SetControl(label_ok, "");
        }
        else if (String.Equals(str_error_ok, str_last_error) == true)
        {
            SetControl(label_error, "");
            SetControl(label_ok, "");
        }
    }

    public static void EventGUIETHShowDIPSwitch()
    {
        uint dip_switch = 0;
        uint ret;
        string message = "";

        // Reads the DIP switch bits and shows them in a message box together with the return code.
        ret = DT_ETH.GetEthernetDeviceDIPSwitch(module.handle, ref dip_switch);

        message += "ret= " + ret + " * DIP= ";
        // 15 means bits 0 to 3 are all set. Otherwise each of these bits that is 0 is listed,
        // counting DIP1 for bit 0; for example, 10 (binary 1010) lists DIP1 and DIP3.
        if (dip_switch == 15)
        {
            message += "OK";
        }
        else
        {
            message += "Error!\n";
            if ((dip_switch & 0x0001) == 0)
                message += "DIP1= AUS ";
            if (((dip_switch >> 1) & 0x0001) == 0)
                message += "DIP2= AUS ";
            if (((dip_switch >> 2) & 0x0001) == 0)
                message += "DIP3= AUS ";
            if (((dip_switch >> 3) & 0x0001) == 0)
                message += "DIP4= AUS ";
        }

        MessageBox.Show(message);
    }

    public static void EventGUIETHIdenifyDevice(uint blink_count, uint blink_time_on, uint blink_time_off)
    {
        string str_error_ok = "";

        // Makes the device signal with the given count and on/off times; delib_error_code keeps
        // the returned code, and the labels report success or failure.
        delib_error_code = DT_ETH.IdentifyEthernetDevice(module.handle, current_eth_device, module.connection_type, blink_count, blink_time_on, blink_time_off);
        if (delib_error_code != 0 || IsErrorWithoutMessage())
        { 
            str_error_ok = LocRM.GetString(proj_LocationKeys.ConfigETH.Event.ScanIdentifyERR);
            SetControl(label_error, str_error_ok);
            SetControl(label_ok, "");
        }
        else
        { 
            str_error_ok = LocRM.GetString(proj_LocationKeys.ConfigETH.Event.ScanIdentifyOK);
            SetControl(label_ok, str_error_ok);
            SetControl(label_error, "");
        }        
    }

    public static void EventGUIETHConnectionTypeChanged(uint connection_type)
    {
        // Type 1 opens a new handle to the IP of current_eth_device on port 9912 with a 5000 ms
        // timeout and no encryption, and stores it in module.handle. Type 2 closes module.handle.
        // Any other value only stores the type.
        module.connection_type = connection_type;
        switch (connection_type)
        {
            case 1: // TCP direct
                {
                    DAPI_OPENMODULEEX_STRUCT open_data = new DAPI_OPENMODULEEX_STRUCT();
                    open_data.address = current_eth_device.Network.ip;
                    open_data.portno = 9912;
                    open_data.timeout = 5000;
                    open_data.encryption_type = 0;
                    module.handle = DapiOpenModuleEx(29, 0, open_data, 0);
                }
                break;
            case 2: // TCP Broadcast
                DapiCloseModule(module.handle);
                break;
        }
    }

    public static void EventGUIInterfaceChanged(uint interfaceType)
    {
        // Resets the module number to 0 and flags the configuration as new. The module selector's
        // selection is cleared if that form exists.
        module.interface_type = interfaceType;
        module.nr = 0;
        module.newcfg = true;
        if(moduleSelector != null)
        {
            ThreadInvoke(moduleSelector.listBox_modules, () => moduleSelector.listBox_modules.SelectedIndex = -1);
        }


        // Interface types 1 to 4 each select a module id; any other value keeps the previous id.
        // State 2105 is set in every case.
        switch (module.interface_type)
        {
            case 1:
                module.id = 11;
                break;
            case 2:
                module.id = 7;
                break;
            case 3:
                module.id = 8;
                break;
            case 4:
                module.id = 5;
                break;
        }
        mainThreadState = 2105;
    }


    /* gets called from the 'FormConfigSER0'-Form */
    public static void EventGUISERModuleChanged(uint module_id)
    {
        // Stores the id and sets state 5711 for the state machine.
        module.id = module_id;
        mainThreadState = 5711;
    }

    /* gets called from the 'FormConfigETH0'-Form */
    public static void EventGUIETHModuleNrChanged(uint module_nr)
    {
        // Loads the settings of module number module_nr into cfg_registry and the Ethernet form.
        // strValue is passed to DapiInternCommand together with module.id and then converted into
        // module.regkey, so module.id must already be set.
        SetControl(formConfigETH0.label_config_error, "");
        module.nr = module_nr;
        DapiInternCommand(12, "", "", FormMain.strValue, (uint)FormMain.strValue.Length, ref FormMain.module.id);
        FormMain.module.regkey = ConvertByteArrayToString(FormMain.strValue, (uint)FormMain.strValue.Length);
        // Each value that cannot be read gets a default: Enabled 0, Port 9912, Timeout 5000,
        // Hostname empty and EncryptionType 0.
        if (dt_registry_read_word(FormMain.module.regkey, "Enabled" + FormMain.module.nr.ToString(), ref FormMain.cfg_registry.enabled) != 0)
            FormMain.cfg_registry.enabled = 0;
        ThreadInvoke(formConfigETH0.checkBox_enabled, () => formConfigETH0.checkBox_enabled.Checked = FormMain.cfg_registry.enabled == 1 );
        if (dt_registry_read_word(FormMain.module.regkey, "Port" + FormMain.module.nr.ToString(), ref FormMain.cfg_registry.port) != 0)
            FormMain.cfg_registry.port = 9912;
        ThreadInvoke(formConfigETH0.textBox_port, () => formConfigETH0.textBox_port.Text = FormMain.cfg_registry.port.ToString());
        if (dt_registry_read_word(FormMain.module.regkey, "Timeout" + FormMain.module.nr.ToString(), ref FormMain.cfg_registry.timeout) != 0)
            FormMain.cfg_registry.timeout = 5000;
        ThreadInvoke(formConfigETH0.textBox_timeout, () => formConfigETH0.textBox_timeout.Text = FormMain.cfg_registry.timeout.ToString());
        if (dt_registry_read_string(FormMain.module.regkey, "Hostname" + FormMain.module.nr.ToString(), ref FormMain.cfg_registry.hostname) != 0)
            FormMain.cfg_registry.hostname = "";
        ThreadInvoke(formConfigETH0,
                     () =>
                     {
                         formConfigETH0.textBox_ipaddr.Text = FormMain.cfg_registry.hostname;
                         // The hostname box is ticked only for a non-empty hostname that
                         // dt_check_string_is_ip rates as 1.
                         formConfigETH0.checkBox_hostname.Checked = ((dt_check_string_is_ip(FormMain.cfg_registry.hostname) == 1) && (FormMain.cfg_registry.hostname != "")) ? true : false;
                     }
                    );

        if (dt_registry_read_word(FormMain.module.regkey, "EncryptionType" + FormMain.module.nr.ToString(), ref FormMain.cfg_registry.encryption_type) != 0)
            FormMain.cfg_registry.encryption_type = 0;
        ControlAndList_SetIndex(formConfigETH0.comboBox_enc_mode, comboVal_enc_mode, FormMain.cfg_registry.encryption_type);
        
        // A missing password value gives an empty password. A stored one is decrypted; if
        // decryption returns null or throws, a message is shown, the password becomes empty, and
        // the method returns before the password box is updated.
        if(dt_registry_read_string(FormMain.module.regkey, "EncryptionPassword" + FormMain.module.nr.ToString(), ref FormMain.cfg_registry.encryption_password) != 0)
        {
            FormMain.cfg_registry.encryption_password = ""; // not readable
        }
        else
        {
            try
            {
                string pw_decrypted;
                pw_decrypted = DT_EncryptionUtils.Decrypt("ENCRYPTION_KEY_PLACEHOLDER", FormMain.cfg_registry.encryption_password);
                if (pw_decrypted == null)
                {
                    System.Windows.Forms.MessageBox.Show(LocRM.GetString(proj_LocationKeys.General.TestCom.EncLoadError));
                    FormMain.cfg_registry.encryption_password = "";
                    return; // no password specified
                }
                FormMain.cfg_registry.encryption_password = pw_decrypted;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(LocRM.GetString(proj_LocationKeys.General.TestCom.EncLoadError));
                FormMain.cfg_registry.encryption_password = "";
                return;
            }
        }
        ThreadInvoke(formConfigETH0.textBox_ipaddr, () => formConfigETH0.textBox_enc_pw.Text = FormMain.cfg_registry.encryption_password);
    }

    public static void EventGUISERModuleNrChanged(uint module_nr)
    {
        // Same regkey lookup as in the Ethernet variant, so module.id must already be set.
        module.nr = module_nr;
        DapiInternCommand(12, "", "", FormMain.strValue, (uint)FormMain.strValue.Length, ref FormMain.module.id);
        FormMain.module.regkey = ConvertByteArrayToString(FormMain.strValue, (uint)FormMain.strValue.Length);

        /* update the combobox with all available COM ports */
        ControlAndList_Clear(formConfigSER0.comboBox_comport, ref comboVal_comport);
        // The combobox is rebuilt with a "Disabled" entry of value 0 first, then one "COMn" entry
        // per port found.
        ControlAndList_Add(formConfigSER0.comboBox_comport, LocRM.GetString(proj_LocationKeys.General.Text.Disabled), ref comboVal_comport, 0);
        FormMain.GetAvailableCOMPortList().ForEach(
            delegate (uint comPort)
            {
                ControlAndList_Add(formConfigSER0.comboBox_comport, string.Format("COM{0}", comPort), ref comboVal_comport, comPort);
            }
        );

        /* clean possible last error */
        SetControl(label_error, "");

        // Without a readable Enabled value the combobox is set to Disabled, and Port and Retry are
        // not read.
        if (dt_registry_read_word(FormMain.module.regkey, "Enabled" + FormMain.module.nr.ToString(), ref FormMain.cfg_registry.enabled) != 0)
        {
            FormMain.cfg_registry.enabled = 0;
            ControlAndList_SetIndex(formConfigSER0.comboBox_comport, comboVal_comport, 0);
        }
        else
        {
            // An unreadable Port defaults to 0, which is the Disabled entry.
            if (dt_registry_read_word(FormMain.module.regkey, "Port" + FormMain.module.nr.ToString(), ref FormMain.cfg_registry.port) != 0)
                FormMain.cfg_registry.port = 0;
            // A stored port that is not present, such as COM7 on a PC with only COM1 and COM3, is
            // still added to the list and reported as invalid, so the stored setting stays
            // visible.
            if (!comboVal_comport.Contains(FormMain.cfg_registry.port))
            {
                ControlAndList_Add(formConfigSER0.comboBox_comport, string.Format("COM{0}", FormMain.cfg_registry.port), ref comboVal_comport, FormMain.cfg_registry.port);
                SetControl(label_error, string.Format(LocRM.GetString(proj_LocationKeys.ConfigSER.Event.ComPortInvalid), FormMain.cfg_registry.port));
            }

            ControlAndList_SetIndex(formConfigSER0.comboBox_comport, comboVal_comport, FormMain.cfg_registry.port);

            // An unreadable Retry defaults to 5.
            if (dt_registry_read_word(FormMain.module.regkey, "Retry" + FormMain.module.nr.ToString(), ref FormMain.cfg_registry.retry) != 0)
                FormMain.cfg_registry.retry = 5;

            ControlAndList_SetIndex(formConfigSER0.comboBox_retry, comboVal_retry, FormMain.cfg_registry.retry);
        }
    }

    /* gets called from the 'FormConfigSER0'-Form */
    public static void EventGUISERComPortChanged(uint comport)
    {
        bool port_enable;
        // Port 0 is the Disabled entry: it sets enabled to 0 and disables the retry label and
        // combobox.
        if (comport == 0)
        {
            port_enable = false;
            cfg_registry.enabled = 0;
        }
        else
        {
            cfg_registry.enabled = 1;
            port_enable = true;
        }
        SetControl(formConfigSER0.label_retry, port_enable);
        SetControl(formConfigSER0.comboBox_retry, port_enable);
        cfg_registry.port = comport;

        // The error appears only for an enabled port that is missing from the current port list.
        if (!FormMain.GetAvailableCOMPortList().Contains(FormMain.cfg_registry.port) && port_enable == true)
        {
            SetControl(label_error, string.Format(LocRM.GetString(proj_LocationKeys.ConfigSER.Event.ComPortInvalid), FormMain.cfg_registry.port));
        }
        else
        {
            SetControl(label_error, "");
        }

        // Both flags passed for button_smMid are true only when the port is enabled and present.
        // For example, COM3 with only COM1 present shows the error and sets both flags to false.
        bool visible_tmp = FormMain.GetAvailableCOMPortList().Contains(FormMain.cfg_registry.port) == false ? false : port_enable;
        SetControl(button_smMid, visible_tmp, visible_tmp);
    }

    /* gets called from the 'FormConfigSER0'-Form */
    public static void EventGUISERRetryChanged(uint retry)
    {
        // Only stored here; SaveConfigToRegistry writes it, without a suffix for USB and with the
        // module-number suffix in case 4.
        FormMain.cfg_registry.retry = retry;
    }


    /* END - Those functions will be called by the state machine (not by user). Use it to set a new state in the state machine. 
     * Those function does not change anything on the form this function was called from (E.g. 'FormConfigETH0')*/

    /* This function will be called by the states of the statemachine */
    public uint GUIGetKeyPressed()
    {
        // Returns the last key code and resets key to 0, so each press is returned once; 0 means
        // no key is pending.
        uint val = key;

        if (val != 0)
        {
            key = 0; // do this only with this function (after a key pressed event)
        }
        return val;
    }

    public void GUISetText(string text1, string text2)
    {
        // An empty text1 leaves the header unchanged, while text2 is always handed on to the state
        // text lines.
        if (text1 != "")
        {
            SetControl(lbl_sm_header, text1);
        }
        GUISetStateText(text2);
    }

    public void GUISetStateText(string text)
    {
        // Null leaves the lines untouched. The text is split at '\n' onto label_sm_text_0 to
        // label_sm_text_4; lines past the fifth are dropped and unused labels are cleared, so
        // "A\nB" fills labels 0 and 1 and empties 2 to 4.
        if(text != null)
        {
            string[] lines = text.Split('\n');
            for (int i = 0; i != 5; i++)
            {
                if (i < lines.Length && lines.Length != 0)
                {
                    SetControl(GetElementByName(this, "label_sm_text_" + i), lines[i]);
                }
                else
                {
                    SetControl(GetElementByName(this, "label_sm_text_" + i), "");
                }
            }
        }
    }

    private void GUISetGroupBoxInterfaceVisibility(bool visible)
    {
        // Shows or hides the interface group box of formConfig0 through ThreadInvoke.
        if (visible)
        {
            ThreadInvoke(formConfig0.groupBox_Interface, () => formConfig0.groupBox_Interface.Show());
        }
        else
        {
            ThreadInvoke(formConfig0.groupBox_Interface, () => formConfig0.groupBox_Interface.Hide());
        }
    }

    private void ResetSMButtonState()
    {
        // Clearing the flag lets the next SetSMButtons(false) change the guarded buttons again.
        sm_buttons_changed = false;
    }

    private void SetSMButtons(bool enabled)
    {
        // Runs on the UI thread and chooses which buttons to switch from mainThreadState.
        // sm_buttons_changed records a disable made here: while it is set, a second disable leaves
        // the guarded buttons alone, but an enable always applies. Afterwards the flag is set for
        // a disable and cleared for an enable.
        ThreadInvoke(this, () =>
        {
            bool tmp = sm_buttons_changed;

            // States 6 and 104 show the mid button and switch all three buttons.
            if (mainThreadState == SM_STATE.STATE_6 || mainThreadState == SM_STATE.STATE_104)
            {
                button_smMid.Visible = true;

                /* only change buttons if not changed yet */
                if (tmp == false || enabled == true)
                {
                    button_smLeft.Enabled = enabled;
                    button_smMid.Enabled = enabled;
                    button_smRight.Enabled = enabled;
                }
            }
            else if (mainThreadState == SM_STATE.STATE_30 || mainThreadState == SM_STATE.STATE_2006 || mainThreadState == SM_STATE.STATE_2007 ||
                     mainThreadState == SM_STATE.STATE_3088 ||
                     mainThreadState == SM_STATE.STATE_5 || mainThreadState == SM_STATE.STATE_13402 ||
                     mainThreadState == SM_STATE.STATE_7090 || mainThreadState == SM_STATE.STATE_2100)
            {
                // In this group of states the left button is hidden, and only the mid and right
                // buttons are switched.
                button_smMid.Visible = true;
                button_smLeft.Visible = false;

                /* only change buttons if not changed yet */
                if (tmp == false || enabled == true)
                {
                    button_smRight.Enabled = enabled;
                    button_smMid.Enabled = enabled;
                }
            }
            else if (mainThreadState == SM_STATE.STATE_13404)
            {
                // In 13404, as in 13103 below, the mid button is hidden and the right button is
                // switched without the guard.
                button_smMid.Visible = false;
                button_smRight.Visible = true;
                button_smRight.Enabled = enabled;
            }
            else if (mainThreadState == SM_STATE.STATE_13103)
            {
                button_smMid.Visible = false;
                button_smRight.Visible = true;
                button_smRight.Enabled = enabled;
            }
            else
            {
                /* only change buttons if not changed yet */
                if (tmp == false || enabled == true)
                {
                    // In all remaining states SetProgressBarEnabled(1) is called for both values
                    // of enabled, then the left and right buttons are switched.
                    if (enabled == false)
                    {
                        SetProgressBarEnabled(1);
                    }
                    else
                    {
                        SetProgressBarEnabled(1);
                    }
                    
                    button_smLeft.Enabled = enabled;
                    button_smRight.Enabled = enabled;
                }
            }

            if (enabled == false)
            {
                sm_buttons_changed = true;
            }
            else
            {
                sm_buttons_changed = false;
            }
        });
    }

    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        /* We will do the closing in another thread cause we need more time.
         * The main thread will be the Form-Thread (GUI). 
         * The GUI-thread blocks all operations until all Forms are closed. So do the closing in another thread. */
        e.Cancel = true;
        // Cancel keeps the form open and the new thread calls Callback(0). As a foreground thread
        // (IsBackground false) it keeps the process running until it ends.
        threadClosingStateMachine = new Thread(new ThreadStart(
                            delegate ()
                            {
                                Callback(0);
                            }
                         ));
        threadClosingStateMachine.IsBackground = false;
        threadClosingStateMachine.Start();
        /* do not delete these above two lines */
    }

    /// <summary>
    /// Returns a list with all available "COM Ports" as number. "COM2" will be 2
    /// </summary>
    /// <returns></returns>
    public static List<uint> GetAvailableCOMPortList()
    {
        // Port names look like "COMn" ("COM2" yields 2) or, under Mono, like "/dev/ttyS1": the
        // number at the end, counted from 1 (COM2).
        string[] serialPortsText = SerialPort.GetPortNames();
        List<uint> serialPortsNumber = new List<uint>();
        for (int i = 0; i != serialPortsText.Length; i++)
        {
            // TrimEnd removes the trailing digits, and the length of what remains marks where they
            // start; "COM12" trims to "COM", so nr is "12". A name with no trailing digits gives
            // an empty nr, which Convert.ToUInt32 rejects with a FormatException.
            string nr = serialPortsText[i].Substring(serialPortsText[i].TrimEnd("0123456789".ToCharArray()).Length);
            serialPortsNumber.Add(Convert.ToUInt32(nr) + (serialPortsText[i].StartsWith("COM") ? 0u : 1u));
        }
        return serialPortsNumber;
    }

    public static void SetLabel(LABEL_TYPE type, string msg)
    {
        // Shows msg in the label chosen by type and clears the other two; ALL clears all three and
        // ignores msg.
        switch(type)
        {
            case LABEL_TYPE.OK:
                SetControl(label_ok, msg);
                SetControl(label_error, "");
                SetControl(label_quickinfo, "");
                break;
            case LABEL_TYPE.ERROR:
                SetControl(label_ok, "");
                SetControl(label_error, msg);
                SetControl(label_quickinfo, "");
                break;
            case LABEL_TYPE.INFO:
                SetControl(label_ok, "");
                SetControl(label_error, "");
                SetControl(label_quickinfo, msg);
                break;
            case LABEL_TYPE.ALL:
                SetControl(label_ok, "");
                SetControl(label_error, "");
                SetControl(label_quickinfo, "");
                break;
        }
    }
    
    private void button_authentification_admin(object sender, EventArgs e)
    {
        // Calls auth.Go(false) and passes false to SetControl for the authentication button.
        auth.Go(false);
        SetControl(button_authentification, false);
    }

    private void button_authentification_bc_set(object sender, EventArgs e)
    {
        // Creates a new Authentification(7035, 7024, 2), sets state 7100 and relabels the button
        // StopAuth.
        Action test = new Action(
            () => 
            {
                auth = new Authentification(7035, 7024, 2);
                mainThreadState = 7100;
                SetControl(button_authentification, (string)LocRM.GetString(proj_LocationKeys.General.Button.StopAuth)); 
            });

        
        // Toggles authentication: with no auth object, or one that is not enabled, the action
        // above runs; with an enabled one, auth.Go(false) is called and the label returns to
        // StartAuth.
        if(auth != null)
        {
            if (auth.enabled == false)
            {
                test();
            }
            else
            {
                auth.Go(false);
                SetControl(button_authentification, (string)LocRM.GetString(proj_LocationKeys.General.Button.StartAuth));
            }
        }
        else
            test();

        
    }

    /* button for change language of ENTIRE program */
    private void button_change_language_Click(object sender, EventArgs e)
    {
        // After the switch, the worker goes to state 2100.
        EventGUIChangeLanguage(2100);
    }

    public static void OpenForm(FormMain.FormType type, Action a)
    {
        /* close all opened forms ! */
        CloseForm(formProgressTable);
        // Closes all five forms first, so at most the requested form is left afterwards.
        // KILL_ALL_FORMS stops after closing them.
        CloseForm(formConfig0);
        CloseForm(formConfigUSB0);
        CloseForm(formConfigETH0);
        CloseForm(formConfigSER0);

        /* do not open it ! */
        if (type == FormType.KILL_ALL_FORMS)
            return;

        /* open the form as specified in 'type' */
        switch (type)
        {
            case FormType.PROGRESS:
                formProgressTable = new DT_ProgressTable();
                break;
            case FormType.CONFIG_START:
                formConfig0 = new FormDELIBConfigStart();
                break;
            case FormType.CONFIG_USB:
                formConfigUSB0 = new FormConfigUSB0();
                break;
            case FormType.CONFIG_ETH:
                formConfigETH0 = new FormConfigETH0();
                break;
            case FormType.CONFIG_SER:
                formConfigSER0 = new FormConfigSER0();
                break;
        }

        // A new instance of the requested form has already been stored in its static field, so a
        // can use it.
        if (a != null)
            a();
    }

    public void OpenManuals()
    {
        // Takes the first three characters of the base directory, for example "D:\" for
        // "D:\tools\app\". If an autorun.inf lies in that root, its pdf folder is opened, and the
        // manuals web page is opened afterwards.
        string drive_letter = AppDomain.CurrentDomain.BaseDirectory.Substring(0, 3);
        if(File.Exists(Path.Combine(new string[] { drive_letter, "autorun.inf" })))
            System.Diagnostics.Process.Start(Path.Combine(new string[] { drive_letter, "pdf" }));

        System.Diagnostics.Process.Start("http://manuals.example/");
    }

    private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Starts the link text itself, so the shell opens whatever address the label holds.
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo((String)linkLabel.Text));
    }

    private void button2_Click_1(object sender, EventArgs e)
    {
        uint ret_cmd;
        uint rtc_value = 0;
        DateTime rtc_date;
        // Opens module 26 number 1 and reads its clock value into rtc_value with one special
        // command. The value is shown raw and as a date through GetDateTime. A second command then
        // writes the current Unix timestamp, its result is shown, and the handle is closed.
        uint rtc_handle = DapiOpenModule(26, 1);

        /* read the real time clock */
        ret_cmd = DapiSpecialCommandExt(rtc_handle, 0xF0000019, 0, 0, 0, ref rtc_value, ref dummy_uint, ref dummy_uint, new byte[1], 0, new byte[1], 0, new byte[1], 0, ref dummy_uint);
        rtc_date = GetDateTime(rtc_value);
        MessageBox.Show("ret DAPI_SPECIAL_CMDEXT_GET_RTC = " + ret_cmd.ToString() + " val= " + rtc_value.ToString() + " DT= " + rtc_date.ToString());

        /* set the real time clock to the current time */
        rtc_value = GetCurrentUnixTimestamp();
        ret_cmd = DapiSpecialCommandExt(rtc_handle, 0xF0000018, 0, 0, 0, ref rtc_value, ref dummy_uint, ref dummy_uint, new byte[1], 0, new byte[1], 0, new byte[1], 0, ref dummy_uint);
        MessageBox.Show("ret DAPI_SPECIAL_CMDEXT_SET_RTC = " + ret_cmd.ToString() + " ts= " + rtc_value.ToString());

        DapiCloseModule(rtc_handle);
    }

    private void button3_Click(object sender, EventArgs e)
    {
    }
}
