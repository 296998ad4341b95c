/*
 * Picks and shows the configuration window that fits a module's interface type, either as a
 * free-standing window or embedded inside a host form. A type query through
 * DeLibNETExtended.DapiInternCommand selects one of the serial, CAN, USB or Ethernet sub-forms.
 * The instance handler keeps the embedded sub-forms in fields so it can close them before opening
 * a new one. Shared helpers compare and copy configuration records, test a module by reading its
 * firmware version, blink a button on a worker thread, and check list-box selections on the UI
 * thread.
 */
using System;
using System.Windows.Forms;
using DeLib;
using System.Drawing;
using System.Threading;

public class FormDelibConfig : Form
{
	#region Constants
	/// <summary>
	/// When passed as both moduleID and moduleNr, dt_config_handler only closes the open sub-forms
	/// and returns without opening a new one.
	/// </summary>
	public const uint CMD_FORM_RESET = 0x1000;
	/// <summary>
	/// When passed as both moduleID and moduleNr, the instance dt_config_handler opens the Ethernet
	/// sub-form with these codes instead of querying the module type.
	/// </summary>
	public const uint CMD_SCAN_ETH = 0x2000;
	public const string MSG_OK_SAVE_CONFIG = "Configuration has been saved successfully!";
	public const string MSG_ERROR_VALUE_INVALID = "Error while saving Configuration!\nAt least one value isn't valid!";
	public const string MSG_ERROR_SAVE_CONFIG = "Error while saving Configuration!\nPlease check if you have administration rights";
	public const string MSG_ERROR_BC = "Error while broadcasting on MAC ";
	public const string MSG_OK_BC = "Configuration has been saved successfully!";
	public const string MSG_WARNING_BC_VALUE_NOT_CHANGED = "Configuration hasn't been edited!";
	public const string MSG_WARNING_VALUE_NOT_SAVED = "Current Configuration hasn't been saved!\nDo you want to save?";
	public const string MSG_ERROR_NO_MODULE_SELECTED = "Error - No Module selected!";
	public const string MSG_OK_USB_MOD_NR_SAVE = "Configuration has been saved successfully!";
	public const string MSG_ERROR_USB_MOD_NR_SAVE = "Error while saving Configuration!";
	public const string MSG_ERROR_NO_MODULE_FOUND = "Error - No Modules found!";
	public const string MSG_ERROR_NO_MODULE_NR_SELECTED = "Error - New Module-Nr is not selected!";
	public const int CONFIG_FORM_WIDTH = 625;
	public const int CONFIG_FORM_HEIGHT_CAN_SER = 165;
	public const int CONFIG_FORM_HEIGHT_USB = 572;
	public const int CONFIG_FORM_HEIGHT_ETH_EXT = 615;
	public const int CONFIG_FORM_HEIGHT_ETH_STD = 340;
	public const uint MODULE_NR_MAX = 16;
	public const uint RETRY_MAX = 10;
	public const uint ETH_TIMEOUT_MIN = 5;
	public const uint ETH_TIMEOUT_MAX = 30000;
	public const uint ETH_PORT_MIN = 1024;
	public const uint ETH_PORT_MAX = 65535;
	#endregion
	#region Variables
	private FormDelibConfig_SER formDelibConfig_SER;
	private FormDelibConfig_ETH formDelibConfig_ETH;
	private FormDelibConfig_CAN formDelibConfig_CAN;
	private FormDelibConfig_USB formDelibConfig_USB;

	public uint moduleID;
	public string moduleName;
	public Thread scanModulesThread;
	public bool scanModulesThread_FlagStop;

	/// <summary>
	/// currentConfig is the edited copy and registryConfig the stored one; CompareConfig finds
	/// unsaved edits and CopyCurrentConfigToRegistryConfig marks them as saved.
	/// </summary>
	public Configuration currentConfig;
	public Configuration registryConfig;
	#endregion
	#region Configuration
	public class Configuration
	{
		public string hostname;
		public uint port;
		public uint enabled;
		public uint retry;
		public uint timeout;
		public uint encryption_type;
		public string encryption_password;
	}
	/// <summary>
	/// Returns 1 at the first field that differs and 0 only when all seven fields match. Strings
	/// are compared by value, and two nulls count as equal.
	/// </summary>
	public uint CompareConfig(Configuration registry, Configuration current)
	{
		// if any value is different: return '1', else return '0'
		if (registry.hostname != current.hostname) return 1;
		if( registry.port != current.port) return 1;
		if( registry.enabled != current.enabled) return 1;
		if( registry.retry != current.retry) return 1;
		if( registry.timeout != current.timeout) return 1;
		if( registry.encryption_type != current.encryption_type) return 1;
		if (registry.encryption_password != current.encryption_password) return 1;
		return 0;
	}
	/// <summary>
	/// Copies all seven fields, so a CompareConfig call straight afterwards with the same pair
	/// returns 0.
	/// </summary>
	public void CopyCurrentConfigToRegistryConfig(Configuration registry, Configuration current)
	{
		registry.hostname = current.hostname;
		registry.port = current.port;
		registry.enabled = current.enabled;
		registry.retry = current.retry;
		registry.timeout = current.timeout;
		registry.encryption_type = current.encryption_type;
		registry.encryption_password = current.encryption_password;
	}
	#endregion
	#region Test
	/// <summary>
	/// Returns 0 only when the module opens and reports a nonzero firmware version, and 1 in every
	/// other case. A failed open gives a handle of 0, and a firmware read that throws is treated as
	/// version 0.
	/// </summary>
	public uint TestCommunication(uint module_id, uint module_nr)
	{
		uint ret;
		byte[] args = new byte[1];
		float module_firmware;

		ret = DeLibNET.DapiOpenModule(module_id, module_nr);
		DeLibNET.DapiClearLastError();
		if (ret != 0)
		{
			try
			{
				module_firmware = DELIB_UTILITIES.FirmwareVersionMainModuleGet(ret);
			}
			catch (Exception)
			{
				module_firmware = 0;
			}
			
			// The module is closed whether or not the firmware read succeeded, and before the
			// message box, so no handle stays open while the dialog waits.
			DeLibNET.DapiCloseModule(ret);
			if (module_firmware != 0)
			{
				// Format "0.00" followed by Replace makes the separator a dot in any culture, for
				// example 1.5 becomes "1,50" and then "1.50".
				MessageBox.Show("Communication with module is OK.\n\nCurrent Firmware: " + module_firmware.ToString("0.00").Replace(',', '.'));
				return 0;
			}
			
		}
		return 1;
	}
	#endregion
	#region ButtonBlink
	/// <summary>
	/// Disables a button and toggles its FlatStyle on a worker thread until End is called, then
	/// restores the button. All changes go through Invoke because the thread does not own the
	/// control.
	/// </summary>
	public class ButtonBlink
	{
		private Button btn;
		private Thread buttonBlinkThread;
		private bool buttonBlinkThread_isActive;
		private bool flagChangeText;
		private string textWhileBlinking;
		private string textOriginial;
		public ButtonBlink(Button _btn)
		{
			btn = _btn;
			flagChangeText = false;
		}
		public ButtonBlink(Button _btn, string _textWhileBlinking)
		{
			btn = _btn;
			textWhileBlinking = _textWhileBlinking;
			flagChangeText = true;
		}
		/// <summary>
		/// Only clears the flag; the loop notices it at its next check, up to about 400 ms later.
		/// </summary>
		public void End()
		{
			buttonBlinkThread_isActive = false;
		}
		public void Start()
		{
			buttonBlinkThread = new Thread(Blink);
			buttonBlinkThread_isActive = true;
			buttonBlinkThread.Start();
		}
		/// <summary>
		/// Because the loop is a do-while, the button blinks for at least one full cycle even if
		/// End is called right away. Any exception, such as Invoke on a disposed button, ends the
		/// method silently and skips the later restore steps.
		/// </summary>
		private void Blink()
		{
			try
			{
				btn.Invoke((MethodInvoker)delegate { btn.Enabled = false; });
				if (flagChangeText)
				{
					btn.Invoke((MethodInvoker)delegate { textOriginial = btn.Text; });
					btn.Invoke((MethodInvoker)delegate { btn.Text = textWhileBlinking; });
				}
				do
				{
					btn.Invoke((MethodInvoker)delegate { btn.FlatStyle = FlatStyle.Popup; });
					Thread.Sleep(200);
					btn.Invoke((MethodInvoker)delegate { btn.FlatStyle = FlatStyle.Standard; });
					Thread.Sleep(200);

				} while (buttonBlinkThread_isActive);
				if (flagChangeText)
				{
					btn.Invoke((MethodInvoker)delegate { btn.Text = textOriginial; });
				}
				btn.Invoke((MethodInvoker)delegate { btn.Enabled = true; });
			}
			catch (Exception)
			{
			}
		}
	}
	#endregion
	#region public methods
	/// <summary>
	/// Runs the check on the UI thread with Invoke, so it can be called from a worker thread.
	/// Returns 1 and shows an error when nothing is selected, otherwise 0.
	/// </summary>
	public uint CheckListBoxEmptyItemIsSelected(ListBox listBox)
	{
		uint ret = 0;
		listBox.Invoke((MethodInvoker)delegate
		{
			if (listBox.SelectedIndex == -1)
			{
				MessageBox.Show(MSG_ERROR_NO_MODULE_SELECTED);
				ret = 1;
			}
		});
		return ret;
	}
	public void btn_show_config_Click(object sender, EventArgs e)
	{
		dt_config_handler(0x5, 0);
	}
	/// <summary>
	/// Static variant that opens the matching sub-form as its own window (last constructor argument
	/// true) and keeps no reference to it. A result outside 1 to 4 opens nothing.
	/// </summary>
	public static void dt_config_handler(uint moduleID, uint moduleNr)
	{
		if ((moduleID == CMD_FORM_RESET) && (moduleNr == CMD_FORM_RESET))
		{
			return;
		}

		// moduleID is passed by ref, so the constructors below receive whatever value this call
		// leaves in it.
		switch (DeLibNETExtended.DapiInternCommand(11, "", "",
			new byte[1], 0, ref moduleID))
		{
			case 4:

				FormDelibConfig_SER formDelibConfig_SER = new FormDelibConfig_SER(moduleID, moduleNr, true);
				formDelibConfig_SER.Show();
				break;

			case 1:

				FormDelibConfig_CAN formDelibConfig_CAN = new FormDelibConfig_CAN(moduleID, moduleNr, true);
				formDelibConfig_CAN.Show();
				break;

			case 2:

				FormDelibConfig_USB formDelibConfig_USB = new FormDelibConfig_USB(moduleID, moduleNr, true);
				formDelibConfig_USB.Show();
				break;

			case 3:

				FormDelibConfig_ETH formDelibConfig_ETH = new FormDelibConfig_ETH(moduleID, moduleNr, true);
				formDelibConfig_ETH.Show();
				break;
		}
	}
	#endregion
	#region dt_methods
	public void CreateConfigButton(Form mainForm, Point locationInMainForm)
	{
		Button btnConfig = new Button();
		btnConfig.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		btnConfig.Location = locationInMainForm;
		btnConfig.Name = "btn_show_config";
		btnConfig.Size = new System.Drawing.Size(158, 23);
		btnConfig.Text = "Module Configuration";
		btnConfig.UseVisualStyleBackColor = true;
		btnConfig.Click += btn_show_config_Click;

		mainForm.Controls.Add(btnConfig);
	}
	/// <summary>
	/// Embedded variant: it first closes every sub-form it opened before, so only one stays on the
	/// host form. It then handles the reset and Ethernet-scan command pairs, or queries the module
	/// type.
	/// </summary>
	public void dt_config_handler(Form mainForm, Point locationInMainForm, uint moduleID, uint moduleNr)
	{
		// Close goes through mainForm.Invoke so this method can be called from a non-UI thread.
		if (formDelibConfig_SER != null) 
			mainForm.Invoke((MethodInvoker)delegate { formDelibConfig_SER.Close(); });
		if (formDelibConfig_ETH != null)
			mainForm.Invoke((MethodInvoker)delegate { formDelibConfig_ETH.Close(); });
		if (formDelibConfig_CAN != null)
			mainForm.Invoke((MethodInvoker)delegate { formDelibConfig_CAN.Close(); });
		if (formDelibConfig_USB != null)
			mainForm.Invoke((MethodInvoker)delegate { formDelibConfig_USB.Close(); });

		if ((moduleID == CMD_FORM_RESET) && (moduleNr == CMD_FORM_RESET))
		{
			return;
		}
		if((moduleID == CMD_SCAN_ETH) && (moduleNr == CMD_SCAN_ETH))
		{
			formDelibConfig_ETH = new FormDelibConfig_ETH(CMD_SCAN_ETH, CMD_SCAN_ETH, false);
			dt_form_in_form(mainForm, formDelibConfig_ETH, locationInMainForm);
			return;
		}

		switch (DeLibNETExtended.DapiInternCommand(11, "", "",
			new byte[1], 0, ref moduleID))
		{
			case 4:
            
				formDelibConfig_SER = new FormDelibConfig_SER(moduleID, moduleNr, false);
				dt_form_in_form(mainForm, formDelibConfig_SER, locationInMainForm);
				break;

			case 1:
            
				formDelibConfig_CAN = new FormDelibConfig_CAN(moduleID, moduleNr, false);
				dt_form_in_form(mainForm, formDelibConfig_CAN, locationInMainForm);
				break;

			case 2:

				formDelibConfig_USB = new FormDelibConfig_USB(moduleID, moduleNr, false);
				dt_form_in_form(mainForm, formDelibConfig_USB, locationInMainForm);
				break;

			case 3:
            
				formDelibConfig_ETH = new FormDelibConfig_ETH(moduleID, moduleNr, false);
				dt_form_in_form(mainForm, formDelibConfig_ETH, locationInMainForm);

				break;
		}
	}
	/// <summary>
	/// Turns newForm into a borderless child of mainForm at the given location. TopLevel must be
	/// cleared before Parent is set, because WinForms refuses to add a top-level form as a child
	/// control.
	/// </summary>
	public static void dt_form_in_form(Form mainForm, Form newForm, Point locationInMainForm)
	{
		mainForm.Invoke((MethodInvoker)delegate { newForm.TopLevel = false; });
		mainForm.Invoke((MethodInvoker)delegate { newForm.Parent = mainForm; });
		mainForm.Invoke((MethodInvoker)delegate { newForm.FormBorderStyle = FormBorderStyle.None; });
		mainForm.Invoke((MethodInvoker)delegate { newForm.Location = locationInMainForm; });
		mainForm.Invoke((MethodInvoker)delegate { newForm.Show(); });
	}
	#endregion
	#region generated
	/// <summary>
	/// Designer-style setup that only sets a 284 by 262 client size, a fixed single border and the
	/// form name.
	/// </summary>
	private void InitializeComponent()
	{
		this.SuspendLayout();
		// 
		// FormDelibConfig
		// 
		this.ClientSize = new System.Drawing.Size(284, 262);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Name = "FormDelibConfig";
		this.ResumeLayout(false);
	}
	#endregion
}
