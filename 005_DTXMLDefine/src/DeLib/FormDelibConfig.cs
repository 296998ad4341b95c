/*
 * Base form that holds shared constants and configuration helpers for module set-up dialogs, and
 * dispatches to the matching CAN, USB, Ethernet or serial configuration form. Both
 * dt_config_handler variants ask the library (command 11) which interface a module ID uses. The
 * static one opens that form as its own window. The instance one first closes the forms it
 * embedded earlier, then embeds the new form in a host form through dt_form_in_form. Helpers
 * compare and copy Configuration snapshots, test a module by reading its firmware version, and
 * check list selection on the UI thread. ButtonBlink marks a button as busy from a background
 * thread until End is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace DeLib
{
    public class FormDelibConfig : Form
    {
        /*
         * Konstanten
         */
        #region Konstanten

        public const uint CMD_FORM_RESET = 0x1000;
        public const uint CMD_SCAN_ETH = 0x2000;
        public const string MSG_OK_SAVE_CONFIG = "Configuration has been saved successfully!";
        public const string MSG_ERROR_VALUE_INVALID = "Error while saving Configuration!\nAt least one value isn't valid!";
        public const string MSG_ERROR_SAVE_CONFIG = "Error while saving Configuration!\nPlease check if you have administration rights";
        //DeLib_Broadcast
        public const string MSG_ERROR_BC = "Error while broadcasting on MAC ";
        public const string MSG_OK_BC = "Configuration has been saved successfully!";
        public const string MSG_WARNING_BC_VALUE_NOT_CHANGED = "Configuration hasn't been edited!";
        public const string MSG_WARNING_VALUE_NOT_SAVED = "Current Configuration hasn't been saved!\nDo you want to save?";

        //sammel dialoge
        public const string MSG_ERROR_NO_MODULE_SELECTED = "Error - No Module selected!";

        //USB_Mod_Nr
        public const string MSG_OK_USB_MOD_NR_SAVE = "Configuration has been saved successfully!";
        public const string MSG_ERROR_USB_MOD_NR_SAVE = "Error while saving Configuration!";
        public const string MSG_ERROR_NO_MODULE_FOUND = "Error - No Modules found!";
        public const string MSG_ERROR_NO_MODULE_NR_SELECTED = "Error - New Module-Nr is not selected!";


        public const int CONFIG_FORM_WIDTH = 625;
        public const int CONFIG_FORM_HEIGHT_CAN_SER = 165;
        public const int CONFIG_FORM_HEIGHT_USB = 572;
        public const int CONFIG_FORM_HEIGHT_ETH_EXT = 615;
        public const int CONFIG_FORM_HEIGHT_ETH_STD = 340;
        /* max Modul Number for module configuration at user menu (value + 1)*/
        public const uint MODULE_NR_MAX = 0x10;

        public const uint RETRY_MAX = 10;
        public const uint ETH_TIMEOUT_MIN = 5;
        public const uint ETH_TIMEOUT_MAX = 30000;
        public const uint ETH_PORT_MIN = 1024;
        public const uint ETH_PORT_MAX = 65535;
        #endregion
        /// <summary>
        /// Embedded child forms opened by the instance dt_config_handler; each non-null one is
        /// closed before a new form is embedded.
        /// </summary>
        FormDelibConfig_SER formDelibConfig_SER = null;
        FormDelibConfig_ETH formDelibConfig_ETH = null;
        FormDelibConfig_CAN formDelibConfig_CAN = null;
        FormDelibConfig_USB formDelibConfig_USB = null;

        /*
         * Variablen
         */
        #region Variablen
        public uint moduleID;
        public string moduleName;
        public Thread scanModulesThread;
        public bool scanModulesThread_FlagStop;
        /// <summary>
        /// Two snapshots of the same shape, the kind CompareConfig and
        /// CopyCurrentConfigToRegistryConfig work on.
        /// </summary>
        public Configuration currentConfig;
        public Configuration registryConfig;
        #endregion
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

        /*
         * Methoden
         */
        #region Methoden
        public uint CompareConfig(Configuration registry, Configuration current)
        {
            // Returns 1 at the first of the seven fields that differs, and 0 only when all of them
            // match; strings compare by value, so equal text in different instances counts as
            // unchanged.
            if (registry.hostname != current.hostname)
                return 1;
            if (registry.port != current.port)
                return 1;
            if (registry.enabled != current.enabled)
                return 1;
            if (registry.retry != current.retry)
                return 1;
            if (registry.timeout != current.timeout)
                return 1;
            if (registry.encryption_type != current.encryption_type)
                return 1;
            if (registry.encryption_password != current.encryption_password)
                return 1;

            return 0;
        }
        /// <summary>
        /// Copies each field into the existing registry object, so afterwards
        /// CompareConfig(registry, current) returns 0 until current changes again.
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
        /// <summary>
        /// Returns 0 only when the module opens and reports a non-zero firmware version, which is
        /// shown in a message box; every other outcome returns 1 without a message.
        /// </summary>
        public uint TestCommunication(uint module_id, uint module_nr)
        {
            uint dev_handle;
            byte[] buffer = new byte[1];

            //----------------------------------------------------------
            //* Module Oeffnen

            dev_handle = DeLibNET.DapiOpenModule(module_id, module_nr);
            DeLibNET.DapiClearLastError();      //bestehende Fehlermeldage löschen

            // A handle of 0 means the open failed; then nothing is closed and 1 is returned.
            if(dev_handle != 0)
            //read Firmware
            {
            float firmware_version;
            try
            {
                firmware_version = DELIB_UTILITIES.FirmwareVersionMainModuleGet(dev_handle);
            }
            catch (Exception)
            {
                // A failed read is folded into the same 0 value that marks failure below.
                firmware_version = 0;
            }
            // The module is closed before the result is judged, so both the success and failure
            // paths leave it closed.
            DeLibNET.DapiCloseModule(dev_handle);
            if (firmware_version != 0.00)
            {
                MessageBox.Show("Communication with module is OK.\n\n" +
                                "Current Firmware: " + firmware_version.ToString("0.00").Replace(',','.'));
                return 0;
            }
            }
            return 1;
        }

        /// <summary>
        /// Adds a fixed-size bold button to mainForm at the given point; its click runs this
        /// instance's btn_show_config_Click.
        /// </summary>
        public void CreateConfigButton(Form mainForm, Point locationInMainForm)
        {
            Button btn_show_config = new Button();
            btn_show_config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_show_config.Location = locationInMainForm;
            btn_show_config.Name = "btn_show_config";
            btn_show_config.Size = new System.Drawing.Size(158, 23);
            btn_show_config.Text = "Module Configuration";
            btn_show_config.UseVisualStyleBackColor = true;
            btn_show_config.Click += new EventHandler(btn_show_config_Click);
            mainForm.Controls.Add(btn_show_config);
        }
        public uint CheckListBoxEmptyItemIsSelected(ListBox listBox)
        {
            uint ret = 0;
            // Invoke runs the check on the listbox's UI thread and blocks until it finishes, so
            // ret is already set when returned; SelectedIndex -1, meaning nothing is selected,
            // shows an error and yields 1, otherwise 0.
            listBox.Invoke(new MethodInvoker(() =>
                {
                    if (listBox.SelectedIndex == -1)
                    {
                        MessageBox.Show(MSG_ERROR_NO_MODULE_SELECTED);
                        ret = 1;
                    }
                }));
            return ret;
        }
        #endregion
        #region Events
        public void btn_show_config_Click(object sender, EventArgs e)
        {
            // Passes module ID 5 and number 0 to the static handler, which opens a separate window
            // rather than an embedded form.
            dt_config_handler(5, 0);
        }

        /// <summary>
        /// Standalone variant: resolves the interface type and opens the matching form as its own
        /// window, with true as the third constructor argument; the forms are not stored, so
        /// nothing here closes them later.
        /// </summary>
        public static void dt_config_handler(uint moduleID, uint moduleNr)
        {
            if (moduleID == CMD_FORM_RESET && moduleNr == CMD_FORM_RESET){
                return;
            }

            // Command 11 yields the interface type, 1 CAN, 2 USB, 3 ETH, 4 SER; moduleID is passed
            // by ref, and the form receives the value it holds after the call. Any other result
            // opens nothing.
            switch (DeLibNETExtended.DapiInternCommand(
                11, //command
                "",//moduleName
                "", //COM
                new byte[1], //unused
                0, //unused
                ref moduleID //moduleID
                ))
            {
                case 1: //CAN
                    FormDelibConfig_CAN fdc = new FormDelibConfig_CAN(moduleID, moduleNr, true);
                    fdc.Show();
                    break;
                case 2: //USB
                    FormDelibConfig_USB fdu = new FormDelibConfig_USB(moduleID, moduleNr, true);
                    fdu.Show();
                    break;
                case 3: //ETH
                    FormDelibConfig_ETH fde = new FormDelibConfig_ETH(moduleID, moduleNr, true);
                    fde.Show();
                    break;
                case 4: //SER
                    FormDelibConfig_SER fdse = new FormDelibConfig_SER(moduleID, moduleNr, true);
                    fdse.Show();
                    break;
                default:
                break;
            }
        }

        /// <summary>
        /// Embedded variant: first closes any child form embedded earlier, then stops on the reset
        /// sentinel, opens an Ethernet scan form on the scan sentinel, or resolves the interface
        /// and embeds the matching form at locationInMainForm.
        /// </summary>
        public void dt_config_handler(Form mainForm, Point locationInMainForm, uint moduleID, uint moduleNr)
        {
            /**
             * Closes all child forms which might be open.
             */
            if(formDelibConfig_SER != null)
                mainForm.Invoke(new MethodInvoker(() => formDelibConfig_SER.Close()));
            if(formDelibConfig_ETH != null)
                mainForm.Invoke(new MethodInvoker(() => formDelibConfig_ETH.Close()));
            if(formDelibConfig_CAN != null)
                mainForm.Invoke(new MethodInvoker(() => formDelibConfig_CAN.Close()));
            if(formDelibConfig_USB != null)
                mainForm.Invoke(new MethodInvoker(() => formDelibConfig_USB.Close()));

            // Closing runs before this check, so passing CMD_FORM_RESET for both values only
            // clears the embedded forms.
            if (moduleID == CMD_FORM_RESET && moduleNr == CMD_FORM_RESET)
            {
                return;
            }

            // The scan sentinel skips the library lookup and hands the sentinel values directly to
            // the Ethernet form.
            if (moduleID == CMD_SCAN_ETH && moduleNr == CMD_SCAN_ETH)
            {
                formDelibConfig_ETH = new FormDelibConfig_ETH(CMD_SCAN_ETH, CMD_SCAN_ETH, false);
                dt_form_in_form(mainForm, formDelibConfig_ETH, locationInMainForm); 
                return;
            }
            // Same lookup as the static variant, but the forms get false as third argument, are
            // kept in the fields so the next call can close them, and are embedded instead of
            // shown as windows.
            switch (DeLibNETExtended.DapiInternCommand(
                11, //command
                "",//moduleName
                "", //COM
                new byte[1], //unused
                0, //unused
                ref moduleID //moduleID
                ))
            {
                case 1: //CAN
                    formDelibConfig_CAN = new FormDelibConfig_CAN(moduleID, moduleNr, false);
                    dt_form_in_form(mainForm, formDelibConfig_CAN, locationInMainForm); 
                    break;
                case 2: //USB
                    formDelibConfig_USB = new FormDelibConfig_USB(moduleID, moduleNr, false);
                    dt_form_in_form(mainForm, formDelibConfig_USB, locationInMainForm); 
                    break;
                case 3: //ETH
                    formDelibConfig_ETH = new FormDelibConfig_ETH(moduleID, moduleNr, false);
                    dt_form_in_form(mainForm, formDelibConfig_ETH, locationInMainForm); 
                    break;
                case 4: //SER
                    formDelibConfig_SER = new FormDelibConfig_SER(moduleID, moduleNr, false);
                    dt_form_in_form(mainForm, formDelibConfig_SER, locationInMainForm); 
                    break;
                default: //unknown
                break;
            }
        }
        /// <summary>
        /// Turns newForm into a borderless child of mainForm and shows it; each step is marshalled
        /// to mainForm's UI thread with a blocking Invoke.
        /// </summary>
        public static void dt_form_in_form(Form mainForm, Form newForm, Point locationInMainForm)
        {
            // TopLevel must be false before Parent is set, because WinForms refuses to add a
            // top-level form as a child control.
            mainForm.Invoke(new MethodInvoker(() => newForm.TopLevel = false));
            mainForm.Invoke(new MethodInvoker(() => newForm.Parent = mainForm));
            mainForm.Invoke(new MethodInvoker(() => newForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None));
            mainForm.Invoke(new MethodInvoker(() => newForm.Location = locationInMainForm));
            mainForm.Invoke(new MethodInvoker(() => newForm.Show()));
        }
        #endregion
        #region Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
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
#region ButtonBlink Class
        
        /// <summary>
        /// Busy indicator: Start launches a background thread that disables the button and toggles
        /// its FlatStyle every 200 ms until End is called, then restores the button.
        /// </summary>
        public class ButtonBlink
        {
            private Button btn;
            private Thread buttonBlinkThread;
            /// <summary>
            /// Loop condition read by the blink thread and written by Start and End from the
            /// caller's thread.
            /// </summary>
            private bool buttonBlinkThread_isActive;
            /// <summary>
            /// Set to true only by the two-argument constructor; in that case the button text is
            /// swapped for textWhileBlinking during blinking and restored afterwards.
            /// </summary>
            private bool flagChangeText = false;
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

            public void End()
            {
                // Only clears the flag and does not wait; the thread notices it after finishing
                // its current 400 ms cycle.
                buttonBlinkThread_isActive = false;
            }

            public void Start()
            {
                // A new thread is created on each call; the flag is set before Start so the thread
                // finds it active at its first loop check.
                buttonBlinkThread = new Thread(Blink);
                buttonBlinkThread_isActive = true;
                buttonBlinkThread.Start();
            }
            private void Blink()
            {
                // Any exception, for example Invoke on a button whose handle is gone, ends the
                // thread silently at that point, and the remaining text and Enabled restoration is
                // skipped.
                try{
                    btn.Invoke(new MethodInvoker(() =>
                    {
                        btn.Enabled = false;
                    }));
                    if (flagChangeText)
                    {
                        btn.Invoke(new MethodInvoker(() =>
                        {
                            // The original text is read on the UI thread before it is replaced, so
                            // it can be put back after blinking.
                            this.textOriginial = btn.Text;
                        }));
                        btn.Invoke(new MethodInvoker(() =>
                        {
                            this.btn.Text = this.textWhileBlinking;
                        }));
                    }
                    // The do-while runs at least one Popup/Standard cycle, so calling End right
                    // after Start still blinks for about 400 ms.
                    do
                    {
                        btn.Invoke(new MethodInvoker(() =>
                        {
                            this.btn.FlatStyle = FlatStyle.Popup;
                        }));
                        Thread.Sleep(200);
                        btn.Invoke(new MethodInvoker(() =>
                        {
                            this.btn.FlatStyle = FlatStyle.Standard;
                        }));
                        Thread.Sleep(200);
                    }
                    while (buttonBlinkThread_isActive);
                    if (flagChangeText)
                    {
                        btn.Invoke(new MethodInvoker(() =>
                        {
                            this.btn.Text = this.textOriginial;
                        }));
                    }
                    btn.Invoke(new MethodInvoker(() =>
                    {
                        btn.Enabled = true;
                    }));
                }
                catch (Exception)
                {
                }
            }

        }
        #endregion
    }
}
