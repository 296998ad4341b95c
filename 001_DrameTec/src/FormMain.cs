/*
 * Runs the main window of a tool that loads a CAN configuration from a module or an XML file,
 * shows it as overview labels, opens one editor form at a time on it and writes it back. Two
 * CANConfiguration objects are the shared state: canConfiguration_Form holds the live values, and
 * canConfiguration_Load holds a snapshot taken after each successful load or save, which
 * CompareConfig checks before exit or a module change. Module data passes through a byte map keyed
 * by absolute addresses, with an extra 192-byte repacking for four module IDs. Closing the window
 * is cancelled and redone through Callback(0).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Collections.Generic;

using System.Threading;


/// <summary>
/// CAN-Configuration-Utility
/// </summary>
public partial class FormMain : Form
{
    // c o n s t
    // C O N S T A N T
    // c o n s t 

    /// <summary>
    /// 
    /// </summary>
    public const float VERSION_NR = 2.18f;

    /// <summary>
    /// 
    /// </summary>
    public const string PROGRAM_NAME = "CAN-Configuration-Utility";

    /// <summary>
    /// minimum required version of deLiB
    /// </summary>
    public const float VERSION_DELIB_MIN = 2.045f;

    /// <summary>
    /// minimum required version of Module FW
    /// </summary>
    public const float VERSION_MODUL_FW_MIN = 0.0f;

    /// <summary>
    /// minimum required version of Module FW for CAN statistic
    /// </summary>
    public const float VERSION_MODUL_FW_MIN_CAN_STATISTIC = 1.55f;

   /// <summary>
    /// 
    /// </summary>
    public const float VERSION_CAN_CONFIG_FILE = 1.01f;

    /// <summary>
    /// No FORM active
    /// </summary>
    public const uint FORM_NONE = 0;

    /// <summary>
    /// 
    /// </summary>
    public const uint FORM_CONFIG_GENERAL = 1;

    /// <summary>
    /// 
    /// </summary>
    public const uint FORM_CONFIG_IO = 2;

    /// <summary>
    /// 
    /// </summary>
    public const uint FORM_CONFIG_TX = 3;

    /// <summary>
    /// 
    /// </summary>
    public const uint FORM_CONFIG_RX = 4;

    /// <summary>
    /// 
    /// </summary>
    public const uint LOAD_NONE = 0;

    /// <summary>
    /// 
    /// </summary>
    public const uint LOAD_MODULE = 1;

    /// <summary>
    /// 
    /// </summary>
    public const uint LOAD_FILE = 2;

    /// <summary>
    /// 
    /// </summary>
    public const uint CONFIG_ADDRESS_TX = 0x780;

    /// <summary>
    /// 
    /// </summary>
    public const uint CONFIG_ADDRESS_RX = 0x760;

    /// <summary>
    /// 
    /// </summary>
    public const uint CAN_MODE_SPECIAL_MODE = 0;

    /// <summary>
    /// 
    /// </summary>
    public const uint CAN_MODE_SOFTWARE_MODE = 1;

    /// <summary>
    /// 
    /// </summary>
    public const uint CAN_MODE_DIP_MODE = 2;

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_CAN_MODE_SPECIAL_MODE = "Special-Mode detected - Ignoring General-Configuration!";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_CAN_MODE_SOFTWARE_MODE = "Software Mode";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_CAN_MODE_DIP_MODE = "DIP-Mode detected - Ignoring General-Configuration!";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_WARNING_NEW_CONFIG = "Do you want to create new configuration?";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_ERROR_NO_MODULE = "Error: No Module selected";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_ERROR_COULD_NOT_OPEN = "Error: Module could not be opened!";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_ERROR_EEPROM_READ = "Error: Read Configuration";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_OK_EEPROM_READ = "Configuration read from Module";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_ERROR_EEPROM_READ_HEADER = "Configuration Header not ok";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_ERROR_EEPROM_ERASE = "Error: Erase Configuration";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_ERROR_EEPROM_WRITE = "Error: Write Configuration";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_OK_EEPROM_WRITE = "Configuration send to Module";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_OK_MODULE_RESTART = "Module restarts now\n.... with new configuration";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_OK_MODULE_LIVE = "Modul hat die neuen WErte übernommen!";

    /// <summary>
    /// 
    /// </summary>
    public const string DT_INITIAL_DIRECTORY_LOAD_SAVE ="C:\\";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_OK_SAVE_CONFIG = "Configuration has been saved succesfully";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_ERROR_SAVE_CONFIG = "Error: Save Configuration";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_OK_LOAD_CONFIG = "Configuration has been loaded succesfully";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_ERROR_LOAD_CONFIG = "Error: Load Configuration";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_ERROR_XML_FORMAT = "Error: Wrong XML-Format";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_WARNING_CFG_NOT_SAVED_TO_MODULE = "Current configuration hasn't been saved to module!\nDo you want to save?";

    /// <summary>
    /// 
    /// </summary>
    public const string MSG_WARNING_CFG_NOT_SAVED_TO_FILE = "Current configuration hasn't been saved!\nDo you want to save?";

    /// <summary>
    /// 
    /// </summary>
    public const string DT_DATA_TYPE = "DT-CAN-Configuration-Utility";

    /// <summary>
    /// 
    /// </summary>
    public Point locationConfigForms = new Point(600, 333);

     // v a r
    // V A R I A B L E
    // v a r

    /// <summary>
    /// 
    /// </summary>
    public CANConfiguration canConfiguration_Load;

    /// <summary>
    /// 
    /// </summary>
    public CANConfiguration canConfiguration_Form;

    /// <summary>
    /// 
    /// </summary>
    public uint form_active;

    /// <summary>
    /// 
    /// </summary>
    public string fileNameCanConfiguration;

    /// <summary>
    /// 
    /// </summary>
    public uint configLoadFrom;

    /// <summary>
    /// EditeForm handler general Configuration
    /// </summary>
    FormConfigStd formConfigStd;

    /// <summary>
    /// EditeForm handler IO Configuration
    /// </summary>
    FormConfigIO formConfigIO;

    /// <summary>
    /// EditeForm handler TX Configuration
    /// </summary>
    FormConfigTX formConfigTx;

    /// <summary>
    /// EditeForm handler RX Configuration
    /// </summary>
    FormConfigRX formConfigRx;

    /// <summary>
    /// module
    /// </summary>
    public static DT.Module module;

    /// <summary>
    /// banner
    /// </summary>
    public static DT.Banner banner;

    /// <summary>
    /// thread close state machine
    /// </summary>
    private Thread threadClosingStateMachine;

    /// <summary>
    /// 
    /// </summary>
    public FormMain()
    {
        // Only the designer controls are built here; the banner, the module selector and the
        // configuration objects are created later in Form1_Load, so nothing that touches module or
        // the configuration may run from the constructor.
        InitializeComponent();
    }

    private void Form1_Load(object sender, EventArgs e)
    {
        // check if EVNOLIO product or intern test product
        //--------------------------------------------
        DT.is_EVNOLIOInternTest = false;
        // Both flags are cleared before the scan, so a flag is on only when its token appears as a
        // whole, case-sensitive argument; both tokens may be given at once and then both flags are
        // set. The internal-test flag later decides whether the write-mode selector is shown.
        DT.is_EVNOLIOProduction = false;

        // GetCommandLineArgs puts the program path first, so that element is compared too; it can
        // only set a flag if the path equals one of the tokens exactly.
        string[] args = Environment.GetCommandLineArgs();

        foreach (string arg in args)
        {
            if (arg == "DED7610LK")
            {
                DT.is_EVNOLIOProduction = true;
            }
            if (arg == "DED1593IT")
            {
                DT.is_EVNOLIOInternTest = true;
            }
        }

        //-------------------------------------------

        // Init vars
        //-------------------------------------------
        form_active = FORM_NONE;
        // form_active is set just above because FormReset does not touch it; FormReset creates
        // both configuration objects and hides the overview groups behind the no-configuration
        // panel before any other control or method uses them.
        FormReset();

        // Index 0 is the restart entry that SaveConfigToModule treats as the reboot path; since
        // the selector and its label are visible only with the internal-test flag, other users
        // keep index 0 and every module save ends with a restart command.
        DT_FormUtils.ThreadInvoke(this, delegate () { 
            comboBox_write_mode.SelectedIndex = 0;
            comboBox_write_mode.Visible = DT.is_EVNOLIOInternTest;
            label_write_mode.Visible = DT.is_EVNOLIOInternTest;
        });
        

        // create banner
        banner = new DT.Banner(new DT_Banner.Constructor
             {
                formMain = this,
                 gui_largeBanner = true,
                gui_programName = PROGRAM_NAME, 
                gui_programVersion = VERSION_NR,
                gui_location = new Point(0, 20)
            , callbackExitFunction = Callback
            });

        
        // create line
        PictureBox pb_line = new PictureBox();
        // The one-pixel grey strip at y = 100 separates the banner, placed at y = 20, from the
        // configuration panels, which the designer places from y = 113 downward.
        pb_line.Location = new Point(0, 100);
        pb_line.Size = new Size(1000, 1);
        pb_line.BackColor = Color.LightGray;
        this.Controls.Add(pb_line);

        // create ModuleSelector
        DT_ModuleSelector.Constructor c = new DT_ModuleSelector.Constructor();
        // Both the banner and the selector call Callback, so the integer codes Callback switches
        // on (0 exit, 1 module changed, 2 module not opened) must mean the same thing to both
        // sources.
        c.controlParent = this;
        c.callbackFunction = Callback;
        c.gui_location = new Point(650, 100);
        c.gui_isExpanded = false;
        c.gui_useMouseLeaveEvent = true;
        c.gui_showToggler = true;
        // module always open
        c.gui_moduleAlwaysOpen = true;
        // minimum required version
        c.gui_delib_version_min = VERSION_DELIB_MIN;
        c.gui_delibProgName = PROGRAM_NAME;

        // The IDs 26, 31, 32 and 33 listed here are the same ones LoadConfigFromModule and
        // SaveConfigToModule test to choose the three-block 192-byte transfer instead of the
        // single 1024-byte transfer.
        c.gui_denyAllModules = true;
        c.gui_moduleFilterAdd = new List<uint>();
        c.gui_moduleFilterAdd.Add(21); // 21 USB-CAN-MASTER
        c.gui_moduleFilterExcept = new List<uint>();
        c.gui_moduleFilterExcept.Add(11); // 11 USB-RELAIS-I
        c.gui_moduleFilterExcept.Add(24); // 24 USB-RELAIS-II
        c.gui_moduleFilterExcept.Add(21); // 21 USB-CAN-MASTER
        c.gui_moduleFilterExcept.Add(26); // 26 USB-RO-CAN
        c.gui_moduleFilterExcept.Add(23); // 23 USB-DIREKT-SPI
        c.gui_moduleFilterExcept.Add(32); // 32 USB-uRO-SPI
        c.gui_moduleFilterExcept.Add(31); // 31 LAN-uRO-SPI
        c.gui_moduleFilterExcept.Add(33); // 33 W2-SPI


        // module is static and is created last, after every option on c is set; FormCanStatistic
        // later receives it as FormMain.module.
        module = new DT.Module(c);
    }

    /// <summary>
    /// Callback
    /// </summary>
    /// <param name="index">ModuleStatus</param>
    public void Callback(int index)
    {
        // Index 0 arrives from the banner exit and from the foreground thread started in
        // FormMain_FormClosing; index 1 only offers to save unsaved edits. Any other code falls to
        // default and does nothing.
        switch (index)
        {
            // banner exit functin
            case 0:
                // CompareConfig may show dialogs and save before Environment.Exit(0) ends the
                // process; this exit is what actually closes the window, because
                // FormMain_FormClosing cancels the normal close.
                CompareConfig();
                Environment.Exit(0);
                break;
            // module changed
            case 1:
                // The configuration objects are kept as they are; the user is only offered a save
                // of unsaved edits, to the module or file the configuration came from.
                CompareConfig();
                break;
            // module not opened
            case 2:
                // This shows an error only when the selector still reports the module as not open.
                // The status and info icons close a module they opened only for the moment (and
                // this form closes it after a save), so it is opened again before that is judged.
                if (!(module.MS_moduleStatus == DT_ModuleSelector.Module_Status.Open))
                {
                    // Every method here treats a handle of 0 as not open, so a reopen is tried
                    // only then; a nonzero handle whose status is still not open goes straight to
                    // the second check and the error message.
                    if (module.MS_handle == 0) module.MS_OpenModule();
                    if (!(module.MS_moduleStatus == DT_ModuleSelector.Module_Status.Open))
                        MessageBox.Show(MSG_ERROR_COULD_NOT_OPEN);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// called after every new load function
    /// or after a failure is detected
    /// </summary>
    public void FormReset()
    {
        // Both objects are replaced with fresh instances rather than cleared, and configLoadFrom
        // becomes LOAD_NONE; CompareConfig prompts only for LOAD_MODULE or LOAD_FILE, so no
        // unsaved-changes prompt appears until the next load from module or file.
        canConfiguration_Form = new CANConfiguration();
        canConfiguration_Load = new CANConfiguration();
        configLoadFrom = LOAD_NONE;

        // Hide elementes
        //--------------------------------------
        lbl_general_can_mode.Text = "-";

        // The designer puts gp_no_config and gp_general at the same position, so only one of them
        // may be visible at a time; ConfigToForm reverses these five settings.
        gp_tx.Visible = false;
        gp_general.Visible = false;
        gp_rx.Visible = false;
        gp_io.Visible = false;

        // Editor forms were handed the previous canConfiguration_Form instance, which is why
        // CreateNewConfig calls SubFormReset right after this method.
        gp_no_config.Visible = true;
    }

    /// <summary>
    /// called when a form button is pressed
    /// to hide other "edit"-forms
    /// </summary>
    public void SubFormReset()
    {
        // Every editor that was ever created is closed, not just the active one, so once
        // FormHandler builds the next editor at most one exists.
        if (formConfigStd != null) formConfigStd.Close();
        if (formConfigIO != null) formConfigIO.Close();
        if (formConfigTx != null) formConfigTx.Close();
        if (formConfigRx != null) formConfigRx.Close();

        // form_active stays FORM_NONE until FormHandler records which editor it opened next.
        form_active = FORM_NONE;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="form_type"></param>
    /// <param name="rx_tx_nr"></param>
    public void FormHandler(uint form_type, uint rx_tx_nr)
    {
        // Closing all editors first keeps at most one open; each new editor is constructed with
        // canConfiguration_Form itself and this form, and DT_FormUtils.CreateControl places it at
        // locationConfigForms, (600, 333).
        SubFormReset();

        // rx_tx_nr selects TX or RX slot 0–3 and reaches only those two editors; the general and
        // I/O buttons pass 0, which is ignored. An unknown form_type leaves every editor closed
        // and form_active at FORM_NONE.
        switch (form_type)
        {
            case FORM_CONFIG_GENERAL:
                form_active = FORM_CONFIG_GENERAL;
                formConfigStd = new FormConfigStd(canConfiguration_Form, this);
                DT_FormUtils.CreateControl(this, formConfigStd, locationConfigForms);
                break;
            case FORM_CONFIG_IO:
                form_active = FORM_CONFIG_IO;
                formConfigIO = new FormConfigIO(canConfiguration_Form, this);
                DT_FormUtils.CreateControl(this, formConfigIO, locationConfigForms);
                break;
            case FORM_CONFIG_TX:
                form_active = FORM_CONFIG_TX;
                formConfigTx = new FormConfigTX(canConfiguration_Form, rx_tx_nr, this);
                DT_FormUtils.CreateControl(this, formConfigTx, locationConfigForms);
                break;
            case FORM_CONFIG_RX:
                form_active = FORM_CONFIG_RX;
                formConfigRx = new FormConfigRX(canConfiguration_Form, rx_tx_nr, this);
                DT_FormUtils.CreateControl(this, formConfigRx, locationConfigForms);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Format from Memory (CNT8 submode):
    /// Index:
    /// 0     0000 0000
    /// 1     0001 0000
    /// 2     0010 0000
    /// 3     0011 0000
    /// 4     0111 0000
    /// 5     1000 0000
    /// </summary>
    /// <param name="mode"></param>
    /// <returns></returns>
    public int Cnt8SubModeToIndex(uint mode)
    {
        // Tests run in order and each match overwrites index, so the last matching pattern wins;
        // the first test always holds, making 0 the result when nothing higher fits. Example: 0x30
        // matches 0x10, 0x20 and 0x30 but not 0x70 or 0x80, giving 3; 0x70 reaches 4; any value
        // with bit 7 set gives 5. Only bits 4–7 matter, because ConfigToForm passes the whole
        // cnt8_mode byte and its low nibble is read separately by Cnt8ModeToIndex.
        int index = -1;

        // 0000 0000  -  -  -
        if ((mode & (0)) == (0)) index = 0;

        // 0001 0000  YES  -  -
        if ((mode & (1 << 4)) == (1 << 4)) index = 1;

        // 0010 0000  -  YES  -
        if ((mode & (2 << 4)) == (2 << 4)) index = 2;

        // 0011 0000  YES  YES  -
        if ((mode & (3 << 4)) == (3 << 4)) index = 3;

        // 0111 0000  YES  YES  YES  YES
        if ((mode & (7 << 4)) == (7 << 4)) index = 4;

        // 1000 0000  -  -  YES
        if ((mode & (1 << 7)) == (1 << 7)) index = 5;

        return index;
    }

    /// <summary>
    /// Format from Memory: See Cnt8SubModeToIndex
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public uint IndexToCnt8SubMode(int index)
    {
        // Inverse of Cnt8SubModeToIndex: index 4 gives 0x70 and index 5 gives 0x80, and any index
        // outside 0–5 yields 0, the same as index 0. The result uses only bits 4–7, so it combines
        // with IndexToCnt8Mode's low-nibble result without overlap.
        uint submode = 0;

        if (index == 0) submode = 0;

        if (index == 1) submode = (1 << 4);

        if (index == 2) submode = (2 << 4);

        if (index == 3) submode = (3 << 4);

        if (index == 4) submode = (7 << 4);

        if (index == 5) submode = (1 << 7);

        return submode;
    }

    /// <summary>
    /// Format from Memory:
    /// Index:           Filter    Prescaler    Mode
    /// 0    0000 0000   -          -           -  
    /// 1    0000 0001   -          -           YES
    /// 2    0000 0010   -          YES         -  
    /// 3    0000 1101   YES        YES         YES
    /// 4    0000 1110   YES        YES         YES
    /// 5    0000 1111   YES        YES         YES
    /// </summary>
    /// <param name="mode"></param>
    /// <returns></returns>
    public int Cnt8ModeToIndex(uint mode)
    {
        // Same last-match-wins scheme on the low nibble. Example: 0x0D sets bits 0, 2 and 3, so
        // bit 0 gives 1, bit 1 fails, the 13 test gives 3, and 14 and 15 fail, leaving 3; 0x0E
        // gives 2 and then 4; 0x0F passes every test and ends at 5. 0x05 stops at 1 because 13
        // also needs bit 3. The upper nibble is ignored.
        int index = -1;

        // 0000 0000  -  -  -
        if ((mode & (0)) == (0)) index = 0;

        // 0000 0001  -  -  Use
        if ((mode & (1)) == (1)) index = 1;

        // 0000 0010  -  Use  -
        if ((mode & (1 << 1)) == (1 << 1)) index = 2;

        // 0000 1101  Use  Use  Use
        if ((mode & 13) == 13) index = 3;

        // 0000 1110  Use  Use  Use
        if ((mode & 14) == 14) index = 4;

        // 0000 1111  Use  Use  Use
        if ((mode & 15) == 15) index = 5;

        return index;
    }

    /// <summary>
    /// Format from Memory: See Cnt8ModeToIndex
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public uint IndexToCnt8Mode(int index)
    {
        // Index 3, 4 and 5 map to 13, 14 and 15; an index outside 0–5 yields 0, the same code as
        // index 0.
        uint mode = 0;

        if (index == 0) mode = 0;

        if (index == 1) mode = 1;

        if (index == 2) mode = 2;

        if (index == 3) mode = 13;

        if (index == 4) mode = 14;

        if (index == 5) mode = 15;

        return mode;
    }

    /// <summary>
    /// Map from Memory
    /// Index:     Range
    /// 0          0x40
    /// 1          0x41
    /// 2          0x42
    /// 3          0x00
    /// 4          0x01
    /// 5          0x02
    /// 6          0x80
    /// 7          0x81
    /// 8          0x82
    /// 9          0x84
    /// 10         0xFF
    /// 11         0xFE
    /// </summary>
    /// <param name="range"></param>
    /// <returns></returns>
    public int ADDA_RangeToIndex(uint range)
    {
        // Exact-match table with distinct codes, so at most one line matches; an unlisted code
        // leaves -1, and ConfigToForm would use that as a combo box item index, which the Items
        // indexer rejects with an ArgumentOutOfRangeException. A range byte read from a module or
        // file therefore has to be one of these twelve codes.
        int index=-1;

        if (range == 0x40) index = 0;
        if (range == 0x41) index = 1;
        if (range == 0x42) index = 2;
        if (range == 0x00) index = 3;
        if (range == 0x01) index = 4;
        if (range == 0x02) index = 5;
        if (range == 0x80) index = 6;
        if (range == 0x81) index = 7;
        if (range == 0x82) index = 8;
        if (range == 0x84) index = 9;
        if (range == 0xFF) index = 10;
        if (range == 0xFE) index = 11;

        return index;
    }

    /// <summary>
    /// Map to Memory: See this.ADDA_RangeToIndex()
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public uint IndexToADDA_Range(int index)
    {
        // Inverse table; an index outside 0–11 yields 0x00, which is also the code for index 3, so
        // an invalid index cannot be told apart after conversion.
        uint adda_range=0;

        if (index == 0) adda_range = 0x40;
        if (index == 1) adda_range = 0x41;
        if (index == 2) adda_range = 0x42;
        if (index == 3) adda_range = 0x00;
        if (index == 4) adda_range = 0x01;
        if (index == 5) adda_range = 0x02;
        if (index == 6) adda_range = 0x80;
        if (index == 7) adda_range = 0x81;
        if (index == 8) adda_range = 0x82;
        if (index == 9) adda_range = 0x84;
        if (index == 10) adda_range = 0xFF;
        if (index == 11) adda_range = 0xFE;

        return adda_range;
    }

    /// <summary>
    /// ADFilter-Index to ADC-Filter
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public uint IndexToADFilter(int index)
    {
        // Filter indexes 0, 1 and 2 map to the filter values 0, 5 and 10; any other index falls to
        // default and yields 0.
        uint ad_filter=0;
        switch (index)
        {
            case 0:
                ad_filter = 0;
                break;
            case 1:
                ad_filter = 5;
                break;
            case 2:
                ad_filter = 10;
                break;
            default:
                break;
        }
        return ad_filter;
    }

    /// <summary>
    /// ADFilter to ADFilter-Index
    /// </summary>
    /// <param name="ad_filter"></param>
    /// <returns></returns>
    public int ADFilterToIndex(uint ad_filter)
    {
        // The index starts at 0, so an unknown filter value such as 7 shows as the first filter
        // item instead of failing in ConfigToForm.
        int index = 0;
        switch (ad_filter)
        {
            case 0:
                index = 0;
                break;
            case 5:
                index = 1;
                break;
            case 10:
                index = 2;
                break;
            default:
                break;
        }
        return index;
    }

    /// <summary>
    /// Converts loaded Data and saves it in the global Config-Structur
    /// </summary>
    /// <param name="config_data"></param>
    public void MemoryToConfig(byte[] config_data)
    {
        // OMC Page 0 (Offset from datastart: 0x1000)
        //----------------------------------------------------

        // 0x7D0
        canConfiguration_Form.baudrate = config_data[0x7D0];
        
        // 0x7D1
        canConfiguration_Form.extID = config_data[0x7D1];
        
        // 0x7D8
        canConfiguration_Form.canID  = (uint)config_data[0x7D8];
        // Expects the full 2048-byte address map, since it reads absolute offsets up to 0x7DF, and
        // writes into the existing canConfiguration_Form rather than a new object. IDs are
        // little-endian: 0x7D8–0x7DA give bits 0–23 and only the low 5 bits of 0x7DB are kept,
        // capping the ID at 29 bits. Example: bytes 23 01 00 80 give 0x123, because 0x80 & 0x1F is
        // 0.
        canConfiguration_Form.canID |= (uint)config_data[0x7D9] << 8;
        canConfiguration_Form.canID |= (uint)config_data[0x7DA] << 16;
        canConfiguration_Form.canID |= (uint)(config_data[0x7DB] & ((1 << 5) -1)) << 24;
        
        // 0x7DC
        canConfiguration_Form.responseID  = (uint)config_data[0x7DC];
        // The response ID uses the same four-byte little-endian layout and 5-bit top-byte mask at
        // 0x7DC–0x7DF.
        canConfiguration_Form.responseID |= (uint)config_data[0x7DD] << 8;
        canConfiguration_Form.responseID |= (uint)config_data[0x7DE] << 16;
        canConfiguration_Form.responseID |= (uint)(config_data[0x7DF] & ((1 << 5) - 1)) << 24;

        // 0x7AC
        canConfiguration_Form.ad_filter = config_data[0x7AC];

        // 0x7A6
        canConfiguration_Form.ad_range = config_data[0x7A6];
        
        // 0x7A7
        canConfiguration_Form.da_range = config_data[0x7A7];

        // 0x7A8
        canConfiguration_Form.cnt16_mode = config_data[0x7A8];
        
        // 0x7AA
        canConfiguration_Form.cnt8_mode = config_data[0x7AA];
        
        // 0x7AB
        canConfiguration_Form.cnt8_filter = (uint)(config_data[0x7AB] << 8) & 0xFF00;
        
        // 0x7A4
        canConfiguration_Form.timeout = config_data[0x7A4];
        // The timeout is 16-bit little-endian, with 0x7A4 as the low byte. cnt8_filter above keeps
        // the stored byte in bits 8–15, so 0x50 becomes 0x5000; ConfigToForm shows bits 12–15 of
        // it and ConfigToMemory writes bits 8–15 back.
        canConfiguration_Form.timeout |= (uint)config_data[0x7A5] << 8;
        //----------------------------------------------------

        // OMC Page 1 (Offset from datastart: 0x1080)
        //----------------------------------------------------
        // TX 
        //--------------------------------------
        for (uint i = 0; i < 4; i++)
        {
            // TX slot i starts at 0x780 + 8 × i, so slot 3 occupies 0x798–0x79F. Per slot: +0
            // status, +1 extended flag, +2..+5 ID, +6 interval, +7 data.
            uint cfg_start = CONFIG_ADDRESS_TX + (i * 8);


            // Values 1–3 set the slot active with trigger mode 0–2. Any other value marks it
            // inactive and leaves triggermode as it was.
            uint activeValue = config_data[cfg_start];
            // Clearing active first means a status byte of 0 always ends with an inactive slot,
            // even if an earlier load had set it active.
            canConfiguration_Form.TX[i].active = false;

            // 1 = (Active ) auto           * 1000ms (E)
            if (activeValue == 1) { canConfiguration_Form.TX[i].active = true;
                canConfiguration_Form.TX[i].triggermode = 0x00; /*0*/}

            // 2 = (Active ) auto on rx     * RX-Event (D)
            if (activeValue == 2) { canConfiguration_Form.TX[i].active = true;
                canConfiguration_Form.TX[i].triggermode = 0x01; /*1*/ }

            // 3 = (Active ) auto(Change) * RX-Event (7)
            if (activeValue == 3) { canConfiguration_Form.TX[i].active = true;
                canConfiguration_Form.TX[i].triggermode = 0x02; /*2*/ }

            // The extended flag is copied as a raw byte and not checked here; IsValidCanID treats
            // any value other than 0 or 1 as invalid.
            canConfiguration_Form.TX[i].extID = config_data[cfg_start + 1];

            canConfiguration_Form.TX[i].canID  = (uint)config_data[cfg_start + 2];
            canConfiguration_Form.TX[i].canID |= (uint)config_data[cfg_start + 3] << 8;
            canConfiguration_Form.TX[i].canID |= (uint)config_data[cfg_start + 4] << 16;
            // Same 29-bit assembly as the general ID: the top byte is masked to 5 bits before
            // being shifted into bits 24–28.
            canConfiguration_Form.TX[i].canID |= (uint)(config_data[cfg_start+5] & ((1 << 5)-1)) << 24;

            // interval keeps the raw byte that ConfigToForm decodes later (low nibble unit, high
            // nibble count); data is a 1-based item number, since ConfigToForm subtracts 1 before
            // indexing the TX data list.
            canConfiguration_Form.TX[i].interval = config_data[cfg_start + 6];

            canConfiguration_Form.TX[i].data = config_data[cfg_start + 7];
    }
        // RX 
        //--------------------------------------
        for (uint i = 0; i < 4; i++)
        {
            // RX slot i starts at 0x760 + 8 × i, giving 0x760–0x77F; the layout mirrors TX except
            // that byte +6 is never read here, and only a status byte of exactly 1 means active.
            uint cfg_start = CONFIG_ADDRESS_RX + (i * 8);
            // active
            if (config_data[cfg_start] == 1)
            {
                canConfiguration_Form.RX[i].active = true;
            }
            else
            {
                canConfiguration_Form.RX[i].active = false;
            }

            // ExtID
            canConfiguration_Form.RX[i].extID = config_data[cfg_start + 1];

            // ID
            canConfiguration_Form.RX[i].canID  = (uint)config_data[cfg_start + 2];
            // Same little-endian ID assembly and 5-bit top-byte mask as the TX slots.
            canConfiguration_Form.RX[i].canID |= (uint)config_data[cfg_start + 3] << 8;
            canConfiguration_Form.RX[i].canID |= (uint)config_data[cfg_start + 4] << 16;
            canConfiguration_Form.RX[i].canID |= (uint)(config_data[cfg_start + 5] & ( (1<<5) - 1)) << 24;

            // Data
            canConfiguration_Form.RX[i].data = config_data[cfg_start + 7];
        }
        //----------------------------------------------------
    }

    /// <summary>
    /// map form the global Config-Structur to memory format
    /// </summary>
    /// <returns></returns>
    public byte[] ConfigToMemory()
    {
        // The map is built in a zeroed 2048-byte array, so every address not set below stays 0;
        // only bytes 1024–2047 are returned. Address A therefore sits at A − 0x400 in the result:
        // the header at 0x7C0 lands at 960 and TX slot 0 at 0x380 = 896.
        uint buffer_start;
        uint i;
        byte[] buffer = new byte[2048];

        // These four header bytes are the ones LoadConfigFromModule checks at 0x7C0–0x7C3 before
        // it accepts data read from a module.
        buffer[0x7C0] = 0x11;
        buffer[0x7C1] = 0x47;
        buffer[0x7C2] = 0x45;
        buffer[0x7C3] = 0x01;

        //  Page 0 (7C0h - 7FFh)
        //------------------------------------------------
        // 0x7D0
        buffer[0x7D0] = (byte)canConfiguration_Form.baudrate;

        // 0x7D1
        buffer[0x7D1] = (byte)canConfiguration_Form.extID;

        // 0x7D8 - 0x7DB
        buffer[0x7D8] = (byte)(canConfiguration_Form.canID & 0xFF);
        // Inverse of MemoryToConfig; ID bits above 28 are dropped by the 5-bit mask on the top
        // byte, so 0x3FFFFFFF is stored as 0x1FFFFFFF.
        buffer[0x7D9] = (byte)((canConfiguration_Form.canID >> 8) & 0xFF);
        buffer[0x7DA] = (byte)((canConfiguration_Form.canID >> 16) & 0xFF);
        buffer[0x7DB] = (byte)((canConfiguration_Form.canID >> 24) & ((1<<5)-1));

        // 0x7DC - 0x7DF
        buffer[0x7DC] = (byte)(canConfiguration_Form.responseID & 0xFF);
        buffer[0x7DD] = (byte)((canConfiguration_Form.responseID >> 8) & 0xFF);
        buffer[0x7DE] = (byte)((canConfiguration_Form.responseID >> 16) & 0xFF);
        buffer[0x7DF] = (byte)((canConfiguration_Form.responseID >> 24) & ((1 << 5) - 1));

        // 0x7AC
        buffer[0x7AC] = (byte)canConfiguration_Form.ad_filter;

        // 0x7A6
        buffer[0x7A6] = (byte)canConfiguration_Form.ad_range ;

        // 0x7A7
        buffer[0x7A7] = (byte)canConfiguration_Form.da_range;

        // 0x7A8
        buffer[0x7A8] = (byte)canConfiguration_Form.cnt16_mode;

        //0x7AA
        buffer[0x7AA] = (byte)canConfiguration_Form.cnt8_mode;

        // 0x7AB
        buffer[0x7AB] = (byte)((canConfiguration_Form.cnt8_filter >> 8) & 0xFF); ;

        // 0x7A4, 0x7A5
        buffer[0x7A4] = (byte)(canConfiguration_Form.timeout & 0xFF);
        // Only the low 16 bits of timeout are stored. The cnt8_filter line above stores bits 8–15,
        // so 0x5000 becomes 0x50 and any bits 0–7 are lost.
        buffer[0x7A5] = (byte)((canConfiguration_Form.timeout >> 8) & 0xFF);
        //------------------------------------------------

        //  Page 1 (7C0h - 7FFh)
        //------------------------------------------------
        for (i = 0; i < 4; i++)
        {
            // Trigger modes 0, 1 and 2 become status 1, 2 and 3, the inverse of MemoryToConfig; an
            // active slot with any other triggermode matches no test and keeps the buffer's 0, so
            // it reloads as inactive.
            buffer_start = CONFIG_ADDRESS_TX + (i * 8);
            // Status
            if (canConfiguration_Form.TX[i].active)
            {
                if (canConfiguration_Form.TX[i].triggermode == 0x00 /*0*/)
                    buffer[buffer_start] = 0x01;

                if (canConfiguration_Form.TX[i].triggermode == 0x01 /*1*/)
                    buffer[buffer_start] = 0x02;

                if (canConfiguration_Form.TX[i].triggermode == 0x02 /*2*/)
                    buffer[buffer_start] = 0x03;
            }
            else
            {
                buffer[buffer_start] = 0x00;
            }

            // ExtId
            buffer[buffer_start + 1] = (byte)canConfiguration_Form.TX[i].extID;

            // ID
            buffer[buffer_start + 2] = (byte)(canConfiguration_Form.TX[i].canID & 0x000000FF);
            // The ID is split into four little-endian bytes; the top byte keeps only 5 bits, as in
            // the general ID.
            buffer[buffer_start + 3] = (byte)((canConfiguration_Form.TX[i].canID & 0x0000FF00) >> 8);
            buffer[buffer_start + 4] = (byte)((canConfiguration_Form.TX[i].canID & 0x00FF0000) >> 16);
            buffer[buffer_start + 5] = (byte)((canConfiguration_Form.TX[i].canID >> 24) & ((1 << 5) - 1));

            // Zeit
            buffer[buffer_start + 6] = (byte)canConfiguration_Form.TX[i].interval;

            // Data
            buffer[buffer_start + 7] = (byte)canConfiguration_Form.TX[i].data;
        }

        for (i = 0; i < 4; i++)
        {
            // RX status is written as 1 or 0 only, and byte +6 of each RX slot is left at 0.
            buffer_start = CONFIG_ADDRESS_RX + (i * 8);
            // Status
            if (canConfiguration_Form.RX[i].active)
            {
                buffer[buffer_start] = 0x01;
            }
            else
            {
                buffer[buffer_start] = 0x00;
            }

            // ExtId
            buffer[buffer_start + 1] = (byte)canConfiguration_Form.RX[i].extID;

            // ID
            buffer[buffer_start + 2] = (byte)(canConfiguration_Form.RX[i].canID & 0x000000FF);
            buffer[buffer_start + 3] = (byte)((canConfiguration_Form.RX[i].canID & 0x0000FF00) >> 8);
            buffer[buffer_start + 4] = (byte)((canConfiguration_Form.RX[i].canID & 0x00FF0000) >> 16);
            buffer[buffer_start + 5] = (byte)((canConfiguration_Form.RX[i].canID >> 24) & ((1 << 5) - 1));

            // Data
            buffer[buffer_start + 7] = (byte)canConfiguration_Form.RX[i].data;
        }
        //------------------------------------------------

        byte[] retData = new byte[1024];
        // The upper half 1024–2047 holds every address written above (0x760–0x7DF), so dropping
        // the lower half loses nothing set here.
        Array.Copy(buffer, 1024, retData, 0, 1024);

        return retData;
    }

    /// <summary>
    /// maping
    /// </summary>
    /// <param name="buffer"></param>
    /// <returns></returns>
    public byte[] MapToSTM2Config(byte[] buffer)
    {
        // The 1024-byte output of ConfigToMemory is placed back at offset 1024 of a 2048-byte map
        // so the absolute addresses below apply. The result is a 192-byte image of three 64-byte
        // blocks: 0–63 general settings, 64–127 the four TX slots, 128–191 the four RX slots.
        byte[] memory = new byte[2048];
        byte[] config = new byte[192];
        uint buffer_index = 0;

        // Byte k of the input lands at 1024 + k, so input byte 960 is read back below as address
        // 0x7C0.
        Array.Copy(buffer, 0, memory, 1024, 1024);

        //ADFilter  
        config[buffer_index++] = memory[0x7D8];

        //ADRange   
        config[buffer_index++] = memory[0x7D9];

        //DARange   
        config[buffer_index++] = memory[0x7DA];

        //CNT16Mode 
        config[buffer_index++] = memory[0x7DB];

        //CNT8Mode  
        config[buffer_index++] = memory[0x7DC];

        //CNT8Filter
        config[buffer_index++] = memory[0x7DD];

        //CANBaudrate
        config[buffer_index++] = memory[0x7DE];

        //CANExtID  
        config[buffer_index++] = memory[0x7DF];

        //Timeout   
        config[buffer_index++] = memory[0x7A4];
        // Positions 0–7 take bytes 0x7D8–0x7DF in order, which ConfigToMemory fills with the
        // general ID and the response ID; positions 8–9 take the timeout low and high byte, and
        // 10–11 stay 0.
        config[buffer_index++] = memory[0x7A5];

        //0x7B2,                0x7B3
        buffer_index += 2;

        //Mask      
        config[buffer_index++] = 0x12;
        // Positions 12–15 get the same four constant bytes SaveConfigToModule writes at 928–931;
        // positions 16–23 then take baudrate, extended flag, A/D filter, A/D range, D/A range,
        // CNT16 mode, CNT8 mode and the CNT8 filter byte.
        config[buffer_index++] = 0x59;
        config[buffer_index++] = 0x47;
        config[buffer_index++] = 0x13;

        //CANBaudrate
        config[buffer_index++] = memory[0x7D0];

        //CANExtID  
        config[buffer_index++] = memory[0x7D1];

        //AD-Filter 
        config[buffer_index++] = memory[0x7AC];

        //AD-Range  
        config[buffer_index++] = memory[0x7A6];

        //DA-Range  
        config[buffer_index++] = memory[0x7A7];

        //C16Mode   
        config[buffer_index++] = memory[0x7A8];

        //CNT8Mode  
        config[buffer_index++] = memory[0x7AA];

        //CNT8Filter
        config[buffer_index++] = memory[0x7AB];

        // Skipping 40 moves the index from 24 to 64, the start of the TX block.
        buffer_index += 40;

        for (int i = 0; i < 4; i++)
        {
            // Each TX slot takes 8 bytes in the order ID (low byte first), status, extended flag,
            // interval, data; slot i lands at 64 + 8 × i, so the four slots end at 95 and the skip
            // of 32 below reaches 128.
            long buffer_pos = 0x780 + (i * 8);

            //TX ID     
            config[buffer_index++] = memory[buffer_pos + 2];
            config[buffer_index++] = memory[buffer_pos + 3];
            config[buffer_index++] = memory[buffer_pos + 4];
            config[buffer_index++] = memory[buffer_pos + 5];

            //Activated     
            config[buffer_index++] = memory[buffer_pos + 0];

            //Extended      
            config[buffer_index++] = memory[buffer_pos + 1];

            //Intervall[ms]     
            config[buffer_index++] = memory[buffer_pos + 6];

            //Data      
            config[buffer_index++] = memory[buffer_pos + 7];
        }

        //0x03F0,               0x040F     
        buffer_index += 32;

        for (int i = 0; i < 4; i++)
        {
            // Each RX slot takes ID, status, extended flag and data, then leaves one byte at 0;
            // slot i lands at 128 + 8 × i, and the final skip ends at 192, the array length.
            long buffer_pos = 0x760 + (i * 8);

            //RX ID     
            config[buffer_index++] = memory[buffer_pos + 2];
            config[buffer_index++] = memory[buffer_pos + 3];
            config[buffer_index++] = memory[buffer_pos + 4];
            config[buffer_index++] = memory[buffer_pos + 5];

            //Activated     
            config[buffer_index++] = memory[buffer_pos + 0];

            //Extended      
            config[buffer_index++] = memory[buffer_pos + 1];

            //Data      
            config[buffer_index++] = memory[buffer_pos + 7];

            //Status     
            buffer_index++;
        }

        //0x0440,               0x047F     
        buffer_index += 32;

        return config;
    }

    /// <summary>
    /// Map from Module-Memory
    /// </summary>
    /// <param name="buffer"></param>
    /// <returns></returns>
    public byte[] MapFromSTM2Config(byte[] buffer)
    {
        // Inverse of MapToSTM2Config: reads the 192-byte block image and returns a full 2048-byte
        // map for MemoryToConfig; every address not listed below stays 0. The last byte read is
        // index 159, so the input must hold at least 160 bytes; LoadConfigFromModule passes 192.
        byte[] memory = new byte[2048];
        uint buffer_index = 0;

        memory[0x7D8] = buffer[buffer_index++];
        memory[0x7D9] = buffer[buffer_index++];
        memory[0x7DA] = buffer[buffer_index++];
        memory[0x7DB] = buffer[buffer_index++];
        memory[0x7DC] = buffer[buffer_index++];
        memory[0x7DD] = buffer[buffer_index++];
        memory[0x7DE] = buffer[buffer_index++];
        memory[0x7DF] = buffer[buffer_index++];
        memory[0x7A4] = buffer[buffer_index++];
        memory[0x7A5] = buffer[buffer_index++];
        // Image positions 10–11 are skipped; MapToSTM2Config leaves them 0.
        buffer_index += 2;

        // COB
        memory[0x7C0] = 0x11;
        // The header is written here rather than taken from the image, so the header check in
        // LoadConfigFromModule always passes on the three-block path.
        memory[0x7C1] = 0x47;
        memory[0x7C2] = 0x45;
        memory[0x7C3] = 0x01;

        // Image positions 12–15, the constant bytes, are skipped without being compared.
        buffer_index += 4;

        memory[0x7D0] = buffer[buffer_index++];
        memory[0x7D1] = buffer[buffer_index++];
        memory[0x7AC] = buffer[buffer_index++];
        memory[0x7A6] = buffer[buffer_index++];
        memory[0x7A7] = buffer[buffer_index++];
        memory[0x7A8] = buffer[buffer_index++];
        memory[0x7AA] = buffer[buffer_index++];
        memory[0x7AB] = buffer[buffer_index++];
        // Skipping 40 moves from position 24 to 64, where the TX block starts.
        buffer_index += 40;

        for (int i = 0; i < 4; i++)
        {
            long buffer_pos = 0x780 + (i * 8);

            // Image order per TX slot is ID, status, extended flag, interval, data; each byte goes
            // back to its +2..+5, +0, +1, +6, +7 address.
            memory[buffer_pos + 2] = buffer[buffer_index++];
            memory[buffer_pos + 3] = buffer[buffer_index++];
            memory[buffer_pos + 4] = buffer[buffer_index++];
            memory[buffer_pos + 5] = buffer[buffer_index++];
            memory[buffer_pos + 0] = buffer[buffer_index++];
            memory[buffer_pos + 1] = buffer[buffer_index++];
            memory[buffer_pos + 6] = buffer[buffer_index++];
            memory[buffer_pos + 7] = buffer[buffer_index++];
        }

        // Moves from 96 to 128, the start of the RX block.
        buffer_index += 32;

        for (int i = 0; i < 4; i++)
        {
            long buffer_pos = 0x760 + (i * 8);

            memory[buffer_pos + 2] = buffer[buffer_index++];
            memory[buffer_pos + 3] = buffer[buffer_index++];
            memory[buffer_pos + 4] = buffer[buffer_index++];
            memory[buffer_pos + 5] = buffer[buffer_index++];
            memory[buffer_pos + 0] = buffer[buffer_index++];
            memory[buffer_pos + 1] = buffer[buffer_index++];
            memory[buffer_pos + 7] = buffer[buffer_index++];
            // The eighth byte of each RX image slot is skipped, and RX address +6 stays 0 in the
            // returned map.
            buffer_index++;
        }

        // The index ends at 192, the image length; nothing reads it afterwards.
        buffer_index += 32;

        return memory;
    }

    /// <summary>
    /// refreshes the configuration overview
    /// </summary>
    public void ConfigToForm()
    {
        // hide non-config overview
        gp_tx.Visible = true;
        // Shows the four overview groups and hides the no-configuration panel, the reverse of
        // FormReset. Texts are taken from the combo box items of throwaway editor instances built
        // with parameterless constructors, so every stored value must map to a valid item index or
        // the Items indexer throws.
        gp_general.Visible = true;
        gp_rx.Visible = true;
        gp_io.Visible = true;

        gp_no_config.Visible = false;

        // general
        //---------------------------------------------
        lbl_general_overview.Text = "0x";
        // The hex string is prefixed with "0x"; baudrate is used directly as the index into the
        // baud rate list.
        lbl_general_overview.Text += DT_ConvertUtils.ConvertUIntToHexString(canConfiguration_Form.canID);
        lbl_general_overview.Text += "; ";
        lbl_general_overview.Text += (new FormConfigStd()).cob_std_baudrate.Items[(int)canConfiguration_Form.baudrate].ToString();
        //---------------------------------------------

        // I/O
        //---------------------------------------------
        lbl_io_overview0.Text = "A/D: ";
        // ADDA_RangeToIndex returns -1 for an unlisted range code, which the Items indexer
        // rejects; the D/A line below has the same requirement.
        lbl_io_overview0.Text += (new FormConfigIO()).cob_io_ad_range.Items[(int)ADDA_RangeToIndex(canConfiguration_Form.ad_range)].ToString();
        lbl_io_overview0.Text += "; FL: ";
        lbl_io_overview0.Text += (new FormConfigIO()).cob_io_ad_filter.Items[(int)ADFilterToIndex(canConfiguration_Form.ad_filter)].ToString();
        lbl_io_overview0.Text += "; D/A: ";
        lbl_io_overview0.Text += (new FormConfigIO()).cob_io_da_range.Items[(int)ADDA_RangeToIndex(canConfiguration_Form.da_range)].ToString();

        lbl_io_overview1.Text = "DO-Timeout: ";
        // timeout and cnt16_mode are used as item indexes without conversion, so each stored value
        // must be smaller than the item count of its list.
        lbl_io_overview1.Text += (new FormConfigIO()).cob_io_output_timeout.Items[(int)canConfiguration_Form.timeout].ToString();

        lbl_io_overview2.Text = "DI-Counter: ";
        lbl_io_overview2.Text += (new FormConfigIO()).cob_io_counter_mode.Items[(int)canConfiguration_Form.cnt16_mode].ToString();

        lbl_io_overview3.Text = "CNT48: ";
        // The same cnt8_mode byte is decoded twice: the low nibble through Cnt8ModeToIndex and the
        // high nibble through Cnt8SubModeToIndex. Example: 0x3D gives mode item 3 and submode item
        // 3.
        lbl_io_overview3.Text += (new FormConfigIO()).cob_io_cnt8_mode.Items[Cnt8ModeToIndex(canConfiguration_Form.cnt8_mode)].ToString();
        lbl_io_overview3.Text += "; ";
        lbl_io_overview3.Text += (new FormConfigIO()).cob_io_cnt8_submode.Items[Cnt8SubModeToIndex(canConfiguration_Form.cnt8_mode)].ToString();
        lbl_io_overview3.Text += "; ";
        // Bits 12–15 of cnt8_filter pick the filter item: a stored byte 0x50 becomes 0x5000 in
        // MemoryToConfig and item 5 here; bits 8–11 do not change the text.
        lbl_io_overview3.Text += (new FormConfigIO()).cob_io_cnt8_filter.Items[(int)(canConfiguration_Form.cnt8_filter >> 12) & 0x0F].ToString();
        //---------------------------------------------

        // TX
        //---------------------------------------------
        for (uint i = 0; i < 4; i++)
        {
            // The labels are found by name, so the designer names lbl_tx0_overview to
            // lbl_tx3_overview must stay exactly as built here.
            string label_name = "lbl_tx" + i.ToString() + "_overview";
            Label label = (Label)DT_FormUtils.GetElementByName(this, label_name);

            if (canConfiguration_Form.TX[i].active)
            {
                label.Text = "0x";
                label.Text += DT_ConvertUtils.ConvertUIntToHexString(canConfiguration_Form.TX[i].canID);
                label.Text += "; ";

                // 0 Timed
                if (canConfiguration_Form.TX[i].triggermode == 0x00 /*0x00*/)
                {
                    // The low nibble minus 1 selects the unit (1 ×1, 2 ×10, 3 ×100, 4 ×1000) and
                    // the high nibble is the count. Example: 0x52 has low nibble 2, giving case 1
                    // and 5 × 10, so "50ms"; 0x34 gives "3000ms". A low nibble of 0 or above 4
                    // hits no case and only "ms" is appended.
                    switch ((canConfiguration_Form.TX[i].interval & 0x0F) - 1)
                    {
                        case 0: label.Text += System.Convert.ToString(canConfiguration_Form.TX[i].interval >> 4); break;
                        case 1: label.Text += System.Convert.ToString((canConfiguration_Form.TX[i].interval >> 4) * 10); break;
                        case 2: label.Text += System.Convert.ToString((canConfiguration_Form.TX[i].interval >> 4) * 100); break;
                        case 3: label.Text += System.Convert.ToString((canConfiguration_Form.TX[i].interval >> 4) * 1000); break;
                        default: break;
                    }
                    label.Text += "ms";
                }
                // 1
                else if (canConfiguration_Form.TX[i].triggermode == 0x01 /*0x01*/)
                {
                    label.Text += "RX-Event";
                }
                // 2
                else if (canConfiguration_Form.TX[i].triggermode == 0x02 /*0x02*/)
                {
                    label.Text += "FAP";
                }

                label.Text += "; ";
                // data is 1-based: data 1 shows the first item of the TX data list; data 0 would
                // give index -1.
                label.Text += (new FormConfigTX()).cob_tx_data.Items[(int)canConfiguration_Form.TX[i].data - 1].ToString();
            }

            else
            {
                label.Text = "-";
            }
        }
        //---------------------------------------------

        // RX
        //---------------------------------------------
        for (uint i = 0; i < 4; i++)
        {
            // Same name-based lookup as the TX loop, for lbl_rx0_overview to lbl_rx3_overview.
            string label_name = "lbl_rx" + i.ToString() + "_overview";
            Label label = (Label)DT_FormUtils.GetElementByName(this, label_name);

            if (canConfiguration_Form.RX[i].active)
            {
                label.Text = "0x";
                label.Text += DT_ConvertUtils.ConvertUIntToHexString(canConfiguration_Form.RX[i].canID);
                label.Text += "; ";

                // As for TX, RX data is a 1-based item number into the RX data list.
                label.Text += (new FormConfigRX()).cob_rx_data.Items[(int)canConfiguration_Form.RX[i].data - 1].ToString();
            }
            else
            {
                label.Text = "-";
            }
        }
        //---------------------------------------------
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="canID"></param>
    /// <param name="extID"></param>
    /// <returns></returns>
    public uint IsValidCanID(uint canID, uint extID)
    {
        // Returns 0 for a valid ID and 1 otherwise. With extID 0 the limit is 2^11 − 1 = 2047, so
        // 0x7FF passes and 0x800 fails.
        if (extID == 0)
        {
            if (canID >= 0 && canID <= (Math.Pow(2, 11) - 1))
            {
                return 0;
            }

            return 1;
        }

        if (extID == 1)
        {
            // With extID 1 the limit is 2^29 − 1 = 536,870,911, the same 29 bits the 5-bit
            // top-byte mask keeps when IDs are stored.
            if (canID >= 0 && canID <= (Math.Pow(2, 29) - 1))
            {
                return 0;
            }

            return 1;
        }

        // Any extID other than 0 or 1 is reported as invalid whatever the ID.
        return 1;
    }

    /// <summary>
    /// 
    /// </summary>
    public void GetCANMode()
    {
        uint state;
        // Reads one byte at module address 0xFFD0 through an open handle; LoadConfigFromModule
        // calls this only after a successful read. IsError reports a library error, but the value
        // read is still evaluated below.
        state = DeLib.DeLibNET.DapiReadByte(module.MS_handle, 0xFFD0);
        DELIB_UTILITIES.IsError();

        // Special-Mode detected
        if (state == CAN_MODE_SPECIAL_MODE)
        {
            // Special and DIP mode are shown in red because the module then ignores the general
            // configuration; software mode is shown in black, and any unknown value resets the
            // label to "-".
            DT_FormUtils.ThreadInvoke(lbl_general_can_mode, delegate () { 
                lbl_general_can_mode.Text = MSG_CAN_MODE_SPECIAL_MODE;
                lbl_general_can_mode.ForeColor = Color.Red;
            });
        }

        // Software-Mode detected
        else if (state == CAN_MODE_SOFTWARE_MODE)
        {
            DT_FormUtils.ThreadInvoke(lbl_general_can_mode, delegate () {
                lbl_general_can_mode.Text = MSG_CAN_MODE_SOFTWARE_MODE;
                lbl_general_can_mode.ForeColor = Color.Black;
            });
        }

        // DIP-Mode detected
        else if (state == CAN_MODE_DIP_MODE)
        {
            DT_FormUtils.ThreadInvoke(lbl_general_can_mode, delegate () {
                lbl_general_can_mode.Text = MSG_CAN_MODE_DIP_MODE;
                lbl_general_can_mode.ForeColor = Color.Red;
            });
        }

        // unknown mode
        else
        {
            DT_FormUtils.ThreadInvoke(lbl_general_can_mode, delegate () { 
                lbl_general_can_mode.Text = "-";
                lbl_general_can_mode.ForeColor = Color.Black;
            });
        }
    }

    /// <summary>
    /// general
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_general_edit_Click(object sender, EventArgs e)
    {
        // The general and I/O editors do not use the slot number, so 0 is passed.
        FormHandler(FORM_CONFIG_GENERAL, 0);
    }

    /// <summary>
    /// io
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_io_edit_Click(object sender, EventArgs e)
    {
        FormHandler(FORM_CONFIG_IO, 0);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_tx0_edit_Click(object sender, EventArgs e)
    { 
        // The four TX buttons pass slots 0–3, while the designer labels beside them read TX-1 to
        // TX-4.
        FormHandler(FORM_CONFIG_TX, 0);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_tx1_edit_Click(object sender, EventArgs e)
    {
        FormHandler(FORM_CONFIG_TX, 1);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_tx2_edit_Click(object sender, EventArgs e)
    {
        FormHandler(FORM_CONFIG_TX, 2);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_tx3_edit_Click(object sender, EventArgs e)
    {
        FormHandler(FORM_CONFIG_TX, 3);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_rx0_edit_Click(object sender, EventArgs e)
    {
        // As with TX, RX buttons pass slots 0–3 for the labels RX-1 to RX-4.
        FormHandler(FORM_CONFIG_RX, 0);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_rx1_edit_Click(object sender, EventArgs e)
    {
        FormHandler(FORM_CONFIG_RX, 1);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_rx2_edit_Click(object sender, EventArgs e)
    {
        FormHandler(FORM_CONFIG_RX, 2);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_rx3_edit_Click(object sender, EventArgs e)
    {
        FormHandler(FORM_CONFIG_RX, 3);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void loadFromModuleToolStripMenuItem_Click(object sender, EventArgs e)
    {
        LoadConfigFromModule();
    }

    /// <summary>
    /// 
    /// </summary>
    public void LoadConfigFromModule()
    {
        // recvBuffer receives raw replies; buffer becomes the 2048-byte address map MemoryToConfig
        // expects; signature collects the 192-byte three-block image used by four module IDs.
        byte[] recvBuffer = new byte[1024];
        byte[] buffer = new byte[2048];
        byte[] signature = new byte[192];
        bool headerok = true;
        uint error;

        // ID = 255
        uint page = 255;

        // DataIn-Array not used
        byte[] DataIn = { 0 };
        // dummy only receives ref outputs the library fills; page 255 is passed as the page
        // argument of all three block reads.
        uint dummy = 0;


        // The module is opened only when the handle is 0; if opening fails, the configuration,
        // snapshot and overview stay unchanged.
        if (module.MS_handle == 0)
        {
            module.MS_OpenModule();
            if (module.MS_handle == 0)
            {
                MessageBox.Show(MSG_ERROR_COULD_NOT_OPEN);
                return;
            }
        }

        // This ID list matches SaveConfigToModule, so the reader and the writer agree on which
        // format a module uses.
        if (module.MS_moduleID == 26 || module.MS_moduleID == 31 || module.MS_moduleID == 32 || module.MS_moduleID == 33)
        {
            // Sub-command 0x10 returns the general block, positions 0–63 of the image; only the
            // first 64 of the 1024 bytes offered are copied.
            error = DeLib.DeLibNET.DapiSpecialCommandExt(module.MS_handle,
                                            0xF0000011,
                                            page,
                                            0x10,
                                            0x0,
                                            ref dummy, ref dummy, ref dummy,
                                            DataIn,
                                            0,
                                            DataIn,
                                            0,
                                            recvBuffer,
                                            (uint)recvBuffer.Length,
                                            ref dummy);

            if (error != 0)
            {
                // Each failed read closes the module, shows the read error and returns before the
                // configuration or snapshot are touched.
                module.MS_CloseModule();
                MessageBox.Show(MSG_ERROR_EEPROM_READ);
                return;
            }
            Array.Copy(recvBuffer, 0, signature, 0, 64);

            error = DeLib.DeLibNET.DapiSpecialCommandExt(module.MS_handle,
                                            0xF0000011,
                                            page,
                                            0x12,
                                            0x0,
                                            ref dummy, ref dummy, ref dummy,
                                            DataIn,
                                            0,
                                            DataIn,
                                            0,
                                            recvBuffer,
                                            (uint)recvBuffer.Length,
                                            ref dummy);

            if (error != 0)
            {
                module.MS_CloseModule();
                MessageBox.Show(MSG_ERROR_EEPROM_READ);
                return;
            }
            // Sub-command 0x12 supplies the TX block, image positions 64–127.
            Array.Copy(recvBuffer, 0, signature, 64, 64);

            error = DeLib.DeLibNET.DapiSpecialCommandExt(module.MS_handle,
                                            0xF0000011,
                                            page,
                                            0x11,
                                            0x0,
                                            ref dummy, ref dummy, ref dummy,
                                            DataIn,
                                            0,
                                            DataIn,
                                            0,
                                            recvBuffer,
                                            (uint)recvBuffer.Length,
                                            ref dummy);

            if (error != 0)
            {
                module.MS_CloseModule();
                MessageBox.Show(MSG_ERROR_EEPROM_READ);
                return;
            }
            // Sub-command 0x11 supplies the RX block, positions 128–191; MapFromSTM2Config then
            // rebuilds the full map, header included.
            Array.Copy(recvBuffer, 0, signature, 128, 64);
            buffer = MapFromSTM2Config(signature);
        }
        else
        {
            // The library version decides which of two command forms issues the 1024-byte read;
            // versions below 0x215 use the older one.
            if (DeLib.DeLibNET.DapiGetDELIBVersion(0, 0) < 0x215)
            {
                error = DeLib.DeLibNET.DapiSpecialCommandExt(module.MS_handle,
                                                0xF00000FF,
                                                0x12,
                                                0x2,
                                                0x0,
                                                ref dummy, ref dummy, ref dummy,
                                                recvBuffer,
                                                0,
                                                DataIn,
                                                0,
                                                DataIn,
                                                0,
                                                ref dummy);
            }
            else
            {
                error = DeLib.DeLibNET.DapiSpecialCommandExt(module.MS_handle,
                                                0xF0000016,
                                                0x2,
                                                0x0,
                                                0x0,
                                                ref dummy, ref dummy, ref dummy,
                                                recvBuffer,
                                                0,
                                                DataIn,
                                                0,
                                                DataIn,
                                                0,
                                                ref dummy);
            }

            if (error != 0)
            {
                module.MS_CloseModule();
                MessageBox.Show(MSG_ERROR_EEPROM_READ);
                return;
            }

            // A zero error code is followed by a second check through IsError; when it reports an
            // error the method returns without changing the configuration.
            if (DELIB_UTILITIES.IsError()) return;

            // Reply byte k lands at 1024 + k, so reply byte 960 becomes address 0x7C0, where the
            // header is checked.
            Array.Copy(recvBuffer, 0, buffer, 1024, 1024);
        }

        if (buffer[0x7C0] != 0x11) headerok = false;
        if (buffer[0x7C1] != 0x47) headerok = false;
        if (buffer[0x7C2] != 0x45) headerok = false;
        if (buffer[0x7C3] != 0x01) headerok = false;

        // A header mismatch only shows a message; the current configuration, snapshot and
        // configLoadFrom stay as they were.
        if (!headerok)
        {
            MessageBox.Show(MSG_ERROR_EEPROM_READ_HEADER);
        }
        else
        {
            // MemoryToConfig fills the existing canConfiguration_Form, SubFormReset closes
            // editors, and the result of DT_ClassUtils.CopyObject becomes the snapshot
            // CompareConfig compares against; LOAD_MODULE makes later prompts offer a module save.
            MemoryToConfig(buffer);
            SubFormReset();

            canConfiguration_Load = (CANConfiguration)DT_ClassUtils.CopyObject(canConfiguration_Form);
            configLoadFrom = LOAD_MODULE;

            ConfigToForm();
            // The CAN mode is read only after a successful load, while the handle is still open.
            GetCANMode();

            MessageBox.Show(MSG_OK_EEPROM_READ);

            DELIB_UTILITIES.IsError();
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void saveToModuleToolStripMenuItem_Click(object sender, EventArgs e)
    {
        SaveConfigToModule();
    }

    /// <summary>
    /// 
    /// </summary>
    public void SaveConfigToModule()
    {
        // buffer is the 1024-byte upper half, so indexes 928–931 are addresses 0x7A0–0x7A3 (928 +
        // 1024 = 1952 = 0x7A0), just below the 0x7A4 timeout; MemoryToConfig reads none of them,
        // and MapToSTM2Config writes the same four bytes at image positions 12–15.
        byte[] buffer = ConfigToMemory();
        byte[] retVal = new byte[1];
        uint error;

        // mode only receives the ref outputs of the library calls and is reused across all of
        // them.
        uint mode = 0;

        //Write Signature
        buffer[928] = 0x12;
        buffer[929] = 0x59;
        buffer[930] = 0x47;
        buffer[931] = 0x13;

        // The module is opened only when the handle is 0; if that fails, nothing is written and
        // the snapshot stays as it was.
        if (module.MS_handle == 0)
        {
            module.MS_OpenModule();
            if (module.MS_handle == 0)
            {
                MessageBox.Show(MSG_ERROR_COULD_NOT_OPEN);
                return;
            }
        }

        if (module.MS_moduleID == 26 || module.MS_moduleID == 31 || module.MS_moduleID == 32 || module.MS_moduleID == 33)
        {
            // The 192-byte image is sent as three 64-byte blocks; offset 0xFF and pageID 1 are the
            // same for every block.
            byte[] dataBuffer = MapToSTM2Config(buffer);
            uint offset = 0xFF;
            uint pageID = 0x1;

            // Sub-commands go out in the order 0x10, 0x12, 0x11 for image bytes 0–63, 64–127 and
            // 128–191, the same pairing LoadConfigFromModule uses, so each block returns to where
            // the reader fetches it.
            error = DeLib.DeLibNET.DapiSpecialCommandExt(module.MS_handle,
                                                0xF0000012,
                                                offset,
                                                0x10,
                                                pageID,
                                                ref mode, ref mode, ref mode,
                                                DT_ConvertUtils.SplitArray(dataBuffer, 0, 64),
                                                64,
                                                retVal,
                                                0,
                                                retVal,
                                                0,
                                                ref mode);

            if (error != 0)
            {
                // A failed block write closes the module and returns; blocks already written stay
                // written, and the snapshot is not updated, so CompareConfig still sees unsaved
                // changes.
                module.MS_CloseModule();
                MessageBox.Show(MSG_ERROR_EEPROM_WRITE);
                return;
            }

            error = DeLib.DeLibNET.DapiSpecialCommandExt(module.MS_handle,
                                                0xF0000012,
                                                offset,
                                                0x12,
                                                pageID,
                                                ref mode, ref mode, ref mode,
                                                DT_ConvertUtils.SplitArray(dataBuffer, 64, 64),
                                                64,
                                                retVal,
                                                0,
                                                retVal,
                                                0,
                                                ref mode);


            if (error != 0)
            {
                module.MS_CloseModule();
                MessageBox.Show(MSG_ERROR_EEPROM_WRITE);
                return;
            }

            error = DeLib.DeLibNET.DapiSpecialCommandExt(module.MS_handle,
                                                0xF0000012,
                                                offset,
                                                0x11,
                                                pageID,
                                                ref mode, ref mode, ref mode,
                                                DT_ConvertUtils.SplitArray(dataBuffer, 128, 64),
                                                64,
                                                retVal,
                                                0,
                                                retVal,
                                                0,
                                                ref mode);
            if (error != 0)
            {
                module.MS_CloseModule();
                MessageBox.Show(MSG_ERROR_EEPROM_WRITE);
                return;
            }
        }
        else
        {
            //Erase Configuration
            error = DeLib.DeLibNET.DapiSpecialCommand(module.MS_handle, 0x10, 0x2, 0x0, 0x0);
            // The stored configuration is erased before the new one is written; an erase failure
            // reports through IsError, shows the message and closes the module without writing.
            if (error != 0)
            {
                DELIB_UTILITIES.IsError();
                MessageBox.Show(MSG_ERROR_EEPROM_ERASE);
                module.MS_CloseModule();
                return;
            }

            // A zero error code with a library error still pending stops here, after the erase,
            // without writing.
            if (DELIB_UTILITIES.IsError()) return;

            //Write NEW-Configuration
            if (DeLib.DeLibNET.DapiGetDELIBVersion(0, 0) < 0x215)
            {
                error = DeLib.DeLibNET.DapiSpecialCommandExt(module.MS_handle,
                                                0xF00000FF,
                                                0x11,
                                                0x2,
                                                0x0,
                                                ref mode, ref mode, ref mode,
                                                buffer,
                                                0,
                                                retVal,
                                                0,
                                                retVal,
                                                0,
                                                ref mode);
            }
            else
            {
                error = DeLib.DeLibNET.DapiSpecialCommandExt(module.MS_handle,
                                                0xF0000017,
                                                0x2,
                                                0x0,
                                                0x0,
                                                ref mode, ref mode, ref mode,
                                                buffer,
                                                0,
                                                retVal,
                                                0,
                                                retVal,
                                                0,
                                                ref mode);
            }

            // A failed write after a successful erase closes the module and returns without
            // updating the snapshot.
            if (error != 0)
            {
                DELIB_UTILITIES.IsError();
                MessageBox.Show(MSG_ERROR_EEPROM_WRITE);
                module.MS_CloseModule();
                return;
            }

            if (DELIB_UTILITIES.IsError()) return;
        }

        // The success message is shown before the restart or live-update step below.
        MessageBox.Show(MSG_OK_EEPROM_WRITE);

        // Index 0 sends the restart command 0xD; any other index sets byte 0xFE13 to 1 instead.
        int combobox_write_mode = (int)DT_FormUtils.GetControlVal(comboBox_write_mode);
        if (combobox_write_mode == 0)
        {
            //Reboot
            if (DeLib.DeLibNET.DapiSpecialCommand(module.MS_handle, 0xD, 0, 0, 0) != 0)
            {
                // A failing restart command closes the handle, and the restart message below is
                // still shown.
                module.MS_CloseModule();
            }
            MessageBox.Show(MSG_OK_MODULE_RESTART);
        }
        else
        {
            //Write Live 0xFE13 = 1
            DeLib.DeLibNET.DapiWriteByte(module.MS_handle, 0xFE13, 1);
            MessageBox.Show(MSG_OK_MODULE_LIVE);
        }

        // A pending library error returns before the snapshot is taken, so the configuration still
        // counts as unsaved and the module stays open.
        if (DELIB_UTILITIES.IsError()) return;

        // The snapshot is taken only after every write step; the module is then closed, and
        // Callback's status-2 handling reopens it when the selector reports it as not open.
        canConfiguration_Load = (CANConfiguration)DT_ClassUtils.CopyObject(canConfiguration_Form);

        // close module
        module.MS_CloseModule();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void newToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Only Yes replaces the configuration; No leaves everything unchanged.
        DialogResult result1 = MessageBox.Show(MSG_WARNING_NEW_CONFIG, "Warning", MessageBoxButtons.YesNo);

        if (result1 == DialogResult.Yes)
        {
            CreateNewConfig();
        }
    }

    /// <summary>
    /// 
    /// </summary>
    public void CreateNewConfig()
    {
        // FormReset replaces both objects and sets LOAD_NONE, SubFormReset closes editors holding
        // the old instance, and ConfigToForm shows the new defaults, which must map to valid list
        // items. The no-configuration panel button calls this without the confirmation the menu
        // shows.
        FormReset();
        SubFormReset();
        ConfigToForm();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void loadToolStripMenuItem_Click(object sender, EventArgs e)
    {
        LoadConfigFromFile();
    }

    /// <summary>
    /// 
    /// </summary>
    public void LoadConfigFromFile()
    {
        // The dialog lists only .ccf files and starts in the fixed directory from
        // DT_INITIAL_DIRECTORY_LOAD_SAVE.
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        openFileDialog1.Title = "Select CAN-Configuration";
        openFileDialog1.Filter = "CAN-Config-File|*.ccf";
        openFileDialog1.InitialDirectory = DT_INITIAL_DIRECTORY_LOAD_SAVE;

        CANConfiguration tempCanConfiguration = new CANConfiguration();

        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
            // A null result counts as a read failure; a file whose data_type differs from
            // DT_DATA_TYPE is rejected and nothing changes. data_version is not compared.
            tempCanConfiguration = (CANConfiguration)DT_FileUtils.ReadObjectFromXml(openFileDialog1.FileName, typeof(CANConfiguration));
            if (tempCanConfiguration == null)
            {
                MessageBox.Show(MSG_ERROR_LOAD_CONFIG);
                return;
            }
            if (tempCanConfiguration.data_type != DT_DATA_TYPE)
            {
                MessageBox.Show(MSG_ERROR_XML_FORMAT);
            }
            else
            {
                // The read object replaces the live one, editors holding the old instance are
                // closed, the overview is rebuilt, and the snapshot is taken; LOAD_FILE makes
                // CompareConfig offer a save to file, and the remembered name enables the quick
                // Save.
                canConfiguration_Form = tempCanConfiguration;
                SubFormReset();
                ConfigToForm();

                canConfiguration_Load = (CANConfiguration)DT_ClassUtils.CopyObject(canConfiguration_Form);
                configLoadFrom = LOAD_FILE;

                fileNameCanConfiguration = openFileDialog1.FileName;

                saveToolStripMenuItem.Enabled = true;
            }
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        SaveConfigToFile();
    }

    /// <summary>
    /// 
    /// </summary>
    public void SaveConfigToFile()
    {
        // The dialog proposes a fixed default file name in the fixed start directory.
        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
        saveFileDialog1.Title = "Save CAN-Configuration";
        saveFileDialog1.Filter = "CAN-Config-File|*.ccf";
        saveFileDialog1.InitialDirectory = DT_INITIAL_DIRECTORY_LOAD_SAVE;
        
        saveFileDialog1.FileName = "EVNOLIO CAN-Configuration";
            
        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
            // data_type and data_version are stamped before the write, so the file passes
            // LoadConfigFromFile's type check; the stamps stay on canConfiguration_Form even if
            // the write fails.
            canConfiguration_Form.data_type = DT_DATA_TYPE;
            canConfiguration_Form.data_version = VERSION_CAN_CONFIG_FILE;

            // A nonzero result means the write failed; snapshot, file name and the Save item
            // change only on success. configLoadFrom is left as it is, so a configuration created
            // new keeps LOAD_NONE and gets no unsaved-changes prompt.
            if (DT_FileUtils.WriteObjectToXml(saveFileDialog1.FileName, canConfiguration_Form) != 0)
            {
                MessageBox.Show(MSG_ERROR_SAVE_CONFIG);
            }
            else
            {
                MessageBox.Show(MSG_OK_SAVE_CONFIG);

                canConfiguration_Load = (CANConfiguration)DT_ClassUtils.CopyObject(canConfiguration_Form);

                fileNameCanConfiguration = saveFileDialog1.FileName;

                saveToolStripMenuItem.Enabled = true;
            }
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void closeToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Close raises FormMain_FormClosing, which cancels it and ends the program through
        // Callback(0) instead.
        Close();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cANStatisitcToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The module is opened only when its handle is 0; if opening fails, no statistics window
        // appears.
        if (module.MS_handle == 0)
        {
            module.MS_OpenModule();
            if (module.MS_handle == 0)
            {
                MessageBox.Show(MSG_ERROR_COULD_NOT_OPEN);
                return;
            }
        }

        // The window opens only when the firmware check against
        // VERSION_MODUL_FW_MIN_CAN_STATISTIC, 1.55, passes; otherwise this handler shows nothing
        // itself.
        bool flag = DELIB_UTILITIES.FirmwareVersionMainModuleCheckGroesserGleich(module.MS_handle, VERSION_MODUL_FW_MIN_CAN_STATISTIC);
        DELIB_UTILITIES.IsError();

        if (flag)
        {
            // The statistics window is non-modal and receives the static module instance.
            FormCanStatistic FormCanStat = new FormCanStatistic(FormMain.module);
            FormCanStat.Show();
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void saveToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The quick Save writes to fileNameCanConfiguration without a dialog; the designer starts
        // this item disabled, and only successful LoadConfigFromFile or SaveConfigToFile calls
        // enable it, so a file name is set whenever this runs.
        canConfiguration_Form.data_type = DT_DATA_TYPE;
        canConfiguration_Form.data_version = VERSION_CAN_CONFIG_FILE;

        if (DT_FileUtils.WriteObjectToXml(fileNameCanConfiguration, canConfiguration_Form) != 0)
        {
            MessageBox.Show(MSG_ERROR_SAVE_CONFIG);
        }
        else
        {
            MessageBox.Show(MSG_OK_SAVE_CONFIG);
            canConfiguration_Load = (CANConfiguration)DT_ClassUtils.CopyObject(canConfiguration_Form);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The About window receives the program version and the configuration file format version.
        FormHelpAbout FormHelpAbout = new FormHelpAbout(VERSION_NR, VERSION_CAN_CONFIG_FILE);
        FormHelpAbout.Show();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void onlineDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The designer creates this item disabled; when enabled, it opens a fixed documentation
        // address with the shell's default handler.
        System.Diagnostics.Process.Start("http://manuals.example/en/manual_ro_can_interface/index.html?configuration.htm");
        
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_new_config_Click(object sender, EventArgs e)
    {
        // The three no-configuration panel buttons call the same methods as the menu, but creating
        // a new configuration here skips the confirmation question.
        CreateNewConfig();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_load_config_module_Click(object sender, EventArgs e)
    {
        LoadConfigFromModule();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_load_config_file_Click(object sender, EventArgs e)
    {
        LoadConfigFromFile();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        // The normal close is cancelled; a foreground thread runs Callback(0), which calls
        // CompareConfig and then Environment.Exit. Since IsBackground is false, the process stays
        // alive until that thread ends, and any dialogs CompareConfig shows run on that thread.
        e.Cancel = true;
        threadClosingStateMachine = new Thread(delegate () { Callback(0); });
        threadClosingStateMachine.IsBackground = false;
        threadClosingStateMachine.Start();
    }

    public void CompareConfig()
    {
        // A mismatch between the live object and the snapshot counts as unsaved. A module source
        // offers SaveConfigToModule, a file source offers the Save As dialog instead of the quick
        // Save, and LOAD_NONE prompts for nothing; answering No lets the caller go on to exit or
        // to the module change.
        if (!DT_ClassUtils.CompareObject(canConfiguration_Form, canConfiguration_Load))
        {
            DialogResult result1;
            if (configLoadFrom == LOAD_MODULE)
            {
                result1 = MessageBox.Show(MSG_WARNING_CFG_NOT_SAVED_TO_MODULE, "Warning", MessageBoxButtons.YesNo);

                if (result1 == DialogResult.Yes)
                {
                    SaveConfigToModule();
                }
            }
            else if (configLoadFrom == LOAD_FILE)
            {
                result1 = MessageBox.Show(MSG_WARNING_CFG_NOT_SAVED_TO_FILE, "Warning", MessageBoxButtons.YesNo);

                if (result1 == DialogResult.Yes)
                {
                    SaveConfigToFile();
                }
            }
        }
    }
}
