/*
 * Runs the Ethernet steps of the main state machine, where each call performs the one case named
 * by mainThreadState and sets the state for the next call. Action states update the forms and
 * devices and then hand over to an input state (7021, 7001, 7090, 7101), which polls
 * GUIGetKeyPressed until a button press picks the next state. Keys 1, 2 and 3 match the left,
 * middle and right buttons labelled in 7020 and 7000. The steps share state through static fields:
 * current_eth_device and eth_devices from the scan, module and cfg_registry for the DELIB entry,
 * test_com between 7001 and 7005, and module.handle from 7080 until Back in 7090.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BASIQ1;

/// <summary>
/// Ethernet module configuration, states 7000-7999 (run by MainThreadFunction for each of them).
/// 7095 (new module) and 7020 scan the LAN by broadcast, 7024 shows the selected device, 7030/7035
/// edit and apply its network settings, 7010 waits for its restart, 7050/7052 identify; 7000 is the
/// DELIB entry of module.id/module.nr (7005 validate and save, 7015 test, then 8000), 7060/7070
/// temporary admin, 7080-7083 I/O channel names, 7100 authentication.
/// </summary>
public partial class FormMain : Form
{
	/// <summary>
	/// Module parameter (DT_ETH.SetParameter) that holds the password of encrypted connections.
	/// </summary>
	private const string ETH_PARAM_ENCRYPTION_PASSWORD = "tcp_encryption_password";

	/// <summary>
	/// Dispatches on mainThreadState and returns after one case; an unmatched state does nothing,
	/// so the caller decides which states reach here.
	/// </summary>
	private void ExecuteStateETH()
	{
		// Holds the polled key; 0 means no press, no inner case matches, and the input state
		// repeats on the next call.
		uint onkey;

		switch (mainThreadState)
		{
			#region State: 7095 "ETH new module"
			// A new module is first searched on the LAN.
			case 7095:
				// A fresh, empty device record, so its MAC stays "" until a grid row is selected;
				// 7021 and 7024 treat an empty MAC as "no device".
				current_eth_device = new DT_BCFunctions.ETHDeviceConfig();
				// OpenForm closes every config form, creates a new formConfigETH0 and then runs
				// the lambda to place it on the main form.
				OpenForm(FormType.CONFIG_ETH,
						 () =>
						 {
							 DT_FormUtils.CreateControl(this, formConfigETH0, new Point(SubFormPosX, 225));
						 }
						 );
				mainThreadState = 7020;
				break;
			#endregion
			#region State: 7020 "ETH scan"
			// Every module that answers the broadcast is one grid row; column 6 is its index in
			// eth_devices (EventGUIETHSelectDevice).
			case 7020:
				banner.manualURL = "http://manuals.example/de/manual_delib/index.html?modul_konfiguration_ethernet.htm";
				progressBarTopNavi.SetActive(1);
				// 7020 is also reached from 7010, 7021 (Scan) and 7001 (Back on a new
				// configuration), so the form is recreated only when it is gone.
				if (formConfigETH0 == null || formConfigETH0.IsDisposed)
				{
					OpenForm(FormType.CONFIG_ETH, () => DT_FormUtils.CreateControl(this, formConfigETH0, new Point(SubFormPosX, 225)));
				}
				GUISetText(LocRM.GetString(proj_LocationKeys.ConfigETH.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigETH.Event.Scan));
				DT_FormUtils.ThreadInvoke(formConfigETH0, () => formConfigETH0.tabControl_configETH.SelectedIndex = FormConfigETH0.TAB_ETH_SCAN);
				// Editing and applying network settings stay disabled until a device has been
				// selected.
				formConfigETH0.GUISetBCControl(false);
				DT_FormUtils.SetControl(formConfigETH0.button_bc_edit, false);
				DT_FormUtils.SetControl(label_quickinfo, "");
				DT_FormUtils.SetControl(label_error, "");
				DT_FormUtils.SetControl(label_ok, "");

				DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Mainmenu));
				DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Scan));
				DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Continue));
				DT_FormUtils.SetControl(formConfigETH0.pictureBox_scan, true);
				// The state buttons stay disabled while the broadcast scan runs and are enabled
				// again after the grid is filled.
				SetSMButtons(false);

				// The list and the grid are rebuilt together, so the hidden index in column 6
				// always points into the current eth_devices.
				eth_devices.Clear();
				current_eth_device = new DT_BCFunctions.ETHDeviceConfig();
				// the devices are found and reached by broadcast (their MAC address): the jobs of the
				// device menu (identify, device config, set MAC) take that connection type
				module.connection_type = 2;
				DataGridView grid = formConfigETH0.dataGridView_eth_devs;
				DT_FormUtils.ThreadInvoke(grid,
					() =>
					{
						grid.Rows.Clear();
						// Seven columns: six visible values plus the hidden list index, which is
						// passed last in each Rows.Add.
						grid.ColumnCount = 7;
						grid.Columns[0].Name = LocRM.GetString(proj_LocationKeys.ConfigETH.Text.ProductName);
						grid.Columns[1].Name = LocRM.GetString(proj_LocationKeys.ConfigETH.Text.ProductType);
						grid.Columns[2].Name = LocRM.GetString(proj_LocationKeys.ConfigETH.Text.IP);
						grid.Columns[3].Name = "MAC";
						grid.Columns[4].Name = LocRM.GetString(proj_LocationKeys.ConfigETH.Text.DHCP);
						grid.Columns[5].Name = "TCP-Port";
						grid.Columns[6].Visible = false;
					}
				);
				DT_FormUtils.InitDataGridView(grid);

				string[] macs;
				uint count = 0;
				// macs receives every responding MAC; each one becomes a device record, a list
				// entry and a grid row, even when later reads fail.
				DT_BCFunctions.evnolio_bc_get_mac_list(out macs, ref count);
				foreach (string mac_found in macs)
				{
					DT_BCFunctions.ETHDeviceConfig dev = new DT_BCFunctions.ETHDeviceConfig();
					dev.Network.mac = mac_found;
					DT_BCFunctions.evnolio_bc_get_string_parameter(mac_found, DT_BCFunctions.BCMParameters.BCM_PARAM_BOARD_NAME, ref dev.BoardName.boardname);
					// Receives the device's current TCP configuration; it is parsed only on return
					// 0, otherwise the record keeps its defaults but is still listed.
					byte[] tcp_cfg = new byte[24];
					if (DT_BCFunctions.evnolio_bc_get_byte_parameter(mac_found, DT_BCFunctions.BCMParameters.BCM_PARAM_CURRENT_TCP_CONFIG, ref tcp_cfg) == 0)
					{
						dev.SetDeviceConfig(tcp_cfg);
					}
					// the product name of the module ID that the device reports
					string product = "";
					uint dev_id;
					if (DT_BCFunctions.evnolio_bc_get_string_parameter(mac_found, DT_BCFunctions.BCMParameters.BCM_PARAM_MODULE_ID, ref product) == 0 && UInt32.TryParse(product, out dev_id))
					{
						// Command 9 fills the shared strValue buffer with the name for dev_id, as
						// in state 7000, so it is converted at once before the next use.
						DeLib.DeLibNETExtended.DapiInternCommand(9, "", "", strValue, (uint)strValue.Length, ref dev_id);
						product = DT_ConvertUtils.ConvertByteArrayToString(strValue, (uint)strValue.Length);
					}
					// Taken before Add, so it equals the new element's position, for example 0 for
					// the first device; as a loop local it is captured per iteration by the
					// lambda.
					int index = eth_devices.Count;
					eth_devices.Add(dev);
					DT_FormUtils.ThreadInvoke(grid, () => grid.Rows.Add(dev.BoardName.boardname, product, dev.Network.ip, dev.Network.mac, dev.Network.dhcp ? "x" : "", dev.Network.tcp_port.ToString(), index));
				}

				// The count of found devices goes into the completion message; with none, only the
				// error text is shown.
				if (eth_devices.Count != 0)
				{
					GUISetText(LocRM.GetString(proj_LocationKeys.ConfigETH.Intro.Header), string.Format(LocRM.GetString(proj_LocationKeys.ConfigETH.Event.ScanCompleteOK), eth_devices.Count));
					DT_FormUtils.SetControl(label_quickinfo, LocRM.GetString(proj_LocationKeys.ConfigETH.Event.ScanSelect));
				}
				else
				{
					GUISetText(LocRM.GetString(proj_LocationKeys.ConfigETH.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigETH.Event.ScanCompleteERR));
				}

				DT_FormUtils.SetControl(formConfigETH0.pictureBox_scan, false);
				SetSMButtons(true);
				// Continue waits for a device (7024).
				DT_FormUtils.SetControl(button_smRight, false, false);
				mainThreadState = 7021;
				break;
			#endregion
			#region State: 7021 "ETH scan input"
			case 7021:
				onkey = GUIGetKeyPressed();
				switch (onkey)
				{
					case 1:
						mainThreadState = 2100;
						break;
					case 2:
						mainThreadState = 7020;
						break;
					case 3:
						// Continue without a selected device is ignored and the state stays at
						// 7021.
						if (current_eth_device.Network.mac == "")
							break;
						// the DELIB entry is kept under the module ID the device reports
						string id_text = "";
						uint id_dev;
						// If the ID cannot be read or parsed, module.id keeps its earlier value,
						// such as the fixed ID set when the interface was chosen.
						if (DT_BCFunctions.evnolio_bc_get_string_parameter(current_eth_device.Network.mac, DT_BCFunctions.BCMParameters.BCM_PARAM_MODULE_ID, ref id_text) == 0 && UInt32.TryParse(id_text, out id_dev))
						{
							module.id = id_dev;
						}
						mainThreadState = 7000;
						break;
				}
				break;
			#endregion
			#region State: 7024 "ETH device selected"
			// Also entered by the scan tab and the Back button of the network settings.
			case 7024:
				// A cleared selection sends control back to waiting for input.
				if (current_eth_device.Network.mac == "")
				{
					mainThreadState = 7021;
					break;
				}
				formConfigETH0.GUISetBCControl(false);
				formConfigETH0.GUISetIdentifyControl(false);
				// The edit fields start as copies of the device values; EventGUIETHBCConfigChanged
				// compares them against current_eth_device, so Apply stays disabled until a field
				// differs.
				DT_FormUtils.ThreadInvoke(formConfigETH0,
					() =>
					{
						formConfigETH0.textBox_bc_boardname.Text = current_eth_device.BoardName.boardname;
						formConfigETH0.checkBox_dhcp.Checked = current_eth_device.Network.dhcp;
						formConfigETH0.textBox_bc_ip_addr.Text = current_eth_device.Network.ip;
						formConfigETH0.textBox_bc_net_mask.Text = current_eth_device.Network.netmask;
						formConfigETH0.textBox_bc_std_gtw.Text = current_eth_device.Network.gateway;
						formConfigETH0.textBox_bc_tcp_port.Text = current_eth_device.Network.tcp_port.ToString();
					}
				);
				DT_FormUtils.SetControl(formConfigETH0.button_bc_apply, false, false);
				// The authentication button is hidden here and offered only in edit mode (7030).
				DT_FormUtils.SetControl(button_authentification, false);
				SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.ConfigETH.Event.Select));
				DT_FormUtils.SetControl(button_smRight, false, true);
				mainThreadState = 7021;
				break;
			#endregion
			#region State: 7030 "ETH edit network settings"
			case 7030:
				// Enables the broadcast edit fields; the Edit button is disabled so edit mode is
				// not entered again.
				formConfigETH0.GUISetBCControl(true);
				DT_FormUtils.SetControl(formConfigETH0.button_bc_edit, false);
				GUISetText(LocRM.GetString(proj_LocationKeys.ConfigETH.Header.ConfigMessage), LocRM.GetString(proj_LocationKeys.ConfigETH.Text.GroupBoxHeader));
				SetLabel(LABEL_TYPE.ALL, "");
				// a write protected module is authenticated first (7100)
				button_authentification.Click -= button_authentification_bc_set;
				button_authentification.Click += button_authentification_bc_set;
				DT_FormUtils.SetControl(button_authentification, LocRM.GetString(proj_LocationKeys.General.Button.StartAuth));
				DT_FormUtils.SetControl(button_smRight, false, false);
				mainThreadState = 7021;
				break;
			#endregion
			#region State: 7035 "ETH apply network settings by broadcast"
			case 7035:
				// The inputs are copied into locals through ThreadInvoke, so the checks and writes
				// below do not touch the controls.
				string bc_boardname = "", bc_ip = "", bc_mask = "", bc_gw = "", bc_port = "";
				bool bc_dhcp = false;
				DT_FormUtils.ThreadInvoke(formConfigETH0,
					() =>
					{
						bc_boardname = formConfigETH0.textBox_bc_boardname.Text;
						bc_dhcp = formConfigETH0.checkBox_dhcp.Checked;
						bc_ip = formConfigETH0.textBox_bc_ip_addr.Text;
						bc_mask = formConfigETH0.textBox_bc_net_mask.Text;
						bc_gw = formConfigETH0.textBox_bc_std_gtw.Text;
						bc_port = formConfigETH0.textBox_bc_tcp_port.Text;
					}
				);
				string bc_error = null;
				// With DHCP on, address, mask and gateway are not checked, but the port always is;
				// for example DHCP with IP text "abc" and port 70000 fails only on the port.
				if (!bc_dhcp && DT_StringUtils.dt_check_string_is_ip(bc_ip) != 0)
					bc_error = proj_LocationKeys.ConfigETH.BCError.InvalidIp;
				else if (!bc_dhcp && DT_StringUtils.dt_check_string_is_ip(bc_mask) != 0)
					bc_error = proj_LocationKeys.ConfigETH.BCError.InvalidSn;
				else if (!bc_dhcp && DT_StringUtils.dt_check_string_is_ip(bc_gw) != 0)
					bc_error = proj_LocationKeys.ConfigETH.BCError.InvalidGw;
				else if (DT_StringUtils.dt_check_string_is_valid_numeric(bc_port, 1, 65535) != 0)
					bc_error = proj_LocationKeys.ConfigETH.BCError.InvalidPort;
				// On a validation error nothing is sent and the user's input stays in the fields
				// for correction.
				if (bc_error != null)
				{
					SetLabel(LABEL_TYPE.ERROR, LocRM.GetString(bc_error));
					mainThreadState = 7021;
					break;
				}

				SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.ConfigETH.Event.TransferData));
				// The buttons stay disabled through the transfer; they come back at the error
				// branch below or after the restart wait in 7010.
				SetSMButtons(false);
				string bc_mac = current_eth_device.Network.mac;
				// The writes stop at the first failure, skip the static IP fields when DHCP is on,
				// and end with evnolio_bc_eth0_config for the device.
				if (DT_BCFunctions.evnolio_bc_set_string_parameter(bc_mac, DT_BCFunctions.BCMParameters.BCM_PARAM_BOARD_NAME, bc_boardname) != 0)
					bc_error = proj_LocationKeys.ConfigETH.BCError.SetBoardname;
				else if (DT_BCFunctions.evnolio_bc_set_string_parameter(bc_mac, DT_BCFunctions.BCMParameters.BCM_PARAM_DHCP_MODE, bc_dhcp ? "1" : "0") != 0)
					bc_error = proj_LocationKeys.ConfigETH.BCError.SetDHCP;
				else if (!bc_dhcp && DT_BCFunctions.evnolio_bc_set_string_parameter(bc_mac, DT_BCFunctions.BCMParameters.BCM_PARAM_IP, bc_ip) != 0)
					bc_error = proj_LocationKeys.ConfigETH.BCError.SetIp;
				else if (!bc_dhcp && DT_BCFunctions.evnolio_bc_set_string_parameter(bc_mac, DT_BCFunctions.BCMParameters.BCM_PARAM_NET_MASK, bc_mask) != 0)
					bc_error = proj_LocationKeys.ConfigETH.BCError.SetSn;
				else if (!bc_dhcp && DT_BCFunctions.evnolio_bc_set_string_parameter(bc_mac, DT_BCFunctions.BCMParameters.BCM_PARAM_GATEWAY, bc_gw) != 0)
					bc_error = proj_LocationKeys.ConfigETH.BCError.SetGw;
				else if (DT_BCFunctions.evnolio_bc_set_string_parameter(bc_mac, DT_BCFunctions.BCMParameters.BCM_PARAM_TCP_PORT, bc_port) != 0)
					bc_error = proj_LocationKeys.ConfigETH.BCError.SetPort;
				else if (DT_BCFunctions.evnolio_bc_eth0_config(bc_mac) != 0)
					bc_error = proj_LocationKeys.ConfigETH.BCError.ETH0Cfg;
				if (bc_error != null)
				{
					SetSMButtons(true);
					SetLabel(LABEL_TYPE.ERROR, LocRM.GetString(bc_error));
					mainThreadState = 7021;
					break;
				}
				// After a successful transfer no further authentication is offered while the
				// device restarts.
				DT_FormUtils.SetControl(button_authentification, false);
				mainThreadState = 7010;
				break;
			#endregion
			#region State: 7010 "ETH wait for the device restart"
			case 7010:
				// Blocks this thread for TIME_SEC_REBOOT_ETH_DEVICE seconds, showing the remaining
				// count each second (for example 3, 2, 1), then rescans so the grid shows the new
				// settings.
				for (int s = DT.Const.TIME_SEC_REBOOT_ETH_DEVICE; s > 0; s--)
				{
					SetLabel(LABEL_TYPE.INFO, string.Format(LocRM.GetString(proj_LocationKeys.ConfigETH.Event.WaitBCRestart), s));
					Thread.Sleep(1000);
				}
				SetSMButtons(true);
				mainThreadState = 7020;
				break;
			#endregion
			#region State: 7050 "ETH identify"
			case 7050:
				// Identify blinks 10 times with 1000 ms on and off; 7052 sends a count and times
				// of 0.
				formConfigETH0.GUISetIdentifyControl(true);
				EventGUIETHIdenifyDevice(10, 1000, 1000);
				mainThreadState = 7021;
				break;
			case 7052:
				EventGUIETHIdenifyDevice(0, 0, 0);
				formConfigETH0.GUISetIdentifyControl(false);
				mainThreadState = 7021;
				break;
			#endregion
			#region State: 7000 "ETH DELIB entry"
			// The registry entry of module.id / module.nr (EventGUIETHModuleNrChanged reads it when
			// the module number is set); a device chosen in the scan gives its address.
			case 7000:
				banner.manualURL = "http://manuals.example/de/manual_delib/index.html?modul_konfiguration_ethernet.htm";
				progressBarTopNavi.SetActive(1);
				// Reached from 7021 and also back from 7090, so the form is recreated only if it
				// was closed.
				if (formConfigETH0 == null || formConfigETH0.IsDisposed)
				{
					OpenForm(FormType.CONFIG_ETH, () => DT_FormUtils.CreateControl(this, formConfigETH0, new Point(SubFormPosX, 225)));
				}
				GUISetText(LocRM.GetString(proj_LocationKeys.ConfigETH.Intro.Header), LocRM.GetString(proj_LocationKeys.ConfigETH.Event.Config));
				SetLabel(LABEL_TYPE.ALL, "");
				DT_FormUtils.SetControl(button_authentification, false);
				DT_FormUtils.ThreadInvoke(formConfigETH0, () => formConfigETH0.tabControl_configETH.SelectedIndex = FormConfigETH0.TAB_ETH_CONFIG);
				formConfigETH0.GUISetNetworkControl(true);
				formConfigETH0.GUISetEncryptionControl(true);

				// Command 9 turns module.id into a name, used in the module-number entries, for
				// example name + "(0)".
				DeLib.DeLibNETExtended.DapiInternCommand(9, "", "", strValue, (uint)strValue.Length, ref module.id);
				module.name = DT_ConvertUtils.ConvertByteArrayToString(strValue, (uint)strValue.Length);
				// The encryption entries carry values 0, 1 and 2, which EventGUIETHConfigChanged
				// copies into cfg_registry.encryption_type.
				DT_FormUtils.ControlAndList_Clear(formConfigETH0.comboBox_enc_mode, ref comboVal_enc_mode);
				DT_FormUtils.ControlAndList_Add(formConfigETH0.comboBox_enc_mode, "No Encryption", ref comboVal_enc_mode, 0);
				DT_FormUtils.ControlAndList_Add(formConfigETH0.comboBox_enc_mode, "Normal Encryption", ref comboVal_enc_mode, 1);
				DT_FormUtils.ControlAndList_Add(formConfigETH0.comboBox_enc_mode, "Admin Encryption", ref comboVal_enc_mode, 2);
				DT_FormUtils.ControlAndList_Clear(formConfigETH0.comboBox_module, ref comboVal_module);
				// Offers module numbers 0 to MODULE_NR_MAX - 1.
				for (UInt32 i = 0; i < MODULE_NR_MAX; i++)
				{
					DT_FormUtils.ControlAndList_Add(formConfigETH0.comboBox_module, module.name + "(" + i + ")", ref comboVal_module, i);
				}
				// selecting the number reads the stored entry (queued by the combo box)
				DT_FormUtils.ControlAndList_SetIndex(formConfigETH0.comboBox_module, comboVal_module, module.nr);
				// Only after a scan selection are the address and Enabled set from the device,
				// through eventActionList, added after the number selection above.
				if (current_eth_device.Network.mac != "")
				{
					// A DHCP device is entered by its board name with the hostname box ticked, a
					// static one by its IP address.
					string eth_host = current_eth_device.Network.dhcp ? current_eth_device.BoardName.boardname : current_eth_device.Network.ip;
					eventActionList.Add(new EventAction(null, () => DT_FormUtils.ThreadInvoke(formConfigETH0,
						() =>
						{
							formConfigETH0.textBox_ipaddr.Text = eth_host;
							formConfigETH0.checkBox_hostname.Checked = current_eth_device.Network.dhcp;
							formConfigETH0.checkBox_enabled.Checked = true;
						})));
				}

				// The left button label matches 7001: Back returns to the scan for a new
				// configuration, otherwise to the main menu.
				if (module.newcfg) DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Back));
				else DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Mainmenu));
				DT_FormUtils.SetControl(button_smMid, LocRM.GetString(proj_LocationKeys.General.Button.Test));
				DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Finish));
				DT_FormUtils.SetControl(button_smRight, false, true);
				mainThreadState = 7001;
				break;
			#endregion
			#region State: 7001 "ETH DELIB entry input"
			case 7001:
				onkey = GUIGetKeyPressed();
				switch (onkey)
				{
					case 1:
						mainThreadState = module.newcfg ? 7020u : 2100u;
						break;
					case 2:
						// test_com carries the choice into 7005, which after saving goes to the
						// test (7015) or finishes (8000).
						test_com = true;
						mainThreadState = 7005;
						break;
					case 3:
						test_com = false;
						mainThreadState = 7005;
						break;
				}
				break;
			#endregion
			#region State: 7005 "ETH validate and save"
			case 7005:
				// Copies the form into cfg_registry first; port and timeout are checked as text
				// because the copy stores 0 for text that does not parse.
				EventGUIETHConfigChanged();
				string cfg_error = null;
				// A disabled entry is saved without checking its address, port, timeout or
				// password.
				if (cfg_registry.enabled == 1)
				{
					// The hostname box selects the rule: hostname syntax when ticked, IP syntax
					// otherwise.
					if (formConfigETH0.checkBox_hostname.Checked ? DT_StringUtils.dt_check_string_is_hostname(cfg_registry.hostname) != 0 : DT_StringUtils.dt_check_string_is_ip(cfg_registry.hostname) != 0)
						cfg_error = formConfigETH0.checkBox_hostname.Checked ? proj_LocationKeys.ConfigETH.Error.Hostname : proj_LocationKeys.ConfigETH.Error.Ip;
					else if (DT_StringUtils.dt_check_string_is_valid_numeric(formConfigETH0.textBox_port.Text, 1, 65535) != 0)
						cfg_error = proj_LocationKeys.ConfigETH.Error.Port;
					else if (DT_StringUtils.dt_check_string_is_valid_numeric(formConfigETH0.textBox_timeout.Text, 1, UInt32.MaxValue) != 0)
						cfg_error = proj_LocationKeys.ConfigETH.Error.Timeout;
					else if (cfg_registry.encryption_type != 0 && cfg_registry.encryption_password == "")
						cfg_error = proj_LocationKeys.ConfigETH.Error.EncryptionPW;
				}
				if (cfg_error != null)
				{
					SetLabel(LABEL_TYPE.ERROR, LocRM.GetString(cfg_error));
					mainThreadState = 7001;
					break;
				}
				// On failure SaveConfigToRegistry has already shown a message box, so the state
				// only returns to input.
				if (SaveConfigToRegistry(3) != 0)
				{
					mainThreadState = 7001;
					break;
				}
				mainThreadState = test_com ? 7015u : 8000u;
				break;
			#endregion
			#region State: 7015 "ETH test"
			// encrypted open, then a plain one to tell a wrong password apart
			case 7015:
				// The return value is not used here; the test shows its result in the labels.
				EventTestCommunicationETH(cfg_registry);
				mainThreadState = 7001;
				break;
			#endregion
			#region State: 7060 "ETH temporary admin"
			// Opens the module without encryption and gives it the password of the entry.
			case 7060:
				EventGUIETHConfigChanged();
				// The buttons are enabled again one step later, in 7070.
				SetSMButtons(false);
				DeLib.DeLibNET.DAPI_OPENMODULEEX_STRUCT od_admin = new DeLib.DeLibNET.DAPI_OPENMODULEEX_STRUCT();
				od_admin.address = cfg_registry.hostname;
				od_admin.portno = cfg_registry.port;
				od_admin.timeout = cfg_registry.timeout;
				// The module is opened without encryption so it can be given the password of the
				// entry.
				od_admin.encryption_type = 0;
				uint handle_admin = DeLib.DeLibNET.DapiOpenModuleEx(29, 0, od_admin, 0);
				DeLib.DeLibNET.DapiClearLastError();
				if (handle_admin == 0)
				{
					SetLabel(LABEL_TYPE.ERROR, LocRM.GetString(proj_LocationKeys.ConfigETH.Event.TempAdminActivateERR));
				}
				else
				{
					// A nonzero return or a pending DELIB error both count as failure.
					if (DT_ETH.SetParameter(handle_admin, ETH_PARAM_ENCRYPTION_PASSWORD, cfg_registry.encryption_password) != 0 || DELIB_UTILITIES.IsErrorWithoutMessage())
						SetLabel(LABEL_TYPE.ERROR, LocRM.GetString(proj_LocationKeys.ConfigETH.Event.TempAdminSetEncSettingERR));
					else
						SetLabel(LABEL_TYPE.OK, LocRM.GetString(proj_LocationKeys.ConfigETH.Event.TempAdminSuccesful));
					// Closed only here, because a failed open leaves no handle.
					DeLib.DeLibNET.DapiCloseModule(handle_admin);
				}
				mainThreadState = 7070;
				break;
			case 7070:
				SetSMButtons(true);
				mainThreadState = 7001;
				break;
			#endregion
			#region State: 7080 "ETH I/O channel names"
			case 7080:
				EventGUIETHConfigChanged();
				DeLib.DeLibNET.DAPI_OPENMODULEEX_STRUCT od_io = new DeLib.DeLibNET.DAPI_OPENMODULEEX_STRUCT();
				od_io.address = cfg_registry.hostname;
				od_io.portno = cfg_registry.port;
				od_io.timeout = cfg_registry.timeout;
				od_io.encryption_type = cfg_registry.encryption_type;
				od_io.encryption_password = cfg_registry.encryption_password;
				// This handle stays open through 7082, 7083 and 7090 and is closed when Back
				// leaves 7090.
				module.handle = DeLib.DeLibNET.DapiOpenModuleEx(29, 0, od_io, 0);
				DeLib.DeLibNET.DapiClearLastError();
				// If the module cannot be opened, no name page is shown and control returns to the
				// DELIB entry input.
				if (module.handle == 0)
				{
					SetLabel(LABEL_TYPE.ERROR, LocRM.GetString(proj_LocationKeys.General.TestCom.Error));
					mainThreadState = 7001;
					break;
				}
				GUISetText(LocRM.GetString(proj_LocationKeys.ConfigETH.IOName.Header), "");
				DT_FormUtils.SetControl(formConfigETH0.label_range, LocRM.GetString(proj_LocationKeys.ConfigETH.IOName.Type));
				DT_FormUtils.SetControl(formConfigETH0.label_Namearea, LocRM.GetString(proj_LocationKeys.ConfigETH.IOName.Area));
				DT_FormUtils.SetControl(formConfigETH0.label_channels_a, LocRM.GetString(proj_LocationKeys.ConfigETH.IOName.Channel));
				DT_FormUtils.SetControl(formConfigETH0.label_channels_b, LocRM.GetString(proj_LocationKeys.ConfigETH.IOName.Channel));
				DT_FormUtils.SetControl(formConfigETH0.label_names_a, LocRM.GetString(proj_LocationKeys.ConfigETH.IOName.Name));
				DT_FormUtils.SetControl(formConfigETH0.label_names_b, LocRM.GetString(proj_LocationKeys.ConfigETH.IOName.Name));
				DT_FormUtils.ThreadInvoke(formConfigETH0, () => formConfigETH0.tabControl_configETH.SelectedIndex = FormConfigETH0.TAB_ETH_IO_NAME);
				DT_FormUtils.ThreadInvoke(formConfigETH0.comboBox_io_type, () => formConfigETH0.comboBox_io_type.Items.Clear());
				// The returned list is indexed by the type combo's SelectedIndex in 7082 and 7083,
				// so both must keep the same order.
				moduleIOs = FormConfigIONamesUtils.CheckConfigSubModule(module.handle, formConfigETH0.comboBox_io_type);
				DT_FormUtils.SetControl(button_smLeft, LocRM.GetString(proj_LocationKeys.General.Button.Back));
				DT_FormUtils.SetControl(button_smMid, "");
				DT_FormUtils.SetControl(button_smRight, LocRM.GetString(proj_LocationKeys.General.Button.Save));
				// choosing the type fills the channel areas (7082), the area the names (7083)
				if (moduleIOs.Count != 0)
					DT_FormUtils.ThreadInvoke(formConfigETH0.comboBox_io_type, () => formConfigETH0.comboBox_io_type.SelectedIndex = 0);
				mainThreadState = 7090;
				break;
			case 7082:
				// Stays -1 when nothing is selected, and then the channel areas are left
				// unchanged.
				int io_idx = -1;
				DT_FormUtils.ThreadInvoke(formConfigETH0.comboBox_io_type, () => io_idx = formConfigETH0.comboBox_io_type.SelectedIndex);
				if (io_idx >= 0)
					FormConfigIONamesUtils.FillComboBoxWithChannelNames(formConfigETH0.comboBox_ChannelArea, moduleIOs[io_idx].amount_channel, MAX_CH_PER_FORM);
				mainThreadState = 7090;
				break;
			case 7083:
				int io_type_idx = -1;
				DT_FormUtils.ThreadInvoke(formConfigETH0.comboBox_io_type, () => io_type_idx = formConfigETH0.comboBox_io_type.SelectedIndex);
				if (io_type_idx < 0)
				{
					mainThreadState = 7090;
					break;
				}
				// Kept in a field so 7090 saves names for the same I/O type that was shown.
				io = moduleIOs[io_type_idx];
				uint ch_start = 0, ch_end = 0;
				FormConfigIONamesUtils.GetLoopValuesFromComboBox(formConfigETH0.comboBox_ChannelArea, io.amount_channel, MAX_CH_PER_FORM, ref ch_start, ref ch_end);
				// Each of the MAX_CH_PER_FORM slots shows a channel or is hidden; for example
				// ch_start 16 and ch_end 20 show CH 17 to CH 20 in slots 0 to 3.
				for (uint slot = 0; slot < MAX_CH_PER_FORM; slot++)
				{
					uint ch = ch_start + slot;
					bool used = ch < ch_end;
					// The slot controls are found by name, label_Name{slot} and tb_ch_name_{slot}.
					Control name_label = DT_FormUtils.GetElementByName(formConfigETH0, "label_Name" + slot);
					Control name_box = DT_FormUtils.GetElementByName(formConfigETH0, "tb_ch_name_" + slot);
					DT_FormUtils.SetControl(name_label, used);
					DT_FormUtils.SetControl(name_box, used);
					if (used)
					{
						DT_FormUtils.SetControl(name_label, "CH " + (ch + 1).ToString("00"));
						string ch_name = FormConfigIONamesUtils.GetChannelName(io.io_type, ch);
						DT_FormUtils.ThreadInvoke(name_box, () => name_box.Text = ch_name);
					}
				}
				mainThreadState = 7090;
				break;
			#endregion
			#region State: 7090 "ETH I/O channel names input"
			case 7090:
				onkey = GUIGetKeyPressed();
				switch (onkey)
				{
					case 1:
						// Closes the handle opened in 7080 before 7000 rebuilds the DELIB entry
						// page.
						DeLib.DeLibNET.DapiCloseModule(module.handle);
						mainThreadState = 7000;
						break;
					case 3:
						// The area is read again from the combo at save time; ch - save_start
						// gives the same slot that 7083 filled.
						uint save_start = 0, save_end = 0;
						uint save_error = 0;
						FormConfigIONamesUtils.GetLoopValuesFromComboBox(formConfigETH0.comboBox_ChannelArea, io.amount_channel, MAX_CH_PER_FORM, ref save_start, ref save_end);
						for (uint ch = save_start; ch < save_end; ch++)
						{
							Control name_box = DT_FormUtils.GetElementByName(formConfigETH0, "tb_ch_name_" + (ch - save_start));
							string ch_name = "";
							DT_FormUtils.ThreadInvoke(name_box, () => ch_name = name_box.Text);
							// Errors are ORed, so every channel is still written and any failure
							// makes the result nonzero.
							save_error |= FormConfigIONamesUtils.ModuleConfigWrite(module.handle, FormConfigIONamesUtils.GetIOTypeKey(io.io_type), ch_name, ch);
						}
						if (save_error == 0)
							SetLabel(LABEL_TYPE.OK, LocRM.GetString(proj_LocationKeys.ConfigETH.Event.ChannelNameSaved));
						else
							SetLabel(LABEL_TYPE.ERROR, LocRM.GetString(proj_LocationKeys.General.TestCom.Error));
						// After saving the state stays at 7090 for more edits or Back.
						break;
				}
				break;
			#endregion
			#region State: 7100 "ETH authentication"
			// Started by the authentication button (Authentification(7035, 7024, 2)): Continue
			// applies the settings, the button stops it and goes back to the device.
			case 7100:
				// Shows the write-protection prompt and enables Continue for 7101.
				SetLabel(LABEL_TYPE.INFO, LocRM.GetString(proj_LocationKeys.ConfigETH.Event.WPAuthen));
				DT_FormUtils.SetControl(button_smRight, false, true);
				mainThreadState = 7101;
				break;
			case 7101:
				onkey = GUIGetKeyPressed();
				// Other keys, and Continue while authentication is not enabled, leave the state at
				// 7101; Continue also resets the button label to StartAuth.
				if (onkey == 3 && auth.enabled)
				{
					DT_FormUtils.SetControl(button_authentification, LocRM.GetString(proj_LocationKeys.General.Button.StartAuth));
					auth.Go(true);
				}
				else if (onkey == 1)
				{
					mainThreadState = 2100;
				}
				break;
			#endregion
		}
	}
}
