/*
 * Runs the firmware flasher window. On load it reads mode switches from the command line, builds
 * the banner, module selector and log panels, and starts a blink thread; if no flash file folder
 * exists, it offers to download one. The banner and module selector report back through Callback,
 * which exits, clears the display, or rescans the selected module on a background thread.
 * ScanAllModules and SubmoduleRefreshInfo fill the main-module labels and the sixteen submodule
 * boxes, and they cache each submodule's scan in global_submoduleInfos, which FlashSubmodule reads
 * later. Flashing and downloading run on worker threads and marshal their control updates with
 * Invoke, while the blink thread reads the shared blink flags every 200 ms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using MySql;
using MySql.Data.MySqlClient;
using DeLib;
using System.Text;


public partial class Form1 : Form
{
    /// <summary>
    /// Shown in the banner and put into the subject of the error report that
    /// download_and_extract_flash_files can send.
    /// </summary>
    public const float VERSION_NR = 2.13f;
    public const string PROGRAM_NAME = "FENLAVIA-Flasher";
    /// <summary>
    /// Passed to the module selector as its minimum DeLib version.
    /// </summary>
    public const float VERSION_DELIB_MIN = 2.33f;
    /// <summary>
    /// The zip is saved under the DeLib directory in programs\download with FLASHER_FILE_NAME as
    /// its name.
    /// </summary>
    public const string FLASHER_FILE_URL = "https://www.vendor.example/zip/flash_files.zip";
    public const string FLASHER_FILE_NAME = "flash_files.zip";
    /// <summary>
    /// These folder names are combined under the directory read from the DeLib environment
    /// variable; EVNOLIO_FLASH_FILE_DIR is also checked on load as a path relative to the working
    /// directory.
    /// </summary>
    public const string EVNOLIO_DOWNLOAD_DIR = "download";
    public const string EVNOLIO_PROGRAM_DIR = "programs";
    public const string EVNOLIO_FLASH_FILE_DIR = "flash_files";
    public const string MSG_ERROR_DOWNLOAD_FILE = "Error while downloading Flashfiles!";
    public const string MSG_ERROR_READ_ENVIRONMENT_VARS = "Error while reading environment variables";
    /// <summary>
    /// Shown when a folder cannot be created, when the downloaded file is missing, or when the
    /// check for the flash file folder throws.
    /// </summary>
    public const string MSG_ERROR_NO_ADMIN = "Error while writing files!\nPlease check if you have administration privileges";

    /// <summary>
    /// Reasons a module ID is kept from scanning and flashing; invalidModuleIDs maps IDs to these
    /// values.
    /// </summary>
    enum ErrorIndex { BS_via_USB, RO_SER_check_revision };
    /// <summary>
    /// Created in Form1_Load and used by every handler and worker thread, so nothing may use them
    /// before the form has loaded.
    /// </summary>
    public static FENLAVIA.Module module;
    public static FENLAVIA.Banner banner;
    public static FENLAVIA.Log log;

    /// <summary>
    /// OR'd into the programming mode flags and passed to FlashModuleFunction; it is either 0 or
    /// 0x8000, depending on the debug checkbox.
    /// </summary>
    private uint global_debug_mode = 0;
    /// <summary>
    /// Set only while FlashModule runs; the blink thread reads it to decide whether the main flash
    /// button pulses.
    /// </summary>
    private bool global_flashButtonMainModuleIsBlinking = false;
    /// <summary>
    /// Alternates between 0 and 1, so each 200 ms pass of FlashButtonBlink switches phase.
    /// </summary>
    private uint global_blinkCounter = 0;
    /// <summary>
    /// Indexed by submodule number 0–15 and allocated in Form1_Load before the blink thread starts,
    /// which indexes them on its first pass.
    /// </summary>
    private bool[] global_flashButtonSubmoduleIsBlinking;
    private bool[] global_submodule_newestFWIsBlinking;
    /// <summary>
    /// Holds the last scan for each submodule, written by SubmoduleRefreshInfo; FlashSubmodule
    /// decides from its ScanOK and WithoutCPU whether to flash, so it relies on a scan having
    /// filled the entry.
    /// </summary>
    private DT_SUBMODULE_UTILITIES.SubmoduleInfos[] global_submoduleInfos = new DT_SUBMODULE_UTILITIES.SubmoduleInfos[16];
    /// <summary>
    /// Holds the foreground thread that FormMain_FormClosing starts to run Callback(0).
    /// </summary>
    private Thread threadClosingStateMachine = null;
    /// <summary>
    /// Each of these arrays is indexed by submodule number and filled in Form1_Load in order 0 to
    /// 15.
    /// </summary>
    private GroupBox[] submodule_groupBox;
    private Label[] submodule_currentFW;
    private Label[] submodule_newestFW;
    private Label[] submodule_Status;
    private Button[] submodule_flashButton;
    /// <summary>
    /// Module IDs that CheckIfModuleIsValidForFlashing rejects or checks further; an ID not listed
    /// here passes straight through.
    /// </summary>
    Dictionary<uint, ErrorIndex> invalidModuleIDs = new Dictionary<uint, ErrorIndex>()
    {
        {21, ErrorIndex.BS_via_USB},
        {20, ErrorIndex.BS_via_USB},
        {5, ErrorIndex.RO_SER_check_revision }
    };


    /// <summary>
    /// Builds only the designer controls; the panels, arrays and threads are set up in Form1_Load.
    /// </summary>
    public Form1()
    {
        InitializeComponent();
    }
    private void Form1_Load(object sender, EventArgs e)
    {
        // Both mode flags are reset and then set by exact matches among the command-line
        // arguments, so either, both or neither may be on.
        FENLAVIA.is_EVNOLIOInternTest = false;
        FENLAVIA.is_EVNOLIOProduction = false;

        string[] args = Environment.GetCommandLineArgs();
        foreach (var arg in args)
        {
            if (arg == "DED7610LK")
            {
                FENLAVIA.is_EVNOLIOProduction = true;
            }
            if (arg == "DED1593IT")
            {
                FENLAVIA.is_EVNOLIOInternTest = true;
            }
        }

        // The banner receives Callback, so its exit path reaches case 0.
        banner = new FENLAVIA.Banner(new DT_Banner.Constructor
        {
            formMain = this,
            gui_largeBanner = true,
            gui_programName = PROGRAM_NAME,
            gui_programVersion = VERSION_NR,
            callbackExitFunction = Callback,
            isEVNOLIOInternTest = FENLAVIA.is_EVNOLIOInternTest,
            isEVNOLIOProduction = FENLAVIA.is_EVNOLIOProduction
        });


        // The selector receives Callback as its callback function, and module ID 4 is put on its
        // deny filter.
        DT_ModuleSelector.Constructor module_constructor = new DT_ModuleSelector.Constructor();
        module_constructor.controlParent = this;
        module_constructor.callbackFunction = Callback;
        module_constructor.gui_CANopenStickNoRegisterReroute = true;
        module_constructor.gui_location = new Point(640, 80);
        module_constructor.gui_isExpanded = true;
        module_constructor.gui_useMouseLeaveEvent = false;
        module_constructor.gui_showToggler = false;
        module_constructor.gui_mouseEnableRightClick = true;
        module_constructor.gui_moduleFilterDeny = new List<uint>();
        module_constructor.gui_moduleFilterDeny.Add(4);
        module_constructor.gui_delib_version_min = VERSION_DELIB_MIN;
        module_constructor.gui_delibProgName = PROGRAM_NAME;
        module_constructor.gui_moduleAlwaysOpen = true;
        module_constructor.isEVNOLIOInternTest = FENLAVIA.is_EVNOLIOInternTest;
        module_constructor.isEVNOLIOProduction = FENLAVIA.is_EVNOLIOProduction;

        // Must exist before the production check thread starts, because CompareUpdateCFGWithMySQL
        // reads its mode flags.
        module = new FENLAVIA.Module(module_constructor);

        log = new FENLAVIA.Log(new DT_Log.Constructor
        {
            formMain = this,
            location = new Point(20, 82),
            autoScrollEnabled = true,
            autoScrollShow = true,
            clearLogShow = true,
            timeStampEnabled = false,
            height = 182,
            width = 400
        });

        global_flashButtonMainModuleIsBlinking = false;

        // Allocated before threadFlashButtonBlink starts; the loop sets every entry to false.
        global_flashButtonSubmoduleIsBlinking = new bool[16];
        global_submodule_newestFWIsBlinking = new bool[16];
        for (uint i = 0; i != 16; i++)
        {
            global_flashButtonSubmoduleIsBlinking[i] = false;
            global_submodule_newestFWIsBlinking[i] = false;
        }

        // The order matches the submodule numbers and the designer's Tag values, so
        // submodule_groupBox[n] is the box for submodule n; the four arrays that follow keep the
        // same order.
        submodule_groupBox = new GroupBox[]{ groupBox_submodule0, groupBox_submodule1, groupBox_submodule2,
                                            groupBox_submodule3, groupBox_submodule4, groupBox_submodule5,
                                            groupBox_submodule6, groupBox_submodule7, groupBox_submodule8,
                                            groupBox_submodule9, groupBox_submodule10, groupBox_submodule11,
                                            groupBox_submodule12, groupBox_submodule13, groupBox_submodule14,
                                            groupBox_submodule15
        };
        submodule_currentFW = new Label[] { label_submodule0_fw_current, label_submodule1_fw_current, label_submodule2_fw_current,
                                            label_submodule3_fw_current, label_submodule4_fw_current, label_submodule5_fw_current,
                                            label_submodule6_fw_current, label_submodule7_fw_current, label_submodule8_fw_current,
                                            label_submodule9_fw_current, label_submodule10_fw_current, label_submodule11_fw_current,
                                            label_submodule12_fw_current, label_submodule13_fw_current, label_submodule14_fw_current,
                                            label_submodule15_fw_current
        };
        submodule_newestFW = new Label[] { label_submodule0_fw_newest, label_submodule1_fw_newest, label_submodule2_fw_newest,
                                            label_submodule3_fw_newest, label_submodule4_fw_newest, label_submodule5_fw_newest,
                                            label_submodule6_fw_newest, label_submodule7_fw_newest, label_submodule8_fw_newest,
                                            label_submodule9_fw_newest, label_submodule10_fw_newest, label_submodule11_fw_newest,
                                            label_submodule12_fw_newest, label_submodule13_fw_newest, label_submodule14_fw_newest,
                                            label_submodule15_fw_newest
        };
        submodule_Status = new Label[] { label_submodule0_status , label_submodule1_status , label_submodule2_status ,
                                            label_submodule3_status , label_submodule4_status , label_submodule5_status ,
                                            label_submodule6_status , label_submodule7_status , label_submodule8_status ,
                                            label_submodule9_status , label_submodule10_status , label_submodule11_status ,
                                            label_submodule12_status , label_submodule13_status , label_submodule14_status ,
                                            label_submodule15_status
        };
        submodule_flashButton = new Button[]{ button_flash_submodule0 , button_flash_submodule1 , button_flash_submodule2 ,
                                            button_flash_submodule3 , button_flash_submodule4 , button_flash_submodule5 ,
                                            button_flash_submodule6 , button_flash_submodule7 , button_flash_submodule8 ,
                                            button_flash_submodule9 , button_flash_submodule10 , button_flash_submodule11 ,
                                            button_flash_submodule12 , button_flash_submodule13 , button_flash_submodule14 ,
                                            button_flash_submodule15
        };

        // FlashButtonBlink
        Thread threadFlashButtonBlink = new Thread(FlashButtonBlink);
        // A background thread, so its endless loop does not keep the process alive.
        threadFlashButtonBlink.IsBackground = true;
        threadFlashButtonBlink.Start();

        // Checks updates.cfg against the database only in production mode; this thread is not
        // marked as background.
        if (module.MS_isEVNOLIOProduction)
        {
            Thread t = new Thread(CompareUpdateCFGWithMySQL);
            t.Start();
        }

        try
        {
            // The path is relative to the working directory. A Yes answer shows the download bar
            // and starts the download thread; No leaves the program running without flash files.
            if (!Directory.Exists(EVNOLIO_FLASH_FILE_DIR))
            {
                var result = MessageBox.Show("Error: no Flashfiles found. Do you want to download latest Flashfiles from www.vendor.example?", "Error", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    pb_download_flashfiles.Visible = true;
                    btn_download_flashfiles.Enabled = false;
                    Thread download_thread = new Thread(download_and_extract_flash_files);
                    download_thread.Start();
                }

            }
        }
        catch (Exception)
        {
            // Any exception raised while checking or starting the download shows the privileges
            // message.
            MessageBox.Show(MSG_ERROR_NO_ADMIN);
        }

    }
    /// <summary>
    /// Cases: 0 exits the process; 1 clears every label, hides the submodule boxes and disables the
    /// controls; 2 sets the controls up for a new module and starts a scan if the module may be
    /// flashed. Any other index does nothing.
    /// </summary>
    public void Callback(int index)
    {
        switch (index)
        {
            case 0:
                // Also reached from the closing thread that FormMain_FormClosing starts.
                Environment.Exit(0);
                break;

            case 1:

                // Every control update here goes through Invoke, so this case works whether
                // Callback runs on the UI thread or on a worker.
                label_mainmodule_fw_last.Invoke((MethodInvoker)(() => label_mainmodule_fw_last.Text = "Last FW:"));
                label_mainmodule_fw_current.Invoke((MethodInvoker)(() => label_mainmodule_fw_current.Text = "Current FW"));
                label_mainmodule_fw_newest.Invoke((MethodInvoker)(() => label_mainmodule_fw_newest.Text = "Newest FW:"));
                label_mainmodule_status.Invoke((MethodInvoker)(() => label_mainmodule_status.Text = "Status:"));
                ToggleEnableStatusOfElements(false, false);

                //GroupBoxes
                for (int i = 0; i < submodule_groupBox.Length; i++)
                {
                    GroupBox gb = submodule_groupBox[i];
                    gb.Invoke((MethodInvoker)(() => gb.Visible = false));
                }
                panel_submodules.Invoke((MethodInvoker)(() => panel_submodules.Visible = false));

                log.ClearLog();
                break;

            case 2:
                // Enables everything, then turns the main flash button off again; it stays off
                // until ScanAllModules finishes with a module it could read or one in bootloader.
                ToggleEnableStatusOfElements(true, true);
                button_flash_module.Invoke((MethodInvoker)(() => button_flash_module.Enabled = false));

                // The three extra buttons get labels only for module ID 32 in internal test mode;
                // otherwise false is passed to each of them.
                if (FENLAVIA.is_EVNOLIOInternTest && module.MS_moduleID == 32)
                {
                    DT_FormUtils.SetControl(button_a, "NET A");
                    DT_FormUtils.SetControl(button_b, "NET B");
                    DT_FormUtils.SetControl(button_c, "NET C");
                }
                else
                {
                    DT_FormUtils.SetControl(button_a, false);
                    DT_FormUtils.SetControl(button_b, false);
                    DT_FormUtils.SetControl(button_c, false);
                }

                log.ClearLog();
                // A scan runs only when the check returns 0; on 1 the user has already seen a
                // message and the controls keep the state set above.
                if (CheckIfModuleIsValidForFlashing(module.MS_moduleID) == 0)
                {
                    // Scan_all_modules
                    Thread Select_module = new Thread(Select_Module);
                    Select_module.IsBackground = true;
                    Select_module.Start();
                }
                break;
        }

    }
    /// <summary>
    /// Runs on its own thread in production mode. It builds a report header from the mode flags,
    /// the current user and the DeLib versions, then checks every "filename;revision" line of
    /// updates.cfg against the database. If any revision is missing, it mails the report.
    /// </summary>
    private void CompareUpdateCFGWithMySQL()
    {
        string line;
        string filename;
        string revision_cfg;
        float revision_cfg_float;
        bool foundInMySQL = false;
        uint revision_error_count = 0;
        string logf = "";

        if (module.MS_isEVNOLIOInternTest)
        {
            logf += "EVNOLIO INTERN Test \n";
        }
        if (module.MS_isEVNOLIOProduction)
        {
            logf += "EVNOLIO PRODUKTION PRODUKTION PRODUKTION PRODUKTION PRODUKTION \n";
        }
        logf += "===================================================================\n";

        uint delib32DllVersion = DeLibNET.DapiGetDELIBVersion(0, 0);
        uint deliDLLSubVersion = DeLibNET.DapiGetDELIBVersion(0, 1);
        uint deliBitVersion = DeLibNET.DapiGetDELIBVersion(1, 0);

        logf += "EVNOLIO Software:\n";
        logf += "User:" + WindowsIdentity.GetCurrent().Name + "\n";
        // The version is formatted as hex and a dot is put after the first digit: 0x233 gives
        // "233" and then "2.33".
        logf += "DELIB "
                                    + Convert.ToString(string.Format("{0:x}", delib32DllVersion)).Insert(1, ".")
                                    + "Sub:" + Convert.ToString(deliDLLSubVersion) + "\n";
                logf += "DELIB:" + deliBitVersion + " Bit\n";
        logf += "===================================================================\n";
        logf += "\n\n";
        string[] file_content;
        // The lines are processed only when the read returns 0; each line holds a file name and a
        // revision separated by ';'.
        if (DT_FileUtils.ReadFromFile("flash_files/updates.cfg", out file_content) == 0)
        {

            revision_error_count = 0;
            for (int il = 0; il != file_content.Length; il++)
            {
                line = file_content[il];
                // Empty lines are skipped but still count toward the total printed at the end.
                if (line == "") continue;
                filename = line.Split(';')[0];
                revision_cfg = line.Split(';')[1];
                // The invariant culture makes "1.05" parse the same on any locale. A line whose
                // revision fails to parse, or whose query returns non-zero, counts as neither OK
                // nor error.
                if (float.TryParse(revision_cfg, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out revision_cfg_float))
                {
                    if (DT_MySQL.MySQLCheckRevisionExistByFileNameFirmware(filename, revision_cfg_float, ref foundInMySQL) == 0)
                    {
                        if (foundInMySQL == true)
                            logf += "OK     -  FW: " + filename + " Revision: " + revision_cfg_float.ToString("0.00").Replace(',', '.') + "\n";
                        else
                        {
                            // Each revision not found in the database adds one to the count that
                            // triggers the mail.
                            logf += "Error  -  FW: " + filename + " Revision: " + revision_cfg_float.ToString("0.00").Replace(',', '.') + "\n";
                            revision_error_count++;
                        }
                    }
                }
            }
        }
        // The total is the raw line count of the file, so it includes skipped lines.
        logf += "\nMySQL/Update.cfg ErrorCount: " + revision_error_count + " from " + file_content.Length + " total";

        if (revision_error_count != 0)
        {
            DT_MailUtils.SendMail("developer1@mail.example", "Flasher-updates.cfg - SQL Fehler", logf);
            DT_MailUtils.SendMail("developer2@mail.example", "Flasher-updates.cfg - SQL Fehler", logf);
        }

    }
    /// <summary>
    /// Returns 0 to let Callback scan the module and 1 to stop it. Listed IDs either show a message
    /// and return 1, or have their board revision checked first.
    /// </summary>
    private uint CheckIfModuleIsValidForFlashing(uint modulID)
    {
        ErrorIndex modul_flash_error;
        if (invalidModuleIDs.TryGetValue(modulID, out modul_flash_error))
        {
            switch (modul_flash_error)
            {
                case ErrorIndex.BS_via_USB:
                    MessageBox.Show("BS-SER/BS-CAN modules must be flashed via USB!");
                    return 1;
                case ErrorIndex.RO_SER_check_revision:
                    // RO-SER kann per USB und auch seriell geflasht werden. Aber nur die neue Revision
                    if (module.MS_moduleStatus == DT_ModuleSelector.Module_Status.Open)
                    {
                        // The mask keeps bits 24–31, and 2 << 24 is 0x02000000. A read of
                        // 0x02000105 therefore blocks flashing, while 0x01000105 lets it proceed.
                        uint board_revision = (DeLibNET.DapiSpecialCommand(module.MS_handle, 1, 13, 0, 0) & 0xFF000000);
                        // If the command itself reports a DeLib error, 0 is returned and the scan
                        // goes ahead.
                        if (DELIB_UTILITIES.IsErrorLog(log.AddText))
                        {
                            return 0;
                        }
                        if (board_revision == (2 << 24))
                        {
                            MessageBox.Show("RO-SER2 (second generation) must be flashed via USB!");
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    // No revision can be read when the module is not open, so the module is
                    // allowed.
                    return 0;
            }
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Shows the text only in production or internal test mode; in normal use it stays silent.
    /// </summary>
    private void MsgErr(string text)
    {
        if ((module.MS_isEVNOLIOProduction) || (module.MS_isEVNOLIOInternTest))
            MessageBox.Show(text);
    }
    /// <summary>
    /// Endless loop with two 200 ms phases. Phase 0 sets blinking buttons to Popup and hides
    /// blinking newest-FW labels, and phase 1 restores all of them, so a flagged control pulses
    /// with a 400 ms period.
    /// </summary>
    private void FlashButtonBlink()
    {
        while (true)
        {
            if (global_blinkCounter == 0)
            {
                // Main-Module
                if (global_flashButtonMainModuleIsBlinking)
                {
                    button_flash_module.Invoke((MethodInvoker)(() => button_flash_module.FlatStyle = FlatStyle.Popup));
                }

                // Submodule-Flash
                for (uint i = 0;  i != 16; i++)
                {
                    // Each lambda captures the copy made in its own loop pass.
                    int local_i = (int)i;
                    if (global_flashButtonSubmoduleIsBlinking[i])
                    {
                        Button bt = submodule_flashButton[local_i];
                        bt.Invoke((MethodInvoker)(() => bt.FlatStyle = FlatStyle.Popup));
                    }

                    if (global_submodule_newestFWIsBlinking[i])
                    {
                        Label bt = submodule_newestFW[local_i]; 
                        bt.Invoke((MethodInvoker)(() => bt.Visible = false));
                    }
                }

                global_blinkCounter++;
            }
            else
            {
                // Main-Module
                button_flash_module.Invoke((MethodInvoker)(() => button_flash_module.FlatStyle = FlatStyle.Standard));

                // Submodule-Flash
                for (uint i = 0; i != 16; i++)
                {
                    // Phase 1 resets every button and label, not only the flagged ones, so a flag
                    // cleared mid-cycle leaves its control normal on the next pass.
                    int local_i = (int)i;
                    Button bt = submodule_flashButton[local_i];
                    bt.Invoke((MethodInvoker)(() => bt.FlatStyle = FlatStyle.Standard));

                    Label sm_new_fw = submodule_newestFW[local_i];
                    sm_new_fw.Invoke((MethodInvoker)(() => sm_new_fw.Visible = true));
                }

                global_blinkCounter++;
            }

            // Wraps the counter from 2 back to 0, so it only ever holds 0 or 1 when a pass begins.
            if (global_blinkCounter > 1)
            {
                global_blinkCounter = 0;
            }
            Thread.Sleep(200); //mSec

        }
    }
    /// <summary>
    /// Thread entry used by Callback case 2; it passes true so "Last FW" is refreshed for a newly
    /// selected module.
    /// </summary>
    void Select_Module()
    {
        ScanAllModules(true);
    }
    /// <summary>
    /// Resets the display and then branches on module status. Closed re-enables only the selector;
    /// bootloader enables flashing without reading firmware; open reads the firmware and then scans
    /// up to sixteen submodules. updateFWlast is false after a flash, so "Last FW" keeps the
    /// pre-flash version.
    /// </summary>
    void ScanAllModules(bool updateFWlast)
    {
        uint result;
        byte[] rom_id = new byte[20];
        StringBuilder text = new StringBuilder(256);
        StringBuilder text_long = new StringBuilder(256);

        if (updateFWlast)
            label_mainmodule_fw_last.Invoke((MethodInvoker)(() => label_mainmodule_fw_last.Text = "Last FW:"));
        label_mainmodule_fw_current.Invoke((MethodInvoker)(() => label_mainmodule_fw_current.Text = "Current FW:"));
        label_mainmodule_fw_newest.Invoke((MethodInvoker)(() => label_mainmodule_fw_newest.Text = "Newest FW:"));
        label_mainmodule_status.Invoke((MethodInvoker)(() => label_mainmodule_status.Text = "Status:"));
        ToggleEnableStatusOfElements(false, false);

        for (uint i = 0; i < submodule_groupBox.Length; i++)
        {
            GroupBox gb = submodule_groupBox[i];
            gb.Invoke((MethodInvoker)(() => gb.Visible = false));
        }

        log.AddText("OpenModule with id: " + module.MS_moduleID + " and nr: " + module.MS_moduleNr);
        log.AddText(DT_ModuleSelector.GetModuleStatusAsText(module.MS_moduleStatus));

        // With the module closed, only the module selector is enabled again; the flash controls
        // stay off.
        if (module.MS_moduleStatus == DT_ModuleSelector.Module_Status.Closed)
        {
            ToggleEnableStatusOfElements(true, false);
            return;
        }
        // Bootloader
        // ----------
        if (module.MS_moduleStatus == DT_ModuleSelector.Module_Status.Bootloader)
        {
            // In bootloader no firmware can be read, but the flash controls are enabled so the
            // module can still be flashed.
            label_mainmodule_status.Invoke((MethodInvoker)(() => label_mainmodule_status.Text = "Status: Module open"));
            label_mainmodule_fw_current.Invoke((MethodInvoker)(() => label_mainmodule_fw_current.Text = "Current FW: not flashed?"));
            if (updateFWlast) label_mainmodule_fw_last.Invoke((MethodInvoker)(() => label_mainmodule_fw_last.Text = "Last FW: not flashed?"));
            ToggleEnableStatusOfElements(true, true);
            return;
        }
        // Any other status logs a message and leaves the flash controls disabled.
        if (module.MS_moduleStatus != DT_ModuleSelector.Module_Status.Open)
        {
            log.AddText("Illegal MS_moduleStatus !!!!");
            ToggleEnableStatusOfElements(true, false);
            return;
        }
        
        // Open Module
        // -----------
        float fw_updates_cfg = DT_UPDATESCFG_UTILITIES.FirmwareVersionUpdatesCfgGetCheckAndUpdate(module.MS_moduleID, 0, false,false);        
        // The first lookup passes version 0 with both mode flags false to get the newest version
        // for display; a result of 0 means no entry, so the label is emptied. ToString follows the
        // current culture and Replace turns "1,05" into "1.05".
        if (fw_updates_cfg != 0)
            label_mainmodule_fw_newest.Invoke((MethodInvoker)(delegate {label_mainmodule_fw_newest.Text = "Newest FW:" + fw_updates_cfg.ToString("0.00").Replace(',', '.'); }));
        else
            label_mainmodule_fw_newest.Invoke((MethodInvoker)(() => label_mainmodule_fw_newest.Text = ""));

        label_mainmodule_status.Invoke((MethodInvoker)(() => label_mainmodule_status.Text = "Communication: ok"));
        // If this read fails, the scan stops with the controls enabled and the current version
        // left unfilled.
        float fw_akt = DELIB_UTILITIES.FirmwareVersionMainModuleGet(module.MS_handle);
        if (DELIB_UTILITIES.IsErrorLog(log.AddText))
        {
            log.AddText("ERROR while executing FirmwareVersionMainModuleGet");
            ToggleEnableStatusOfElements(true, true);
            return;
        }
        label_mainmodule_fw_current.Invoke((MethodInvoker)(delegate { label_mainmodule_fw_current.Text = "Current FW: " + fw_akt.ToString("0.00").Replace(',', '.'); }));
        if (updateFWlast) label_mainmodule_fw_last.Invoke((MethodInvoker)(delegate { label_mainmodule_fw_last.Text = "Last FW: " + fw_akt.ToString("0.00").Replace(',', '.'); }));

        // The second lookup passes the real firmware version and the mode flags; its result is not
        // shown.
        fw_updates_cfg = DT_UPDATESCFG_UTILITIES.FirmwareVersionUpdatesCfgGetCheckAndUpdate(module.MS_moduleID, fw_akt, module.MS_isEVNOLIOInternTest,module.MS_isEVNOLIOProduction);

        // SUBMODULE
        if (!DT_SUBMODULE_UTILITIES.MainModuleSupportsSubmodules(module.MS_handle))
        {
            ToggleEnableStatusOfElements(true, true);
        }
        else
        {
            // The special command 14 is sent once here, so the per-submodule refreshes below pass
            // false and do not repeat it.
            log.AddText("Module supports Submodules");

            // rescan submodules
            DeLibNET.DapiSpecialCommand(module.MS_handle, 14, 0, 0, 0);
            DELIB_UTILITIES.IsErrorLog(log.AddText);

            // Checks submodules 0 to 15 and stops at the first non-zero result;
            // SubmoduleRefreshInfo returns non-zero only when the module is not open.
            uint i = 0;
            result = 0;
            do
            {
                result = SubmoduleRefreshInfo(i, false);
                i++;
            }
            while ((i < 16) && (result == 0));

            if (result != 0)
            {
                MessageBox.Show("Checking for submodules returns an Error !");
                result = 1;
            }

            ToggleEnableStatusOfElements(true, true);
        }
    }
    /// <summary>
    /// Reads one submodule's infos, caches them in global_submoduleInfos, and turns them into
    /// texts, visibility and blink flags for box submodule_nr. Returns 1 only when the module is
    /// not open; a missing submodule still returns 0 after its box is hidden.
    /// </summary>
    uint SubmoduleRefreshInfo(uint submodule_nr,bool do_rescan)
    {
        byte[] rom_id = new byte[20];
        float fw_updates_cfg=0;

        bool SubModuleShow = false;
        string SubModuleName = "";
        string SubModuleFWCurrent = "";
        string SubModuleFWNewest = "";
        string SubModuleStatus = "";
        bool SubModuleFlashButtonShow = false;

        if (!(module.MS_moduleStatus == DT_ModuleSelector.Module_Status.Open))
        {
            log.AddText("ERROR: Module not open");
            return 1;
        }
        // Returns 0 here, so ScanAllModules keeps looping and logs this for each number.
        if (!DT_SUBMODULE_UTILITIES.MainModuleSupportsSubmodules(module.MS_handle))
        {
            log.AddText("ERROR: Module does not support submodules");
            return 0;
        }
        log.AddTextWithoutCR("Checking Submodule-Nr " + submodule_nr + " - ");
        if (do_rescan)
        {
            DeLibNET.DapiSpecialCommand(module.MS_handle, 14, 0, 0, 0);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
        }

        DT_SUBMODULE_UTILITIES.SubmoduleInfos sub_info;
        // Cached before any branch, so FlashSubmodule sees a failed scan as well as a successful
        // one.
        sub_info = DT_SUBMODULE_UTILITIES.SubmoduleGetInfos(module.MS_handle, submodule_nr, module.MS_isEVNOLIOProduction);
        global_submoduleInfos[submodule_nr] = sub_info;

        // The newest version is looked up only for a scanned submodule that has a CPU and is not
        // in bootloader; otherwise fw_updates_cfg stays 0.
        if ((sub_info.ScanOK) && (!sub_info.WithoutCPU) && (!sub_info.IsInBootloader))
        {
            fw_updates_cfg = DT_UPDATESCFG_UTILITIES.FirmwareVersionUpdatesCfgGetCheckAndUpdate(sub_info.BootloaderID, sub_info.FirmwareCurrent, module.MS_isEVNOLIOInternTest,module.MS_isEVNOLIOProduction);
        }
        if (sub_info.IsInBootloader)
        {
            // In bootloader the newest-FW text stays empty and the flash button is shown so the
            // submodule can be flashed.
            SubModuleName = sub_info.NameBootloader;
            SubModuleFWCurrent = "Bootldr (V" + sub_info.FirmwareCurrent + ")";
            SubModuleFlashButtonShow = true;
            global_submodule_newestFWIsBlinking[submodule_nr] = true;
        }
        else
        {
            if (fw_updates_cfg != 0)
            {
                SubModuleFWNewest = "New-FW-V. " + fw_updates_cfg.ToString("0.00").Replace(',', '.');
            }
            else
            {
                SubModuleFWNewest = "";
            }
            SubModuleName = sub_info.Name;
            SubModuleFWCurrent = "FW-Ver " + sub_info.FirmwareCurrent.ToString("0.00").Replace(',', '.');
            SubModuleFlashButtonShow = true;
        }

        if (sub_info.WithoutCPU)
        {
            // A submodule without CPU overrides the earlier texts and hides its flash button,
            // since it has no firmware to flash.
            SubModuleName = sub_info.Name;
            SubModuleFWCurrent = "No-FW.";
            SubModuleFWNewest = "";
            SubModuleFlashButtonShow = false;
            global_submodule_newestFWIsBlinking[submodule_nr] = false;
        }

        if (sub_info.ScanOK)
        {
            log.AddText("OK");
            // A found submodule makes the whole submodule panel visible, even if it was hidden by
            // Callback case 1.
            SubModuleShow = true;
            SubModuleStatus = "Connected";
            panel_submodules.Invoke((MethodInvoker)(() => panel_submodules.Visible = true));

            // Webpage-Info, blink if firmware is too old!
            if ((int)Math.Round(sub_info.FirmwareCurrent * 100) < (int)Math.Round(fw_updates_cfg * 100))
            {
                // The versions are compared in hundredths: current 1.2 against newest 1.21 gives
                // 120 < 121, so the label blinks. With no updates.cfg entry the newest is 0 and
                // nothing blinks. When the scan succeeds, this comparison sets the flag last.
                global_submodule_newestFWIsBlinking[submodule_nr] = true;
            }
            else
            {
                global_submodule_newestFWIsBlinking[submodule_nr] = false;
            }
        }
        else
        {
            // A missing submodule gets an empty box, and the box is hidden.
            log.AddText("NOT found");
            SubModuleShow = false;
            SubModuleName = "Submodule; -";
            SubModuleFWCurrent = "";
            SubModuleFWNewest = "";
            SubModuleStatus = "";
            SubModuleFlashButtonShow = false;
        }


        // -------------------
        submodule_groupBox[submodule_nr].Invoke((MethodInvoker)(() => submodule_groupBox[submodule_nr].Visible = SubModuleShow));
        // The computed values are applied together at the end, each through Invoke on the control
        // for submodule_nr.
        submodule_groupBox[submodule_nr].Invoke((MethodInvoker)(() => submodule_groupBox[submodule_nr].Text = SubModuleName));
        submodule_currentFW[submodule_nr].Invoke((MethodInvoker)(() => submodule_currentFW[submodule_nr].Text = SubModuleFWCurrent));
        submodule_newestFW[submodule_nr].Invoke((MethodInvoker)(() => submodule_newestFW[submodule_nr].Text = SubModuleFWNewest));
        submodule_Status[submodule_nr].Invoke((MethodInvoker)(() => submodule_Status[submodule_nr].Text = SubModuleStatus));
        submodule_flashButton[submodule_nr].Invoke((MethodInvoker)(() => submodule_flashButton[submodule_nr].Visible = SubModuleFlashButtonShow));
        return 0;
    }
    /// <summary>
    /// Passed to FlashModuleFunction as its progress callback; the value goes straight into the
    /// bar, so it must lie within the bar's range.
    /// </summary>
    void ProgressbarFlashSet(uint x)
    {
        progressBar_flasher.Invoke((MethodInvoker)(() => progressBar_flasher.Value = (int)x));
    }
    /// <summary>
    /// Passed to FlashModuleFunction as its sleep callback; it always waits 1000 ms.
    /// </summary>
    void ThrSleep(uint x)
    {
        System.Threading.Thread.Sleep(1000);
    }
    /// <summary>
    /// Runs on a worker thread. It closes the module, locks the controls, shows the bar and starts
    /// the button blinking, then flashes by module ID and number. Return codes 1 to 4 show an error
    /// message.
    /// </summary>
    void FlashModule()
    {
        // The handle is closed first; FlashModuleFunction is given the module ID and number
        // instead.
        module.MS_CloseModule();

        ToggleEnableStatusOfElements(false, false);
        ToggleVisibilityFlashBar(true);
        global_flashButtonMainModuleIsBlinking = true;

        uint return_value = DT_FLASH_UTILITIES.FlashModuleFunction(module.MS_moduleID, module.MS_moduleNr, global_debug_mode, log.AddText, ProgressbarFlashSet, ThrSleep);
        if (return_value == 1)
            MessageBox.Show("Flash Error: Device could not be opened!");
        else if (return_value == 2)
            MessageBox.Show("Flash Error: Flash file could not be found.");
        else if (return_value == 3)
            MessageBox.Show("Flash Error: Flash Data error.");
        else if (return_value == 4)
            MessageBox.Show("Flash Error: Sync error while flashing.");
        else if (return_value == 100)
        {
            // Only code 100 reopens the module and rescans it, with updateFWlast false so "Last
            // FW" still shows the version from before flashing.
            module.MS_OpenModule();
            ScanAllModules(false);
        }
        // Whatever the result, the controls are re-enabled, the bar is hidden and the blinking
        // stops.
        ToggleEnableStatusOfElements(true, true);
        ToggleVisibilityFlashBar(false);
        global_flashButtonMainModuleIsBlinking = false;
    }
    /// <summary>
    /// Runs on a worker thread for one submodule. It checks the cached scan, looks up the flash
    /// file from the bootloader ID, closes the module, and steps the programming state machine
    /// until it stops. Afterwards it reopens the module and refreshes the box on success. It
    /// returns 1 only when the module is not open, otherwise 0.
    /// </summary>
    uint FlashSubmodule(uint submodule_nr)
    {
        uint return_value;
        uint repeat_counter;
        uint prog_handle;
        uint get_fw_id;
        uint progress_percent = 0;
        byte[] id = new byte[20];
        byte[] id1 = new byte[20];
        byte[] cnt = new byte[1];
        StringBuilder text = new StringBuilder(255);

        log.AddText("Submodule = " + submodule_nr);
        log.AddText(DT_ModuleSelector.GetModuleStatusAsText(module.MS_moduleStatus));

        // This early return leaves the controls and blink flags untouched.
        if (!(module.MS_moduleStatus == DT_ModuleSelector.Module_Status.Open))
        {
            return 1;
        }
        // Submodules that were not found or have no CPU are skipped with 0, which lets the
        // flash-all loop continue.
        if (!(global_submoduleInfos[submodule_nr].ScanOK))
        {
            log.AddText("Submodule not found");
            return 0;
        }
        if (global_submoduleInfos[submodule_nr].WithoutCPU)
        {
            log.AddText("Submodule has no CPU");
            return 0;
        }

        // FIRMWARE Flash
        global_flashButtonSubmoduleIsBlinking[submodule_nr] = true;

        ToggleEnableStatusOfElements(false, false);
        ToggleVisibilityFlashBar(true);
        progressBar_flasher.Invoke((MethodInvoker)(() => progressBar_flasher.Value = 0));

        // A fresh read, not the cached scan, supplies the bootloader ID that selects the file.
        DT_SUBMODULE_UTILITIES.SubmoduleInfos submodule_info = DT_SUBMODULE_UTILITIES.SubmoduleGetInfos(module.MS_handle, submodule_nr,false);
        get_fw_id = submodule_info.BootloaderID;

        log.AddText("Submodule = " + submodule_nr);
        // X4 pads to four hex digits: 0x1A is logged as "001A".
        log.AddText("get_fw_id=0x" + get_fw_id.ToString("X4"));
        // The flash file path is relative to the working directory.
        string filename = "flash_files\\" + DT_UPDATESCFG_UTILITIES.GetFlashFirmwareFileName(get_fw_id);
        log.AddText("Filename= " + filename);

        if (module.MS_moduleID != 37)
        {
            // This command is skipped for module ID 37.
            DeLibNET.DapiSpecialCommand(module.MS_handle, 0xF0000004, submodule_nr, 0, 0);
        }
        uint dapi_debug_mode = DeLibNET.DapiSpecialCommand(module.MS_handle, 1, 15, 0, 0);
        DELIB_UTILITIES.IsError();
        // If bit 0x20 is set in the value read back, the command 14 that ScanAllModules uses as a
        // rescan is sent first.
        if ((dapi_debug_mode & 32) != 0)
        {
            DeLibNET.DapiSpecialCommand(module.MS_handle, 14, 0, 0, 0);
        }
        // The handle is closed before DapiProgDevice, which takes the module ID and number
        // instead, and it is reopened after programming.
        module.MS_CloseModule();

        // A start value of 1 gives exactly one attempt; a larger value would repeat only on
        // results other than 100, 0, 1 and 2.
        repeat_counter = 1;
        do
        {
            // The target number is submodule_nr + 16, so submodule 3 becomes 19; the mode is 3 or,
            // with debug on, 0x8003.
            prog_handle = DeLibNETExtended.DapiProgDevice(module.MS_moduleID, module.MS_moduleNr, submodule_nr + 16, 3 | global_debug_mode, filename, 0);
            do
            {
                // Polls until a non-zero state is returned; each state's text is logged and the
                // percentage is capped at 100 for the bar.
                return_value = DeLibNETExtended.DapiProgDeviceNextState(prog_handle, text, (uint)text.Capacity, ref progress_percent);
                log.AddText(Convert.ToString(text));
                if (progress_percent > 100) progress_percent = 100;
                progressBar_flasher.Invoke((MethodInvoker)(() => progressBar_flasher.Value = (int)(progress_percent)));
            }
            while (return_value == 0);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
            repeat_counter--;
        } while ((repeat_counter != 0) && (return_value != 100) && (return_value != 0) && (return_value != 1) && (return_value != 2));

        module.MS_OpenModule();
        if (return_value == 100)
        {
            System.Threading.Thread.Sleep(1000); //wait for module beeing restarted
            // A result of 100 triggers a refresh with rescan, so the box shows the new firmware
            // version.
            SubmoduleRefreshInfo(submodule_nr, true);
        }

        // The controls come back on and the blinking stops whatever the flash result was.
        ToggleEnableStatusOfElements(true, true);
        global_flashButtonSubmoduleIsBlinking[submodule_nr] = false;
        return 0;
    }

    private void button_flash_module_Click(object sender, EventArgs e)
    {
        // FlashModule loops until flashing finishes and updates controls through Invoke, so it
        // runs off the UI thread as a background thread.
        Thread threadflashMAIN = new Thread(FlashModule);
        threadflashMAIN.IsBackground = true;
        threadflashMAIN.Start();
    }
    private void button_flash_submodule_Click(object sender, EventArgs e)
    {
        Button clicked_button = (Button)sender;
        // The designer sets Tag to the submodule number as a string, "0" to "15".
        uint submodule_nr = Convert.ToUInt32(clicked_button.Tag);
        // The lambda captures this call's submodule_nr, so clicks made in quick succession each
        // flash their own submodule.
        Thread threadflashSM = new Thread(() => FlashSubmodule(submodule_nr));
        threadflashSM.IsBackground = true;
        threadflashSM.Start();
    }
    private void checkBox_moreDebugInfos_CheckedChanged(object sender, EventArgs e)
    {
        // The value feeds global_debug_mode, which both flash paths OR into their mode.
        if (checkBox_moreDebugInfos.Checked)
        {
            global_debug_mode = 0x8000;
        }
        else
        {
            global_debug_mode = 0;
        }
    }
    /// <summary>
    /// The first flag enables or disables the module selector panel; the second covers the main
    /// flash button, flash-all button, debug checkbox and submodule panel.
    /// </summary>
    private void ToggleEnableStatusOfElements(bool status_modul_gui, bool status)
    {
        // Worker threads update the controls through Invoke; the UI thread sets them directly.
        if (this.InvokeRequired)
        {
            button_flash_module.Invoke((MethodInvoker)(() => button_flash_module.Enabled = status));
            button_flash_all_submodules.Invoke((MethodInvoker)(() => button_flash_all_submodules.Enabled = status));
            checkBox_moreDebugInfos.Invoke((MethodInvoker)(() => checkBox_moreDebugInfos.Enabled = status));
            panel_submodules.Invoke((MethodInvoker)(() => panel_submodules.Enabled = status));
            if (status_modul_gui)
            {
                module.Invoke((MethodInvoker)(() => module.GUI_PanelEnable()));
            }
            else
            {
                module.Invoke((MethodInvoker)(() => module.GUI_PanelDisable()));
            }
        }
        else
        {
            button_flash_module.Enabled = status;
            button_flash_all_submodules.Enabled = status;
            checkBox_moreDebugInfos.Enabled = status;
            panel_submodules.Enabled = status;
            if (status_modul_gui)
            {
                module.GUI_PanelEnable();
            }
            else
            {
                module.GUI_PanelDisable();
            }
        }
    }
    private void ToggleVisibilityFlashBar(bool visibility)
    {
        // Uses the same thread check as ToggleEnableStatusOfElements.
        if (this.InvokeRequired)
        {
            progressBar_flasher.Invoke((MethodInvoker)(() => progressBar_flasher.Visible = visibility));
        }
        else
        {
            progressBar_flasher.Visible = visibility;
        }
    }
    private void button_exit_Click(object sender, EventArgs e)
    {
        // Exits at once without going through Callback.
        Environment.Exit(0);
    }
    private void button_flash_all_submodules_Click(object sender, EventArgs e)
    {
        Thread t = new Thread(button_flashAllSubmodulesThread);
        t.IsBackground = true;
        t.Start();
    }
    /// <summary>
    /// Flashes submodules 0 to 15 one after another on a single thread; entries whose cached scan
    /// shows them missing or without CPU return at once.
    /// </summary>
    void button_flashAllSubmodulesThread()
    {
        for (uint i = 0; i != 16; i++)
            FlashSubmodule(i);
    }
    /// <summary>
    /// Asks first and, on Yes, locks the flash controls and shows the bar before starting the
    /// download thread.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        var result = MessageBox.Show("Do you want to download latest Flashfiles from www.vendor.example?\n(Current Flashfiles will be kept as backup!)", "Flashfile update", MessageBoxButtons.YesNo);
        if (result == DialogResult.Yes)
        {
            show_hide_elements_at_download(false);

            Thread download_thread = new Thread(download_and_extract_flash_files);
            download_thread.Start();
        }
    }
    /// <summary>
    /// Finds the DeLib folder from its environment variable, ensures programs\download exists, and
    /// starts an asynchronous download of the zip. The completion handler backs up flash_files,
    /// extracts the zip into programs and rescans through Callback(2).
    /// </summary>
    public void download_and_extract_flash_files()
    {
        try
        {
            WebClient wc_file_downloader = new WebClient();
            string deliDir = "";
            string flash_file_dir;
            // Only state 1 aborts. If DeLib reports neither 64 nor 32 bits, no variable is read
            // and state stays 2.
            uint state = 2;

            uint delibVersion = DeLibNET.DapiGetDELIBVersion(1, 0);
            if (delibVersion == 64) // 64Bit
                state = DT_WindowsFunctions.dt_env_var_read("DELIB64_DIR", ref deliDir);
            else if (delibVersion == 32) // 32Bit
                state = DT_WindowsFunctions.dt_env_var_read("DELIB_DIR", ref deliDir);
            if (state == 1)
            {
                MessageBox.Show(MSG_ERROR_READ_ENVIRONMENT_VARS);
                show_hide_elements_at_download(true);
                return;
            }

            // At first this variable holds the download folder; it is reassigned to the
            // flash_files folder further down.
            flash_file_dir = Path.Combine(deliDir, EVNOLIO_PROGRAM_DIR, EVNOLIO_DOWNLOAD_DIR);
            if (!(System.IO.Directory.Exists(flash_file_dir)))
            {
                System.IO.Directory.CreateDirectory(flash_file_dir);
                // The folder is checked again after creation; if it is still missing, the
                // privileges message is shown.
                if (!(System.IO.Directory.Exists(flash_file_dir)))
                {
                    MessageBox.Show(MSG_ERROR_NO_ADMIN);
                    show_hide_elements_at_download(true);
                    return;
                }
            }
            string download_file = Path.Combine(flash_file_dir, FLASHER_FILE_NAME);
            string program_dir = Path.Combine(deliDir, EVNOLIO_PROGRAM_DIR);
            // From here on flash_file_dir is programs\flash_files, the folder that is backed up
            // and recreated.
            flash_file_dir = Path.Combine(deliDir, EVNOLIO_PROGRAM_DIR, EVNOLIO_FLASH_FILE_DIR);

            // Runs when the download ends; a cancelled or failed download shows an error and
            // restores the controls.
            wc_file_downloader.DownloadFileCompleted += delegate (object s, AsyncCompletedEventArgs a)
            {
                if ((a.Cancelled) || (a.Error != null))
                {
                    MessageBox.Show(MSG_ERROR_DOWNLOAD_FILE);
                    show_hide_elements_at_download(true);
                }
                else
                {
                    if (!File.Exists(download_file))
                    {
                        MessageBox.Show(MSG_ERROR_NO_ADMIN);
                        show_hide_elements_at_download(true);
                    }
                    else
                    {
                        string zipfile_date_and_time_unique = "";
                        try
                        {
                            // The pattern "yyyy.MM.dd_HH.mm" names the backup to the minute; if
                            // formatting throws, the short date string is used instead.
                            zipfile_date_and_time_unique = DateTime.Now.ToString("yyyy.MM.dd_HH.mm", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch (Exception)
                        {
                            zipfile_date_and_time_unique = DateTime.Now.ToShortDateString();
                        }
                        if (System.IO.Directory.Exists(flash_file_dir))
                        {
                            // mv "flash_files" "flash_files" + Time.Now
                            if (!System.IO.Directory.Exists(flash_file_dir + "_" + zipfile_date_and_time_unique))
                            {
                                // The old folder is moved only if no backup with the same name
                                // exists; a second download in the same minute leaves it in place.
                                System.IO.Directory.Move(flash_file_dir, flash_file_dir + "_" + zipfile_date_and_time_unique);
                            }
                        }
                        // Recreates the folder after the move; if it was not moved, the existing
                        // folder stays.
                        System.IO.Directory.CreateDirectory(flash_file_dir);

                        // The zip is extracted into the programs folder, not into flash_files.
                        if (DT_ZipUtils.Extract(download_file, program_dir) == 0)
                            MessageBox.Show("Download and extract Flashfiles succesfully!");
                        else
                            MessageBox.Show("Error while extracting Flashfiles");
                        show_hide_elements_at_download(true);
                        // Rescans the module so the newest versions from the new files are shown.
                        Callback(2);
                    }
                }
            };
            wc_file_downloader.DownloadProgressChanged += delegate (object s ,DownloadProgressChangedEventArgs a)
            {
                // Moves the download progress bar with each progress event.
                DT_FormUtils.SetControl(pb_download_flashfiles, (uint)a.ProgressPercentage);
            };
            // Returns at once; the rest of the work happens in the two handlers above.
            wc_file_downloader.DownloadFileAsync(new System.Uri(FLASHER_FILE_URL), download_file);
        }
        catch (Exception e)
        {
            // Catches exceptions raised while preparing and starting the download; after the
            // report prompt the process exits.
            string additional_to_text;
            string text;

            additional_to_text = ""; 
            additional_to_text += "An unexpected error has occurred!\n";
            additional_to_text += "Help us to improve our software,\n";
            additional_to_text += "by sending an automated error report.\n";
            additional_to_text += "This report doesn't include any personal information,\n";
            additional_to_text += "but only a program-related bug report.\n\n";
            additional_to_text += "Would you like to send the error report?";
            DialogResult dialogResult = MessageBox.Show(additional_to_text, "Unexpected Error!", MessageBoxButtons.YesNo);

            if (dialogResult == DialogResult.Yes)
            {
                text = "Fehler beim Downloaden der FlashFiles:\n" + e.ToString();
                DT_MailUtils.SendMailAsNoReply("sales@mail.example", "Software Fehler FENLAVIA-Flasher (ver. " + VERSION_NR.ToString("0.00") + ")", text);
            }
            // Exits whether or not the user chose to send the report.
            Environment.Exit(0);
        }
    }

    /// <summary>
    /// false hides the download button, shows the download bar and disables all flash controls and
    /// the module selector; true reverses this and resets the bar to 0.
    /// </summary>
    public void show_hide_elements_at_download(bool show_controls)
    {
        DT_FormUtils.SetControl(btn_download_flashfiles,false,show_controls);
        DT_FormUtils.SetControl(pb_download_flashfiles, !show_controls);
        ToggleEnableStatusOfElements(show_controls,show_controls);
        if (show_controls)
            DT_FormUtils.SetControl(pb_download_flashfiles, 0u);
    }

    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {        
        // Cancelling keeps the form open until Callback(0) ends the process from the new thread.
        e.Cancel = true; // don't close the form
        // run new thread, because of invoke-commands (e.g flash, progressbar) - else deadlock!
        threadClosingStateMachine = new Thread(delegate () { Callback(0); });
        // Marked as a foreground thread, so the process keeps running until this thread has called
        // Environment.Exit.
        threadClosingStateMachine.IsBackground = false;
        threadClosingStateMachine.Start();
    }

    private void button_a_Click(object sender, EventArgs e)
    {
        // Each of the three buttons writes its own byte value to the same address, only while the
        // module is open, and logs any DeLib error.
        if (module.MS_moduleStatus == DT_ModuleSelector.Module_Status.Open)
        {
            DeLibNET.DapiWriteByte(module.MS_handle, 0xFE11, 0xF1);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
        }
    }
    private void button_b_Click(object sender, EventArgs e)
    {
        if (module.MS_moduleStatus == DT_ModuleSelector.Module_Status.Open)
        {
            DeLibNET.DapiWriteByte(module.MS_handle, 0xFE11, 0xF2);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
        }
    }
    private void button_c_Click(object sender, EventArgs e)
    {
        if (module.MS_moduleStatus == DT_ModuleSelector.Module_Status.Open)
        {
            DeLibNET.DapiWriteByte(module.MS_handle, 0xFE11, 0xF3);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
        }
    }
}
