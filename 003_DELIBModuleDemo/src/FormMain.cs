/*
 * Runs a Windows Forms demo that lets the user pick a DELIB module and then builds I/O,
 * calibration or EEPROM sub-forms for it. Form1_Load sets up the banner, the module selector and
 * the log, then starts MainThreadFunction as a background loop that ticks every 100 ms. Callback
 * and the GUI handlers mostly just raise flags such as eventCallbackSelect, eventCallbackDeselect
 * and eventGUIOperatingModeChanged. The loop consumes those flags, tears down sub-forms with
 * FormReset and rebuilds them through CheckTabConfig and CheckModuleConfig. While a module is open
 * and auto or manual read/write is requested, the loop calls every registered SubformTask and
 * refreshes the status display, mostly through DT_FormUtils.ThreadInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DeLib;

public partial class FormMain : Form
{

    /// <summary>
    /// Shown in the banner as the program version; Form1_Load also formats it with two decimals and
    /// a point for the EVNOLIO debug text.
    /// </summary>
    public const float VERSION_NR = 2.13F;
    public const string PROGRAM_NAME = "DELIB Module Demo";
    /// <summary>
    /// Lowest DELIB version the module selector accepts, passed in through gui_delib_version_min.
    /// </summary>
    public const float VERSION_DELIB_MIN = 2.053F;
    public const float VERSION_MODUL_FW_MIN = 0.0F;

    /// <summary>
    /// Public and static, holding the selector-managed module whose MS_handle, MS_io_config and
    /// MS_moduleStatus the loop and the handlers read.
    /// </summary>
    public static DT.Module module;
    DT.Banner banner;

    /// <summary>
    /// One log instance shared by every sub-form; CheckTabConfig moves it between panel_log and
    /// panel_calibration.
    /// </summary>
    public static DT.Log log;
    DT_Log.Constructor log_constructor;

    // animation variables

    bool isMainThreadExit = false;

    // statemachine variables
    public static uint MainThreadTimerMS = 0;
    /// <summary>
    /// Added to MainThreadTimerMS on every loop pass. At 100 the counter hits a multiple of 500 on
    /// every fifth pass, which is when GUIStatusRefresh acts.
    /// </summary>
    int MainThreadTimerStepsMS = 100;

    //thread variable 
    Thread threadClosingStateMachine;
    /// <summary>
    /// Background loop started at the end of Form1_Load; Callback(0) waits for it to end before the
    /// process exits.
    /// </summary>
    Thread mainThread;

    // Cfg variables
    bool cfg_rw_auto = false;
    /// <summary>
    /// Set on module select from feature bit 0x02000000; GUIStatusRefresh reads it to decide
    /// whether to poll the timeout state.
    /// </summary>
    bool cfgModuleSupportsTimeout = false;
    /// <summary>
    /// True from a select (Callback 2) until a deselect (Callback 1); the loop handles mode changes
    /// and cyclic reads only while it is set.
    /// </summary>
    bool cfg_ModuleIsSelected = false;

    //module sample forms
    TabPage tabPage_calib;
    /// <summary>
    /// Holds the calibration page after Form1_Load removes it, so CheckTabConfig can add it back
    /// later; cfgSelectedTabPage follows the current tab.
    /// </summary>
    TabPage cfgSelectedTabPage;

    /// <summary>
    /// These sub-form fields stay assigned after FormReset closes them; each rebuild assigns new
    /// instances.
    /// </summary>
    CalibrationSignals calibrationSignals;
    CalibrationControl calibrationControl;
    ModuleEEPROMConfiguration moduleEEPROMConfiguration;
    FormDICounter formDICounter;
    FormAnalogOut formAnalogOut;
    FormAnalogIn_AD_PT100 formAnalogIn;
    FormAnalogIn_AD_PT100 formTemp;
    FormDICounter48Bit formDICounter48Bit;
    FormPWMOut formPWMOut;
    FormPulseGenerator formPulseGenerator;
    FormDigital64InOut formTTLIO;
    FormDigital64InOut formDigitalIn;
    FormDigital64InOut formDigitalOut;
    FormDigital64InOut formDigitalInFF;
    FormDigitalOutWithTimer formDigitalOutWithTimer;
    FormStepper formStepper;
    FormWatchdog formWatchdog;
    FormConfigIONames formConfigIONames;


    /// <summary>
    /// Mode values in the order their items were added to comboBox_OperatingMode, so combo
    /// positions map to 0 I/O and 1 configuration, then 3 and 2 when the EVNOLIO entries exist.
    /// </summary>
    List<uint> comboVal_OperatingMode = new List<uint>();

    /* events CallbackModuleSelector */
    bool eventCallbackSelect = false;
    volatile bool eventCallbackDeselect = false;   // read again on every pass of the wait in Callback(1)
    /// <summary>
    /// Set by the mode combo handler. If no module is selected the flag stays pending and is
    /// handled in the first pass after a selection, after the select handling.
    /// </summary>
    bool eventGUIOperatingModeChanged = false;
    /// <summary>
    /// Set by the Manual button and cleared by the loop after one read/write pass.
    /// </summary>
    bool eventReadWriteManual = false;

    //task for all forms
    List<Action> SubformTask = new List<Action>();

    public FormMain()
    {

        InitializeComponent();

    }

    /// <summary>
    /// Reads the command-line switches into the DT EVNOLIO flags first, because the banner and
    /// selector constructors below copy those flags.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
        DT.is_EVNOLIOInternTest = false;
        DT.is_EVNOLIOProduction = false;
        String[] arguments = System.Environment.GetCommandLineArgs();
        foreach (String argument in arguments)
        {
            if (argument == "DED7610LK")
            {
                DT.is_EVNOLIOProduction = true;
            }
            if (argument == "DED1593IT")
            {
                DT.is_EVNOLIOInternTest = true;
            }
        }
        Size = DT.SIZE_MAIN_FORM;

        //--------------------------------------------------------------
        // banner

        DT_Banner.Constructor banner_constructor = new DT_Banner.Constructor();
        banner_constructor.formMain = this;
        banner_constructor.gui_largeBanner = true;
        banner_constructor.gui_programName = FormMain.PROGRAM_NAME;
        banner_constructor.gui_programVersion = FormMain.VERSION_NR;
        // The banner's exit action calls the same Callback dispatcher that the module selector
        // uses.
        banner_constructor.callbackExitFunction = new DT_Banner.CallbackExitFunction(this.Callback);
        banner_constructor.isEVNOLIOInternTest = DT.is_EVNOLIOInternTest;
        banner_constructor.isEVNOLIOProduction = DT.is_EVNOLIOProduction;

        banner = new DT.Banner(banner_constructor);

        // Thin gray line drawn across the form at y=122, the top edge of tabControl_main.
        PictureBox line = new PictureBox();
        line.Location = new Point(0, 122);
        line.Size = new Size(1000, 1);
        line.BackColor = Color.LightGray;
        this.Controls.Add(line);

        //--------------------------------------------------------------
        // module selection:

        DT_ModuleSelector.Constructor module_selector_constructor = new DT_ModuleSelector.Constructor();
        module_selector_constructor.controlParent = this;
        module_selector_constructor.callbackFunction = new CallbackFunction(this.Callback);
        module_selector_constructor.gui_location = new Point(636, 75);
        module_selector_constructor.gui_isExpanded = false;
        module_selector_constructor.gui_useMouseLeaveEvent = true;
        module_selector_constructor.gui_showToggler = true;
        module_selector_constructor.gui_moduleAlwaysOpen = true;
        module_selector_constructor.gui_showConfigButton = false;
        module_selector_constructor.gui_allowDELIBCommands = true;
        module_selector_constructor.gui_delib_version_min = VERSION_DELIB_MIN;
        module_selector_constructor.gui_allowAutoOpenIfOnlyOneModule = true;
        module_selector_constructor.gui_delibProgName = "DT-MOD-DEMO";
        module_selector_constructor.gui_mouseEnableRightClick = true;
        module_selector_constructor.gui_moduleGetChannelConfig = true;
        module_selector_constructor.isEVNOLIOInternTest = DT.is_EVNOLIOInternTest;
        module_selector_constructor.isEVNOLIOProduction = DT.is_EVNOLIOProduction;

        // Module IDs 10 and 3 are left out of the selector list.
        module_selector_constructor.gui_moduleFilterDeny = new List<uint>();  //for example
        module_selector_constructor.gui_moduleFilterDeny.Add(10);
        module_selector_constructor.gui_moduleFilterDeny.Add(3);

        // This must exist before comboBox_timeout.SelectedIndex is set below, because that fires
        // comboBox_timeout_SelectedIndexChanged, which reads module.MS_io_config through
        // CheckTimeout.
        module = new DT.Module(module_selector_constructor);

        //--------------------------------------------------------------
        // log

        log_constructor = new DT_Log.Constructor();
        log_constructor.formMain = this;
        log_constructor.location = new Point(0, 0);
        log_constructor.width = 885;
        log_constructor.height = 500;
        log_constructor.autoScrollEnabled = true;
        log_constructor.autoScrollShow = true;
        log_constructor.clearLogShow = true;
        log_constructor.timeStampEnabled = false;
        log_constructor.headlineText = "Log:";
        log = new DT.Log(log_constructor);
        // The log starts in panel_log in the I/O layout at 885 by 500.
        DT_FormUtils.CreateControl(panel_log, log, new Point(10, 10));

        //prapare calibration tabpage
        tabPage_calib = tabPage_calibration;
        // The calibration page is taken out of the tab control at start and kept in tabPage_calib;
        // CheckTabConfig re-adds it for the configuration and calibration modes.
        cfgSelectedTabPage = tabControl_main.SelectedTab;
        tabControl_main.TabPages.Remove(tabPage_calib);

        //--------------------------------------------------------------
        // combobox, Timeout
        // clear the items by defaut, because maybe
        // the designer of visual studio puts invalid
        // units in the combobox

        comboBox_timeout.Items.Clear();
        comboBox_timeout.Items.Add("2s");
        comboBox_timeout.Items.Add("3s");
        comboBox_timeout.Items.Add("5s");
        comboBox_timeout.Items.Add("10s");
        comboBox_timeout.SelectedIndex = 0;

        // Each item is added with a mode value. The EVNOLIO-only entries are appended as 3 then 2,
        // so their combo order differs from their values.
        DT_FormUtils.ControlAndList_Clear(comboBox_OperatingMode, ref comboVal_OperatingMode);
        DT_FormUtils.ControlAndList_Add(comboBox_OperatingMode, "Module I/O", ref comboVal_OperatingMode, 0);
        DT_FormUtils.ControlAndList_Add(comboBox_OperatingMode, "Module Configuration", ref comboVal_OperatingMode, 1);
        if (module.MS_isEVNOLIOProduction || module.MS_isEVNOLIOInternTest)
        {
            DT_FormUtils.ControlAndList_Add(comboBox_OperatingMode, "Entwicklung Messen", ref comboVal_OperatingMode, 3);
            DT_FormUtils.ControlAndList_Add(comboBox_OperatingMode, "Produktion Abgleichen", ref comboVal_OperatingMode, 2);
        }
        if (module.MS_isEVNOLIOProduction || module.MS_isEVNOLIOInternTest)
        {
            // EVNOLIO runs start in mode value 2 and others in 0. The selection change raises
            // eventGUIOperatingModeChanged before the loop starts, and that flag waits until a
            // module is selected.
            DT_FormUtils.ControlAndList_SetIndex(comboBox_OperatingMode, comboVal_OperatingMode, 2);
        }
        else
        {
            DT_FormUtils.ControlAndList_SetIndex(comboBox_OperatingMode, comboVal_OperatingMode, 0);
        }
        if (module.MS_isEVNOLIOProduction || module.MS_isEVNOLIOInternTest)
        {
            uint dapiVersion, subVersion, delibBits;
            // The major DELIB version comes back as hex digits and is shown with a point after the
            // first digit, so 0x206 becomes 2.06.
            dapiVersion = DeLibNET.DapiGetDELIBVersion(0, 0);
            subVersion = DeLibNET.DapiGetDELIBVersion(0, 1);
            delibBits = DeLibNET.DapiGetDELIBVersion(1, 0);

            String debugInfo;
            debugInfo = "EVNOLIO Module-Demo-Version:" + FormMain.VERSION_NR.ToString("0.00").Replace(',', '.') + "\n";
            debugInfo += "User:" + System.Security.Principal.WindowsIdentity.GetCurrent().Name + "\n";
            debugInfo += "DELIB " + Convert.ToString(String.Format("{0:x}", dapiVersion)).Insert(1, ".") + "Sub:" + Convert.ToString(subVersion) + "\n";
            debugInfo += "DELIB:" + delibBits + " Bit\n";
            debugInfo += "\n\n";
        }

        // EVNOLIO runs switch the NET address-mode group on with SetControl; on select, the loop
        // enables it only for network modules.
        if (DT.is_EVNOLIOInternTest || DT.is_EVNOLIOProduction)
        {
            DT_FormUtils.SetControl(groupBox_net_addr_mode, true);

        }

        //--------------------------------------------------------------
        // mainthread:

        mainThread = new Thread(MainThreadFunction);
        // Started last so that every field the loop touches, including module and log, is already
        // set.
        mainThread.Start();

    }

    /// <summary>
    /// Dispatcher for banner and selector events: 0 exits, 1 deselects, 2 selects. It runs on
    /// whichever thread calls it and leaves all form rebuilding to the loop.
    /// </summary>
    public void Callback(int index)
    {
        switch (index)
        {
            case 0:
                // Blocks until MainThreadFunction sees the flag at the end of its current pass and
                // returns, then ends the process with exit code 0.
                isMainThreadExit = true;
                while (mainThread.IsAlive) { } //Wait for Quit Thread from any State
                Environment.Exit(0);
                break;
            case 1:
                // The flag is set on the UI thread and this call spins until the loop clears it.
                // The loop clears it just before calling FormReset, so this returns once the reset
                // has begun, not after it finishes.
                cfg_ModuleIsSelected = false;
                DT_FormUtils.ThreadInvoke(label_timeout_status, () => eventCallbackDeselect = true);
                while (eventCallbackDeselect) { } //wait for module management to set event false
                break;

            case 2:
                // Not waited on; the loop picks the flag up on its next pass.
                cfg_ModuleIsSelected = true;
                DT_FormUtils.ThreadInvoke(label_timeout_status, () => eventCallbackSelect = true);
                break;
        }
    }

    /// <summary>
    /// Fixed-rate state machine. Each pass handles a deselect, then a select, then a pending mode
    /// change, then the cyclic read/write. It then sleeps until the next 100 ms slot, counted from
    /// loop start. Because the deselect is checked first, a deselect and a select raised close
    /// together are handled as reset then rebuild.
    /// </summary>
    private void MainThreadFunction()
    {
        uint i;
        bool ret = false;

        DT.Timer timerMS = new DT.Timer();
        timerMS.TimerStart();

        do
        {
            //check if device state resetted somewhere
            DT_FormUtils.ThreadInvoke(label_timeout_status, () => ret = eventCallbackDeselect );
            // ret is read on the UI thread, the same thread that writes eventCallbackDeselect. The
            // flag is cleared before FormReset so that Callback(1) can stop waiting.
            if (ret)
            {
                DT_FormUtils.ThreadInvoke(label_timeout_status, () => eventCallbackDeselect = false );
                FormReset();
            }

            if (eventCallbackSelect)
            {
                eventCallbackSelect = false;
                // The tab layout for the current mode is applied even when the module failed to
                // open.
                CheckTabConfig();
                if (module.MS_handle != 0)
                {
                    CheckModuleConfig();
                    // Bit 0x02000000 of SW_Feature_1 decides whether the timeout controls are
                    // usable; without it the label reads Not Supported.
                    if ((module.MS_io_config.SW_Feature_1 & 0x02000000) != 0)
                    {
                        cfgModuleSupportsTimeout = true;
                        DT_FormUtils.ThreadInvoke(checkBox_timeout, () => checkBox_timeout.Enabled = true);
                        DT_FormUtils.ThreadInvoke(comboBox_timeout, () => comboBox_timeout.Enabled = true);
                    }
                    else
                    {
                        cfgModuleSupportsTimeout = false;
                        DT_FormUtils.ThreadInvoke(checkBox_timeout, () => checkBox_timeout.Enabled = false);
                        DT_FormUtils.ThreadInvoke(comboBox_timeout, () => comboBox_timeout.Enabled = false);
                        DT_FormUtils.ThreadInvoke(label_timeout_status, () => label_timeout_status.Text = "Not Supported");
                    }
                    // Only the top byte of HW_Interface_1 is compared; a top byte of 0x04 counts
                    // as a network interface here, so 0x04010000 gives true.
                    bool isNet = (module.MS_io_config.HW_Interface_1 & 0xFF000000) == 0x04000000;
                    DT_FormUtils.ThreadInvoke(groupBox_net_addr_mode, () =>
                    {
                        groupBox_net_addr_mode.Enabled = isNet;
                        uint readValue = 0;
                        uint dummy = 0;
                        // Reads the current address mode from the module with special command
                        // 0xF000001B and mirrors it into the check box. If that changes Checked,
                        // checkBox_use32AddrMode_CheckedChanged runs and writes the same value
                        // back.
                        DeLibNET.DapiSpecialCommandExt(module.MS_handle, 0xF000001B, 0, 0, 0,
                         ref readValue, ref dummy, ref dummy, new byte[1], 0, new byte[1], 0, new byte[1], 0, ref dummy);
                        checkBox_use32AddrMode.Checked = (readValue == 1);
                    });
                }
                else
                {
                    // Shown from the loop thread, so the loop stops here until the user closes the
                    // box.
                    MessageBox.Show("Could not open Module!");
                }
            }
            if (cfg_ModuleIsSelected)
            {
                // Mode change while a module is selected: the tabs are rearranged, the old
                // sub-forms are closed and the task list cleared, then forms for the new mode are
                // built if the handle is open.
                if (eventGUIOperatingModeChanged)
                {
                    eventGUIOperatingModeChanged = false;
                    CheckTabConfig();
                    FormReset();
                    if (module.MS_handle != 0)
                    {
                        CheckModuleConfig();
                    }
                }
                // Cyclic work runs only while the selector reports the module as open.
                if (module.MS_moduleStatus == DT_ModuleSelector.Module_Status.Open)
                {
                    // call cyclic funktcions
                    if (eventReadWriteManual || cfg_rw_auto)
                    {
                        if (eventReadWriteManual)
                        {
                            // With the counter at 1200, the line below adds 300 to reach 1500, so
                            // this pass's GUIStatusRefresh acts. At 1500 it adds 0.
                            eventReadWriteManual = false;
                            // The counter moves on to the next multiple of 500, so GUIStatusRefresh
                            // toggles the activity light and reads the timeout status once; the loop
                            // then sleeps the skipped time instead of running on without sleeping.
                            MainThreadTimerMS += (500 - MainThreadTimerMS % 500) % 500; // call direct once!
                        }

                        // Tasks run in the order their sub-forms registered. FormReset and the
                        // CheckModuleConfig builders are called from this loop, so the list does
                        // not change while it is being walked.
                        for (i = 0; i != SubformTask.Count; i++)
                        {
                            SubformTask[(int)i]();
                        }
                        GUIStatusRefresh();
                    }
                }
            }

            // Statemachine timer update: round robin (round to statemachine period)
            MainThreadTimerMS += (uint)MainThreadTimerStepsMS;
            // The sleep is the gap between the target time and the real elapsed time: a 1000 ms
            // target with 930 ms elapsed sleeps 70 ms. When a pass overruns, sleepMS is zero or
            // negative and the next pass starts at once, catching up to the schedule.
            float diffMS = timerMS.TimeGetDifferenceSinceStart();
            int sleepMS = (int)((float)MainThreadTimerMS - diffMS);
            if (sleepMS > 0)
                System.Threading.Thread.Sleep(sleepMS);

        } while (!isMainThreadExit);
        // End Main Thread

    }

    /// <summary>
    /// update GUI activity and read timeout flag
    /// </summary>

    private void GUIStatusRefresh()
    {
        // Acts only when MainThreadTimerMS is a multiple of 500, which is every fifth pass or the
        // pass right after a Manual press.
        uint ret;
        //activity
        if ((MainThreadTimerMS % 500) == 0)
        {
            SwapActivity();
        }
        //timeout
        if ((MainThreadTimerMS % 500) == 0)
        {
            if (cfgModuleSupportsTimeout)
            {
                // Queries the timeout state: 0, 1 and 2 map to Disabled, Enabled and Occurred, and
                // any other return leaves the label unchanged.
                ret = DeLibNET.DapiSpecialCommand(module.MS_handle, 2, 4, 0, 0);
                DELIB_UTILITIES.IsErrorLog(log.AddText);
                if (ret == 0)
                {
                    DT_FormUtils.ThreadInvoke(label_timeout_status, () => label_timeout_status.Text = "Disabled");
                }
                if (ret == 1)
                {
                    DT_FormUtils.ThreadInvoke(label_timeout_status, () => label_timeout_status.Text = "Enabled");
                }
                if (ret == 2)
                {
                    DT_FormUtils.ThreadInvoke(label_timeout_status, () => label_timeout_status.Text = "Occurred");
                }
            }
        }

    }
    //---------------------------------------------------------------
    // module forms and tabpages adjust
    //---------------------------------------------------------------
    public void CheckTabConfig()
    {

        // Arranges the tab pages for the selected mode value. Mode 0 shows I/Os and Log; modes 1,
        // 2 and 3 show only the calibration page, with the shared log placed small at its lower
        // right. The Contains checks make each step a no-op when the page is already where it
        // should be, so repeated calls change nothing.
        switch (DT_FormUtils.ControlAndList_GetIndex(comboBox_OperatingMode, comboVal_OperatingMode))
        {
            case 0:
                //modules
                if (tabControl_main.TabPages.Contains(tabPage_calib))
                {
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.TabPages.Remove(tabPage_calib));
                }
                if (!(tabControl_main.TabPages.Contains(tabPage_IOs)))
                {
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.TabPages.Add(tabPage_IOs));
                }
                if (!(tabControl_main.TabPages.Contains(tabPage_log)))
                {
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.TabPages.Add(tabPage_log));
                    // Hands the shared log to panel_log again and resizes it back to 885 by 500,
                    // its size at load.
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => DT_FormUtils.CreateControl(panel_log, log, new Point(10, 10)));
                    log.SetWidthAndHeight(885, 500);
                }

                break;
            case 2:
            case 3:
                //calibration
                if (tabControl_main.TabPages.Contains(tabPage_log))
                {
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.TabPages.Remove(tabPage_log));
                }
                if (tabControl_main.TabPages.Contains(tabPage_IOs))
                {
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.TabPages.Remove(tabPage_IOs));
                }
                if (!(tabControl_main.TabPages.Contains(tabPage_calib)))
                {
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.TabPages.Add(tabPage_calib));
                    // The log goes into panel_calibration at (523, 320) at 377 by 193, below the
                    // sub-form that the builders place at (520, 10).
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => DT_FormUtils.CreateControl(panel_calibration, log, new Point(523, 320)));

                    log.SetWidthAndHeight(377, 193);
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.SelectedTab = tabPage_calib);
                }
                break;
            case 1:
                //eeprom
                if (tabControl_main.TabPages.Contains(tabPage_log))
                {
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.TabPages.Remove(tabPage_log));
                }
                if (tabControl_main.TabPages.Contains(tabPage_IOs))
                {
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.TabPages.Remove(tabPage_IOs));
                }
                if (!(tabControl_main.TabPages.Contains(tabPage_calib)))
                {
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.TabPages.Add(tabPage_calib));
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => DT_FormUtils.CreateControl(panel_calibration, log, new Point(523, 320)));

                    log.SetWidthAndHeight(377, 193);
                    DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.SelectedTab = tabPage_calib);
                }
                break;
        }
    }

    /// <summary>
    /// Opens an Ethernet module using settings from the registry. Internal command 12 fills a
    /// 255-byte buffer, which becomes the registry location. The values Hostname, Port, Timeout and
    /// EncryptionPassword are read with module_nr appended, so module_nr 1 reads Hostname1.
    /// module_id is passed by reference to that command, and the resulting value is used to open.
    /// Any failed read returns 0 without opening; otherwise the DapiOpenModuleEx result is
    /// returned.
    /// </summary>
    public uint OpenETHModuleAdmin(uint module_id, uint module_nr)
    {
        Byte[] c = new Byte[255];
        String dev_info;

        DeLibNET.DAPI_OPENMODULEEX_STRUCT openModuleExStruct = new DeLibNET.DAPI_OPENMODULEEX_STRUCT();
        DeLibNETExtended.DapiInternCommand( 12, "", "", c, (uint)c.Length, ref module_id);
        dev_info = DT_ConvertUtils.ConvertByteArrayToString(c, (uint)c.Length);

        if (DT_RegistryFunctions.dt_registry_read_string(dev_info, "Hostname" + module_nr, ref openModuleExStruct.address) != 0) return 0;
        if (DT_RegistryFunctions.dt_registry_read_word(dev_info, "Port" + module_nr, ref openModuleExStruct.portno) != 0) return 0;
        if (DT_RegistryFunctions.dt_registry_read_word(dev_info, "Timeout" + module_nr, ref openModuleExStruct.timeout) != 0) return 0;
        openModuleExStruct.encryption_type = 2;
        if (DT_RegistryFunctions.dt_registry_read_string(dev_info, "EncryptionPassword" + module_nr, ref openModuleExStruct.encryption_password) != 0) return 0;
        return(DeLibNET.DapiOpenModuleEx(module_id, module_nr, openModuleExStruct, 0));
    }

    /// <summary>
    /// Builds the sub-forms for the current mode. A nonzero form count then turns on auto
    /// read/write and the timeout controls.
    /// </summary>
    public void CheckModuleConfig()
    {
        int formCount;

        //wenn gefundenes CAN-Modul noch nicht über CAN-Stick kommuniziert einmal öffnen
        DELIB_UTILITIES.OpenModuleActionForCANStick(module.MS_handle, module.MS_moduleID, log.AddText);

        // The calibration and EEPROM builders always report 4 forms, so those modes always enable
        // the controls below; an unknown mode value builds nothing.
        switch (DT_FormUtils.ControlAndList_GetIndex(comboBox_OperatingMode, comboVal_OperatingMode))
        {
            case 0:
                
                formCount = CheckModuleConfigModuleDemo();

                break;
            case 2:
            case 3:
                formCount = CheckModuleConfigCalibration();
                
                break;
            
            case 1:

                formCount = CheckModuleConfigurationEEPROM();

                break;
            default:

                formCount = 0;
                break;
        }

        // The names dialog is offered where the module has feature bit 0x1000 "Support Channel Names".
        DT_FormUtils.SetControl(button_ConfigIONames, (module.MS_io_config.SW_Feature_1 & 0x1000) != 0);

        if (formCount != 0)
        {
            // Index 3 is 10s. Setting it fires comboBox_timeout_SelectedIndexChanged, which sends
            // 10 s when CheckTimeout passes. Checking Auto sets cfg_rw_auto, so cyclic reads start
            // on the loop's next pass.
            DT_FormUtils.ThreadInvoke(comboBox_timeout, () => comboBox_timeout.SelectedIndex = 3);
            DT_FormUtils.ThreadInvoke(checkBox_rw_auto, () => checkBox_rw_auto.Checked = true);
            DT_FormUtils.ThreadInvoke(button_rw_manual, () => button_rw_manual.Enabled = true);
            DT_FormUtils.ThreadInvoke(checkBox_rw_auto, () => checkBox_rw_auto.Enabled = true);
            DT_FormUtils.ThreadInvoke(comboBox_timeout, () => comboBox_timeout.Enabled = true);
        }
    }

    /// <summary>
    /// Gives the two calibration sub-forms references to each other before placing them side by
    /// side, and each registers its own cyclic task. The mode value is passed to CalibrationControl
    /// as module_type.
    /// </summary>
    public int CheckModuleConfigCalibration()
    {
        int formCount = 4;


        uint module_type = DT_FormUtils.ControlAndList_GetIndex(comboBox_OperatingMode, comboVal_OperatingMode); 

        //calibration tabpage
        calibrationSignals = new CalibrationSignals(module, log);
        calibrationControl = new CalibrationControl(module, log, module_type);
        calibrationSignals.SetCalibrationControlsReference(calibrationControl);
        calibrationControl.SetCalibrationSignalsReference(calibrationSignals);
        DT_FormUtils.CreateControl(panel_calibration, calibrationSignals, new Point(20, 10));
        SubformTask.Add(() => calibrationSignals.SubformTask());
        DT_FormUtils.CreateControl(panel_calibration, calibrationControl, new Point(520, 10));
        SubformTask.Add(() => calibrationControl.SubformTask());
        DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.SelectedTab = tabPage_calib);

        return (formCount);
    }


    /// <summary>
    /// Places one EEPROM configuration sub-form at (520, 10) in the calibration panel and registers
    /// its task.
    /// </summary>
    public int CheckModuleConfigurationEEPROM()
    {
        int formCount = 4;

        moduleEEPROMConfiguration = new ModuleEEPROMConfiguration(module, log);

        DT_FormUtils.CreateControl(panel_calibration, moduleEEPROMConfiguration, new Point(520, 10));
        SubformTask.Add(() => moduleEEPROMConfiguration.SubformTask());
        DT_FormUtils.ThreadInvoke(tabControl_main, () => tabControl_main.SelectedTab = tabPage_calib);

        return formCount;
    }

    /// <summary>
    /// Adds one sub-form per I/O kind the module reports, in a fixed order. Each is placed in a
    /// two-column grid by CreateFormInPanelWithLocationRightLeft and registers its cyclic task.
    /// Returns the number placed.
    /// </summary>
    public int CheckModuleConfigModuleDemo()
    {
        int formCount;
        bool ARRC_DIO_valid;

        formCount = 0;

        // prepare AA23-A Special mode
        if (module.MS_io_config.DX == module.MS_io_config.DI && module.MS_io_config.DX == module.MS_io_config.DO) ARRC_DIO_valid = true;
        else ARRC_DIO_valid = false;

        // module: DIO-32-R2-PWM
        if (module.MS_moduleID == 13) // DIO-32-R2-PWM
        {
            // The watchdog form appears only for module ID 13 and takes the first slot when
            // present.
            formWatchdog = new FormWatchdog(module, log);
            SubformTask.Add(() => formWatchdog.SubformTask()); //in reality you can do it better...
            CreateFormInPanelWithLocationRightLeft(panel_forms, formWatchdog, ref formCount);
        }
        if (module.MS_io_config.DI_CNT != 0)
        {
            formDICounter = new FormDICounter(module, log, module.MS_io_config.DI_CNT);
            SubformTask.Add(() => formDICounter.SubformTask()); //in reality you can do it better...
            CreateFormInPanelWithLocationRightLeft(panel_forms, formDICounter, ref formCount);
        }
        if (module.MS_io_config.Temp != 0)
        {
            // Temp channels reuse the analog-in form type; the last argument, 5 here and 1 for AD
            // below, is passed through as given.
            formTemp = new FormAnalogIn_AD_PT100(module, log, module.MS_io_config.Temp, 5);
            SubformTask.Add(() => formTemp.SubformTask()); //in reality you can do it better...
            CreateFormInPanelWithLocationRightLeft(panel_forms, formTemp, ref formCount);
        }
        if (module.MS_io_config.DA != 0)
        {
            formAnalogOut = new FormAnalogOut(module, log, module.MS_io_config.DA);
            SubformTask.Add(() => formAnalogOut.SubformTask()); //in reality you can do it better...
            CreateFormInPanelWithLocationRightLeft(panel_forms, formAnalogOut, ref formCount);
        }
        if (module.MS_io_config.AD != 0)
        {
            formAnalogIn = new FormAnalogIn_AD_PT100(module, log, module.MS_io_config.AD, 1);
            SubformTask.Add(() => formAnalogIn.SubformTask()); //in reality you can do it better...
            CreateFormInPanelWithLocationRightLeft(panel_forms, formAnalogIn, ref formCount);
        }
        if (module.MS_io_config.CNT != 0)
        {
            formDICounter48Bit = new FormDICounter48Bit(module, log, module.MS_io_config.CNT);
            SubformTask.Add(() => formDICounter48Bit.SubformTask()); //in reality you can do it better...
            CreateFormInPanelWithLocationRightLeft(panel_forms, formDICounter48Bit, ref formCount);
        }
        if (module.MS_io_config.PWM != 0)
        {
            formPWMOut = new FormPWMOut(module, log, module.MS_io_config.PWM);
            SubformTask.Add(() => formPWMOut.SubformTask()); //in reality you can do it better...
            CreateFormInPanelWithLocationRightLeft(panel_forms, formPWMOut, ref formCount);
        }
        if (module.MS_io_config.PulseGen != 0)
        {
            formPulseGenerator = new FormPulseGenerator(module, log, module.MS_io_config.PulseGen);
            SubformTask.Add(() => formPulseGenerator.SubformTask());
            CreateFormInPanelWithLocationRightLeft(panel_forms, formPulseGenerator, ref formCount);
        }
        if (module.MS_io_config.DX != 0)
        {
            // The four digital forms share FormDigital64InOut and differ only in the channel count
            // and the last argument: 10, 0, 4 or 3.
            formTTLIO = new FormDigital64InOut(module, log, module.MS_io_config.DX, 10);
            SubformTask.Add(() => formTTLIO.SubformTask());
            CreateFormInPanelWithLocationRightLeft(panel_forms, formTTLIO, ref formCount);
        }
        if (module.MS_io_config.DI > 0 && !(ARRC_DIO_valid))
        {
            formDigitalIn = new FormDigital64InOut(module, log, module.MS_io_config.DI, 0);
            SubformTask.Add(() => formDigitalIn.SubformTask());
            CreateFormInPanelWithLocationRightLeft(panel_forms, formDigitalIn, ref formCount);
        }
        if (module.MS_io_config.DO > 0 && !ARRC_DIO_valid)
        {
            formDigitalOut = new FormDigital64InOut(module, log, module.MS_io_config.DO, 4);
            SubformTask.Add(() => formDigitalOut.SubformTask());
            CreateFormInPanelWithLocationRightLeft(panel_forms, formDigitalOut, ref formCount);
        }
        // The outputs-with-timer form needs both feature bit 0x00040000 and at least one DO; it
        // can appear together with the plain DO form.
        if (((module.MS_io_config.SW_Feature_1 & 0x00040000) != 0)
        && (module.MS_io_config.DO) != 0)
        {
            formDigitalOutWithTimer = new FormDigitalOutWithTimer(module, log, module.MS_io_config.DO);
            SubformTask.Add(() => formDigitalOutWithTimer.SubformTask());
            CreateFormInPanelWithLocationRightLeft(panel_forms, formDigitalOutWithTimer, ref formCount);
        }
        // stepper
        if (module.MS_io_config.Stepper != 0)
        {
            formStepper = new FormStepper(module, log, module.MS_io_config.Stepper);
            SubformTask.Add(() => formStepper.SubformTask());
            CreateFormInPanelWithLocationRightLeft(panel_forms, formStepper, ref formCount);
        }
        if (module.MS_io_config.DI_FF != 0)
        {
            formDigitalInFF = new FormDigital64InOut(module, log, module.MS_io_config.DI_FF, 3);
            SubformTask.Add(() => formDigitalInFF.SubformTask());
            CreateFormInPanelWithLocationRightLeft(panel_forms, formDigitalInFF, ref formCount);
        }

        // Rows are 310 px apart and panel_forms is 591 px high. A fifth form starts a third row at
        // y=630, so a bottom scroll margin of 20 is added.
        if (formCount > 4)
        {
            DT_FormUtils.ThreadInvoke(panel_forms, () => panel_forms.SetAutoScrollMargin(0, 20));
        }
        else
        {
            DT_FormUtils.ThreadInvoke(panel_forms, () => panel_forms.SetAutoScrollMargin(0, 0));
        }

        return formCount;
    }

    /// <summary>
    /// Places forms left then right. An even formPos goes at x=10 and an odd one at x=480, in row
    /// formPos/2, with rows 310 px apart. For formPos 3 the form goes right in row 1, at (480,
    /// 320). The increment lets the caller's count double as the next slot.
    /// </summary>
    public void CreateFormInPanelWithLocationRightLeft(Panel panel, Form formNew, ref int formPos)
    {
        Point pos = new Point(0, 0);
        if (formPos % 2 == 0)
        {
            pos = new Point(10, 10 + formPos / 2 * 310);
        }
        else
        {

            pos = new Point(480, 10 + formPos / 2 * 310);
        }

        DT_FormUtils.CreateControl(panel, formNew, pos);

        formPos++;

    }

    /// <summary>
    /// Call this function if any device state changed (reset etc..)
    /// </summary>

    public void FormReset()
    {


        // Closes every sub-form that has been created, calibration and EEPROM ones included, on
        // the UI thread, whatever the current mode.
        if (formDICounter != null) DT_FormUtils.ThreadInvoke(this, () => formDICounter.Close());
        if (formAnalogOut != null) DT_FormUtils.ThreadInvoke(this, () => formAnalogOut.Close());
        if (formAnalogIn != null) DT_FormUtils.ThreadInvoke(this, () => formAnalogIn.Close());
        if (formTemp != null) DT_FormUtils.ThreadInvoke(this, () => formTemp.Close());
        if (formDICounter48Bit != null) DT_FormUtils.ThreadInvoke(this, () => formDICounter48Bit.Close());
        if (formPWMOut != null) DT_FormUtils.ThreadInvoke(this, () => formPWMOut.Close());
        if (formPulseGenerator != null) DT_FormUtils.ThreadInvoke(this, () => formPulseGenerator.Close());
        if (formTTLIO != null) DT_FormUtils.ThreadInvoke(this, () => formTTLIO.Close());
        if (formDigitalIn != null) DT_FormUtils.ThreadInvoke(this, () => formDigitalIn.Close());
        if (formDigitalInFF != null) DT_FormUtils.ThreadInvoke(this, () => formDigitalInFF.Close());
        if (formDigitalOut != null) DT_FormUtils.ThreadInvoke(this, () => formDigitalOut.Close());
        if (formDigitalOutWithTimer != null) DT_FormUtils.ThreadInvoke(this, () => formDigitalOutWithTimer.Close());
        if (formStepper != null) DT_FormUtils.ThreadInvoke(this, () => formStepper.Close());
        if (formWatchdog != null) DT_FormUtils.ThreadInvoke(this, () => formWatchdog.Close());
        //calib:
        if (calibrationSignals != null) DT_FormUtils.ThreadInvoke(this, () => calibrationSignals.Close());
        if (calibrationControl != null) DT_FormUtils.ThreadInvoke(this, () => calibrationControl.Close());
        if (moduleEEPROMConfiguration != null) DT_FormUtils.ThreadInvoke(this, () => moduleEEPROMConfiguration.Close());
        
        DT_FormUtils.ThreadInvoke(button_ConfigIONames, () => button_ConfigIONames.Visible = false);

        // Cleared last, so the loop stops calling tasks of closed forms; new tasks come only from
        // the next CheckModuleConfig.
        SubformTask.Clear();
    }

    /// <summary>
    /// Toggles the activity radio button: reads its current state through ThreadInvoke first, then
    /// writes the opposite.
    /// </summary>
    public void SwapActivity()
    {
        bool isChecked = true;

        // switch -1/0
        DT_FormUtils.ThreadInvoke(radioButton_rw_status, () => isChecked = radioButton_rw_status.Checked );
        if (isChecked)
        {
            DT_FormUtils.ThreadInvoke(radioButton_rw_status, () => radioButton_rw_status.Checked = false );
        }
        else
        {
            DT_FormUtils.ThreadInvoke(radioButton_rw_status, () => radioButton_rw_status.Checked = true );
        }

    }

    private void button_rw_manual_gui_action(System.Object sender, System.EventArgs e)
    {
        eventReadWriteManual = true;
    }

    /// <summary>
    /// Keeps cfg_rw_auto in step with the Auto box; unchecking also clears the activity indicator.
    /// </summary>
    private void checkBox_rw_auto_CheckedChanged(object sender, EventArgs e)
    {
        if (checkBox_rw_auto.Checked)
        {
            if (cfg_rw_auto == false)
            {
                cfg_rw_auto = true;
            }
        }
        else
        {
            cfg_rw_auto = false;
            radioButton_rw_status.Checked = false;
        }
    }


    public void read_auto_on()
    {

    }

    /// <summary>
    /// True only when SW_Feature_1 has both bit 0x00000001 and bit 0x02000000 set.
    /// </summary>
    public bool CheckTimeout()
    {
        if (((module.MS_io_config.SW_Feature_1 & 0x00000001) == 0) ||
            ((module.MS_io_config.SW_Feature_1 & 0x02000000) == 0))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Maps the combo index to 2, 3, 5 or 10 seconds and sends it with special command 2,1. With no
    /// selection (index -1) nothing is sent, but the error check still runs.
    /// </summary>
    private void comboBox_timeout_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (CheckTimeout())
        {
            switch (comboBox_timeout.SelectedIndex)
            {
                case 0: //2s
                    DeLibNET.DapiSpecialCommand(module.MS_handle, 2, 1, 2, 0);
                    break;
                case 1: //3s
                    DeLibNET.DapiSpecialCommand(module.MS_handle, 2, 1, 3, 0);
                    break;
                case 2: //5s
                    DeLibNET.DapiSpecialCommand(module.MS_handle, 2, 1, 5, 0);
                    break;
                case 3: //10s
                    DeLibNET.DapiSpecialCommand(module.MS_handle, 2, 1, 10, 0);
                    break;
            }
            DELIB_UTILITIES.IsErrorLog(log.AddText);
        }
    }

    /// <summary>
    /// Cancels the window close and runs Callback(0) on a separate foreground thread. This leaves
    /// the UI thread free to service the loop's ThreadInvoke calls while Callback(0) waits; the
    /// process then ends through Environment.Exit.
    /// </summary>
    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        e.Cancel = true;
        threadClosingStateMachine = new Thread(delegate ()
        {
            Callback(0);
        });
        threadClosingStateMachine.IsBackground = false;
        threadClosingStateMachine.Start();
    }

    /// <summary>
    /// Checked sends timeout command 2,2 and unchecked sends 2,3; GUIStatusRefresh later shows the
    /// resulting state.
    /// </summary>
    private void chb_timeout_CheckedChanged(object sender, EventArgs e)
    {
        if (checkBox_timeout.Checked)
        {
            DeLibNET.DapiSpecialCommand(module.MS_handle, 2, 2, 0, 0);
        }
        else
        {
            DeLibNET.DapiSpecialCommand(module.MS_handle, 2, 3, 0, 0);
        }
        DELIB_UTILITIES.IsErrorLog(log.AddText);
    }

    /// <summary>
    /// Opens the names dialog for the current handle and starts a watcher thread that triggers a
    /// rebuild once the dialog is gone.
    /// </summary>
    private void button_ConfigIONames_Click(object sender, System.EventArgs e)
    {
        formConfigIONames = new FormConfigIONames(module.MS_handle);
        formConfigIONames.Show();
        Thread thread = new Thread(this.RefreshFormConfigIONames);
        thread.Start();
    }

    /// <summary>
    /// Polls every 100 ms until the dialog is disposed, then raises a deselect followed by a
    /// select. Callback(1) returns only after the loop has taken the deselect, so the reset comes
    /// before the rebuild.
    /// </summary>
    private void RefreshFormConfigIONames()
    {
        while (!formConfigIONames.IsDisposed)
        {
            Thread.Sleep(100);
        }
        Callback(1);
        Callback(2);
    }

    /// <summary>
    /// Keeps cfgSelectedTabPage pointed at the current tab.
    /// </summary>
    private void tabControl_main_SelectedIndexChanged(object sender, EventArgs e)
    {
        cfgSelectedTabPage = tabControl_main.SelectedTab;
    }

    /// <summary>
    /// Only raises a flag; the loop rebuilds the tabs and sub-forms for the new mode.
    /// </summary>
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
        eventGUIOperatingModeChanged = true;
    }
    /// <summary>
    /// Writes 1 for checked and 0 for unchecked with special command 0xF000001C.
    /// </summary>
    private void checkBox_use32AddrMode_CheckedChanged(object sender, EventArgs e)
    {
        uint writeValue = 0;
        uint dummy = 0;
        writeValue = (uint)(((CheckBox)sender).Checked ? 1 : 0);

        DeLibNET.DapiSpecialCommandExt(module.MS_handle, 0xF000001C, 0, 0, 0,
          ref writeValue, ref dummy, ref dummy, new byte[1], 0, new byte[1], 0, new byte[1], 0, ref dummy);
    }
}
