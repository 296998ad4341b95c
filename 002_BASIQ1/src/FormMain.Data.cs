/*
 * Holds the shared static state and constant tables of the main form of the setup tool. These
 * cover screen kinds, interface codes, per-module configuration records, UI labels and buttons,
 * colors, and a numeric state table that drives the flow. Authentification.Go writes one of its
 * two stored State values into the form's mainThreadState, so a pending check decides the next
 * step. DELIBInstall keeps the install flow's flags and paths, and ModuleIO pairs an IO_TYPE code
 * with a channel count. Almost every member is static, so all form instances and nested helpers
 * read and change the same lists and records.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;

public partial class FormMain : Form
{
    /// <summary>
    /// Values count up from 0, so CONFIG_USB is 1 and KILL_ALL_FORMS is 5; inserting a member
    /// shifts every later value.
    /// </summary>
    public enum FormType
    {
        CONFIG_START = 0,
        CONFIG_USB,
        CONFIG_ETH,
        CONFIG_SER,
        PROGRESS,
        KILL_ALL_FORMS,
        PROGRESS_TABLE = PROGRESS, CONFIG_USB0 = CONFIG_USB, CONFIG_SER0 = CONFIG_SER
    }

    // ** MODULE CONFIGURATION ********************************************************************

    // ========== INTERFACE TYPE ============
    public static class InterfaceType {
        /// <summary>
        /// The codes are not in declaration order (CAN 1, USB 2, ETH 3, SER 4), and they are plain
        /// uint constants rather than an enum, so any uint compares against them without a cast.
        /// </summary>
        public const uint USB = 2;
        public const uint SER = 4;
        public const uint CAN = 1;
        public const uint ETH = 3;
	}

    // ========== MODULE CONFIGURATION ======
    public class ModuleConfiguration
    {
        // net section
        public string hostname;
        /// <summary>
        /// Left at 0 until assigned, like the other uint fields of this record.
        /// </summary>
        public uint port;

        // timeout section
        public uint enabled;
        /// <summary>
        /// retry and timeout are bare uints with no range check here, so any value up to
        /// uint.MaxValue can be stored.
        /// </summary>
        public uint retry;
        public uint timeout;

        // network connection encryption stuff
        public uint encryption_type;
        public string encryption_password;
    }

    /// <summary>
    /// A plain mutable record: every field is public, and fields that are never set keep their
    /// defaults (0, null, false, 0.0f).
    /// </summary>
    public class Module
    {
        public uint id;
        public uint nr;
        public string name;
        public string regkey;
        public uint interface_type;
        public uint connection_type;
        public uint handle;
        public bool newcfg;
        public float fw;
    }

    /// <summary>
    /// Static, so the device list lives for the whole process and is shared by every FormMain
    /// instance; entries stay until code removes them.
    /// </summary>
    private static List<DT_BCFunctions.ETHDeviceConfig> eth_devices = new List<DT_BCFunctions.ETHDeviceConfig>();
    private static ModuleConfiguration cfg_registry = new ModuleConfiguration();
    private static List<DT_ETH.NetworkAdapterInfo> adapter_info = new List<DT_ETH.NetworkAdapterInfo>();
    private static List<string> domains = new List<string>();
    /// <summary>
    /// Starts false and is not tied to adapter_info in this declaration, so the list and the flag
    /// can disagree until both are updated.
    /// </summary>
    private static bool adapter_info_ok = false;


    // ========== COMBOBOX VALUE LISTS ============
    public static List<uint> comboVal_module = new List<uint>();
    /// <summary>
    /// Each list starts empty and is shared statically, so code that refills it must clear it first
    /// or the entries pile up.
    /// </summary>
    public static List<uint> comboVal_comport = new List<uint>();
    public static List<uint> comboVal_retry = new List<uint>();
    public static List<uint> comboVal_enc_mode = new List<uint>();

    // ========== STM2 ETH MODULES=============
    private static List<uint> stm2_eth_module_ids = new List<uint>()
        { 22, 27, 30, 26, 32, 23, 38 };

    /// <summary>
    /// Built once during type initialization; being a List it stays mutable at runtime.
    /// </summary>
    private static List<uint> usb_dev_filter = new List<uint>()
        { 6, 10, 3, 12 };

    // ========== CONTAINER VALUE LISTS ============
    private static bool test_com = false;


    // ========== GLOBAL HOTKEY ===============
    public class Key
    {
        // key combinations control buttons
        public const uint NONE = 0;
        public const uint BTN_LEFT = 1;
        public const uint BTN_MID = 2;
        public const uint BTN_RIGHT = 3;
        public const uint MODULE_SELECTED = 4;
    }

    // ** DELIB CONFIGURATION *******************************************************************
    // ========== MAC ADDRESS ============
    private static string mac = string.Empty;

    // ** ERROR RECOVERY ************************************************************************
    public class EventAction {
        /// <summary>
        /// Only references are stored; the constructor accepts null for either argument without a
        /// check.
        /// </summary>
        public Control control;
        public Action  action;

        public EventAction(Control _control, Action _action) {
            control = _control;
            action = _action;
        }
    }

#region Locations

    /// <summary>
    /// A new instance starts with enabled true, and Go turns it off after choosing a state.
    /// </summary>
    public class Authentification {
        public bool enabled;
        public uint state_ok;
        public uint state_error;
        public uint connection;
        public Authentification() { }
        public Authentification(uint state_ok, uint state_error, uint connection) {
            this.enabled = true;
            this.state_ok = state_ok;
            this.state_error = state_error;
            this.connection = connection;
        }
        public void Go(bool ok) {
			// Go does not test enabled, so every call overwrites the state. For example, with
			// state_ok 7110 and state_error 7115, Go(true) sets 7110 and Go(false) sets 7115.
			mainThreadState = ok ? state_ok : state_error;
            enabled = false;
        }
    }
#endregion

    public static List<Form> Forms = new List<Form>();

    /// <summary>
    /// Looks up localized strings by FormMain's type name, so it resolves against the resources
    /// embedded for this form.
    /// </summary>
    public static ResourceManager LocRM = new ResourceManager(typeof(FormMain));

    private static SM_Button button_smLeft = new SM_Button();
    private static SM_Button button_smMid = new SM_Button();
    private static SM_Button button_smRight = new SM_Button();
    private static DT_Button button_change_language = new DT_Button();
    private static DT_Button button_authentification = new DT_Button();
    /// <summary>
    /// One 256-byte buffer shared by all callers through the static field; concurrent use would
    /// overwrite its contents.
    /// </summary>
    private static byte[] strValue = new Byte[256];

    public static Label label_error = new Label();
    public static Label label_ok = new Label();
    public static Label label_quickinfo = new Label();
    public static Label label_tip = new Label();

    private static List<System.UInt32> availableCOMPorts = new List<UInt32>();
    /// <summary>
    /// FromHtml parses the six hex digits into an opaque Color at type initialization.
    /// </summary>
    public static Color COLOR_BUTTON_MID_ACTIVE = ColorTranslator.FromHtml("#4D9A9E");
    public static Color COLOR_BUTTON_MID_HOVER = ColorTranslator.FromHtml("#8A9B27");
    public static Color COLOR_LABEL_ERROR = ColorTranslator.FromHtml("#C10334");
    /// <summary>
    /// Color is a struct, so this field copies the hover color's value at initialization and does
    /// not follow later changes to COLOR_BUTTON_MID_HOVER.
    /// </summary>
    public static Color COLOR_TEXT_OK = COLOR_BUTTON_MID_HOVER;
    public static Color COLOR_TEXT_QUICKSTART = COLOR_BUTTON_MID_ACTIVE;
    private static uint dummy_uint = 0;

    public class LabelModuleTest
    {
        public const uint OPEN_MODULE = 1;
        public const uint CHECK_FIRMWARE = 2;
        public const uint CHECK_IO = 3;
        public const uint TEST_DO = 4;
        public const uint TEST_DI = 5;
        public const uint TEST_DA = 6;
        public const uint TEST_AD = 7;
    }

    /// <summary>
    /// States are grouped into numeric bands per phase (install 1100–1960, start 2100, USB
    /// 3495–3500, serial/CAN 5700–5725, Ethernet 7000–7115, test 9000–9080), and the gaps leave
    /// room for new steps inside a band.
    /// </summary>
    public static class State
    {
        // CONFIG TODOS
        public const uint ConfigTODOs = 100;

        // DELIB INSTALLATION
        public const uint DELIB_INSTALL_WELCOME = 1100;
        public const uint DELIB_INSTALL_CHECK_OS = 1200;
        public const uint DELIB_INSTALL_UNINSTALL = 1250;
        public const uint DELIB_INSTALL_UNINSTALL_FAILED = 1260;
        public const uint DELIB_INSTALL_PRE = 1300;
        public const uint DELIB_INSTALL_INSTALL = 1400;
        public const uint DELIB_INSTALL_INSTALL_FAILED = 1500;
        public const uint DELIB_INSTALL_INST_SAMPLES_PRE = 1550;
        public const uint DELIB_INSTALL_INST_SAMPLES = 1600;
        public const uint DELIB_INSTALL_END_CHECK = 1900;
        public const uint DELIB_INSTALL_RESTART_PROG = 1950;
        public const uint DELIB_INSTALL_AFTER_RESTART = 1960;

        // CONFIG START
        public const uint CONFIG_START = 2100;
        public const uint CONFIG_START_MODULE_SELECTED = 2105;

        // CONFIG USB
        public const uint CONFIG_USB_START_PRE = 3495;
        public const uint CONFIG_USB_START = 3500;

        // CONFIG CAN
        public const uint CONFIG_CAN_START = 5700;

        // CONFIG SER / CAN
        public const uint CONFIG_SER_START = 5705;
        public const uint CONFIG_SER_CAN_START = 5710;
        public const uint CONFIG_SER_CAN_SAVE = 5720;
        public const uint CONFIG_SER_CAN_TEST = 5725;

        // CONFIG ETH
        public const uint CONFIG_ETH_START = 7000;
        public const uint CONFIG_ETH_VALIDATE = 7005;
        public const uint CONFIG_ETH_WAIT = 7010;
        public const uint CONFIG_ETH_WAIT_FINISH = 7011;
        public const uint CONFIG_ETH_WAIT_FINISH_SCAN = 7012;
        public const uint CONFIG_ETH_TEST = 7015;
        public const uint CONFIG_ETH_SCAN = 7020;
        public const uint CONFIG_ETH_BC_EDIT = 7030;
        public const uint CONFIG_ETH_BC_SET = 7035;
        public const uint CONFIG_ETH_BC_CFG = 7040;
        public const uint CONFIG_ETH_BC_CFG_PRE = 7045;
        public const uint CONFIG_ETH_IDENTIFY = 7050;
        public const uint CONFIG_ETH_TEMP_ADMIN = 7060;
        public const uint CONFIG_ETH_TEMP_ADMIN_FINISH = 7070;
        public const uint CONFIG_ETH_IO_NAME = 7080;
        public const uint CONFIG_ETH_IO_NAME_WAIT = 7090;
        public const uint CONFIG_ETH_ADD_DEV = 7095;
        
        public const uint CONFIG_ETH_AUTH = 7100;
        public const uint CONFIG_ETH_AUTH_FINISH = 7110;
        public const uint CONFIG_ETH_AUTH_CANCEL = 7115;

        public const uint CONFIG_FINISHED = 8000;

        // MODULE TEST
        public const uint MODULE_TEST_PRE = 9000;
        public const uint MODULE_TEST = 9010;

        public const uint MODULE_TEST_DO = 9020;
        public const uint MODULE_TEST_DI = 9030;
        public const uint MODULE_TEST_DA = 9040;
        public const uint MODULE_TEST_AD = 9050;

        public const uint MODULE_TEST_FAILED = 9060;
        public const uint MODULE_TEST_FINISHED = 9070;
        public const uint MODULE_TEST_POST = 9080;

        // DELIB Intro screen
        public const uint DELIB_INTRO = 10000;

        // Terminate state
        public const uint EXIT = 999999;
    }



    // ** DELIB INSTALLATIONS **********************************************************************
    private static class Label_ConfigDelibInstTodos
    {
        /// <summary>
        /// Steps go up by 100, and UNINSTALL_DELIB at 250 sits between the already-installed check
        /// and the install step.
        /// </summary>
        public const uint CHECK_OS = 100;
        public const uint CHECK_DELIB_ALREADY_INST = 200;
        public const uint UNINSTALL_DELIB = 250;
        public const uint INSTALL_DELIB = 300;
        public const uint INSTALL_DELIB_SAMPLES = 400;
        public const uint CHECK_INSTALLATION = 500;
    }

    /// <summary>
    /// DELIB is 0 and SAMPLES is 1.
    /// </summary>
    public enum Install
    {
        DELIB  = 0,
        SAMPLES
    };

    /// <summary>
    /// Cdecl makes a delegate built from a native function pointer use the convention in which the
    /// caller cleans the stack; two uint arguments in, one uint result out.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    private delegate UInt32 DapiGetDELIBVersion(UInt32 a, UInt32 b);
    /// <summary>
    /// OK is 0, ERROR 1, INFO 2 and ALL 3.
    /// </summary>
    public enum LABEL_TYPE { OK = 0, ERROR, INFO, ALL };
    private static DELIBInstall delibInstall = new DELIBInstall();

	/// <summary>
	/// A single static instance carries the install flow's detection results, flow flags and paths
	/// between states.
	/// </summary>
	public class DELIBInstall	{
        // STATE
        public bool os_is_x64;
        public bool install_is_x64;
        public UInt32 delib_ver_installed;
        public UInt32 delib_installer_ver;
        public string install_file;

        // FLOW
        public bool samples_installed = false;
        public bool install_skipped = false;
        public bool uninstall = false;
		public bool is_first_time = false;
        /// <summary>
        /// Starts at 0 because it is an int field with no initializer.
        /// </summary>
        public int cnt_prog_restart;
        public string install_path_delib;
        public string install_path_samples;
        public string uninstall_path;
	}
}

/// <summary>
/// Plain uint constants from 0 to 12, so a value stored in ModuleIO.io_type is compared against
/// them directly.
/// </summary>
class IO_TYPE
{
	public const uint DI = 0;
	public const uint DI_CNT = 1;
	public const uint CNT8 = 2;
	public const uint DI_FF = 3;
	public const uint DO = 4;
	public const uint DO_TIMER = 5;
	public const uint AD = 6;
	public const uint DA = 7;
	public const uint PWM = 8;
	public const uint PT100 = 9;
	public const uint TTL = 10;
	public const uint PULSEGEN = 11;
	public const uint STEPPER = 12;
}
