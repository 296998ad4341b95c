/*
 * FormMain is the main window of a configuration utility. On load it reads the command line, picks
 * a UI culture, checks that the config and resource files exist, lays out the status labels and
 * the three state-machine buttons, builds the banner, and only then starts a worker thread that
 * runs MainThreadFunction. The UI and the worker share static fields. Button clicks write key as
 * 1, 2 or 3. The banner callback, the language callback and the handlers wired after the module
 * scan write mainThreadState so the worker jumps to another state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DeLib;
using BASIQ1;

public partial class FormMain : Form
{
	#region DCU_VERSION_DEFINES

	/// <summary>
	/// Used for setup; TAG i1
	/// </summary>
	public const float VERSION_DELIB_SETUP_EXE = 2.05F;

	/// <summary>
	/// Evnolio internal program version; TAG n1
	/// </summary>
	public const float VERSION_NR = 2.24F;
	/// <summary>
	/// Used with VERSION_NR as the caption of the startup error boxes in CheckFileSystem, and
	/// handed to the banner as the program name.
	/// </summary>
	public const string PROGRAM_NAME = "DELIB Configuration Utility";

	/// <summary>
	/// Minimum DELIB version for compatibility; This version will be displayed in help; This version must also be set in the delib_upgrade_cfg.txt file. TAG n3,f
	/// </summary>
	public const float VERSION_DELIB_MIN = 2.045F;

	public const float VERSION_MODUL_FW_MIN = 0.00F;

	/// <summary>
	/// This version is compared to the corresponding resource string in the language files after initialization. It is counted only, if the content of a string resource harly changes - not for every little change for grammar. TAG v1
	/// </summary>
	public const int VERSION_RESOURCE_FILE = 1;

	#endregion DCU_VERSION_DEFINES

	/// <summary>
	/// Besides being the x of label_error and the left state-machine button, this value is also the
	/// vertical step of the label_sm_text loop in FormStart0_Load, where it adds to a 5 px padding
	/// for a 25 px spacing.
	/// </summary>
	private const int POS_X_BANNER_D = 20;
	/// <summary>
	/// The X-Position of the SubFormsDT
	/// </summary>
	public const int SubFormPosX = 10;
	public const uint MODULE_NR_MAX = 256;
	public const uint RETRY_MAX = 10;

	/// <summary>
	/// Used for software tooltips interval in milliseconds
	/// </summary>
	public const int TOOLTIP_POPUP_TIME = 10000;
	/// <summary>
	/// Used for software tooltips delay in milliseconds
	/// </summary>
	public const int TOOLTIP_POPUP_DELAY = 500;
	/// <summary>
	/// Used for software tooltips reshow delay in milliseconds
	/// </summary>
	public const int TOOLTIP_POPUP_RESHOW = 500;
	/// <summary>
	/// Maximum channels, which fit into a form (watch the form to feature an around 100px Service Section on the bottom) - 10 LEDs - Linear is designed for 6. 
	/// <para/>TAG m2
	/// </summary>
	public const uint MAX_CH_PER_FORM = 8;

	/// <summary>
	/// This is the third name in the long executables name: delib_configuration_utility_{01 02 03 04 05 06}.exe - for MDIO series modules only. TAG u1,f
	/// </summary>
	public const string SUFFIX_FILENAME_DELIB_CONFIG_UTILITY = @"\programs\delib-configuration-utility{0}.exe";
	/// <summary>
	/// A relative path resolves against Environment.CurrentDirectory, which the
	/// restart-after-install branch of FormStart0_Load resets to the executable's folder.
	/// </summary>
	public const string FILENAME_DELIB_INSTALL_VERSION = @".\delib_config_files\delib_install.dcf";

	/// <summary>
	/// Both startup markers hold the same value, so FormStart0_Load tells them apart only by
	/// argument count: six entries (program path plus five) means restart after install, two
	/// entries means internal mode.
	/// </summary>
	public const string STARTUP_ARG_RESTART_AFTER_INSTALL = "DED7610LK";
	public const string STARTUP_ARG_EVNOLIO_INTERN = "DED7610LK";
	private uint val;

	private static uint delib_error_code;

	int pos_x = SubFormPosX;

	int pos_y = 240;

	private bool mainThreadIsExit = false;

	/// <summary>
	/// close event
	/// </summary>
	private Thread threadClosingStateMachine = null;

	private Thread dirPick = null; // direcotry pick in start dialog (1st)

	public static DT.Banner banner;

	/// <summary>
	/// Producktliste
	/// </summary>
	public static DT.Module moduleSelector;

	/// <summary>
	/// interne Abkuerzung: MI - Modul Info
	/// </summary>
	public static DT_ModuleInfo moduleInfo;
	
	// TCP/IP internfaces stuff
	private static DT_BCFunctions.ETHDeviceConfig current_eth_device = new DT_BCFunctions.ETHDeviceConfig();
	private List<uint> current_usb_modules = new List<uint>();

	public static Module module;
	private static string device_hostname;

	public static List<EventAction> eventActionList;
	/// <summary>
	/// Written on the UI thread by the click handlers of the three state-machine buttons: 1 for
	/// left, 2 for middle, 3 for right.
	/// </summary>
	public static uint key;
	private DT_ProgressBar progressBarTopNavi;
	static Thread mainThread = null;
	private ModuleIO io = new ModuleIO();

	/// <summary>
	/// Current Channel (+1) for the moment to be shown on form (used separately for button and PWM, as they come with different numbering)
	/// </summary>
	private uint current_ch = 0;

	private int pos = 0; // channel iteration loop

	#region main state machine

	/// <summary>
	/// Set to 2100 by default or 1960 after an install restart in FormStart0_Load, to 999999 or
	/// 2105 by Callback, to 2107 on a list double click, and to STATE_CM_START_WITH_P1 by the start
	/// dialog handlers.
	/// </summary>
	private static uint mainThreadState;

	private bool ok = false; // used by the state machine

	#endregion main state machine

	private static bool stm_dip1_state;
	byte[] buffer = new byte[256];

	private static Authentification auth = new Authentification();

	public static FormDELIBConfigStart formConfig0;

	public static DT_ProgressTable formProgressTable;
	public static FormConfigUSB0 formConfigUSB0;
	public static FormConfigETH0 formConfigETH0;
	public static FormConfigSER0 formConfigSER0;

	/// <summary>
	/// Empty means no language came on the command line, and FormStart0_Load then takes it from the
	/// worker thread's culture.
	/// </summary>
	private string current_language = string.Empty;

	private uint no_of_modules;
	private uint moduleID;
	private uint moduleNr;
	private string moduleName;
	private static ModuleSelectBox msb;

	private static DeLib.DeLibNET.DAPI_OPENMODULEEX_STRUCT ex_buffer;
	public static List<ModuleIO> moduleIOs = new List<ModuleIO>();

	private int col_pos;
	private bool button_smLeft_was_enabled = false;
	private bool button_smMid_was_enabled = false;
	private bool button_smRight_was_enabled = false;
	private bool sm_buttons_changed = false;

	private DT_BCFunctions.ETHDeviceConfig dummy_device = new DT_BCFunctions.ETHDeviceConfig();
	private uint i = 0;
	private Process process = new Process();
	private uint ret = 0;

	private System.ComponentModel.IContainer components = null;

	private Label lbl_sm_header;
	private Button button1;
	private PictureBox pictureBox_test_com;
	private Label label1;

	public Label label_sm_text_0;
	public Label label_sm_text_4;
	public Label label_sm_text_3;
	public Label label_sm_text_2;
	public Label label_sm_text_1;
	private Button button2;
	private Button button3;
	private LinkLabel linkLabel;
	private ToolTip toolTip1;
	public PictureBox pictureBox_manual;

	[DllImport("kernel32.dll")]
	public static extern IntPtr LoadLibrary(string dllToLoad);

	[DllImport("kernel32.dll")]
	public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

	[DllImport("kernel32.dll")]
	public static extern bool FreeLibrary(IntPtr hModule);

	[DllImport("kernel32.dll")]
	private static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hReservedNull, LoadLibraryFlags dwFlags);

	/// <summary>
	/// Bit values of the Win32 LoadLibraryEx flags; the Flags attribute lets several be combined
	/// with OR.
	/// </summary>
	[Flags]
	private enum LoadLibraryFlags : uint
	{
		DONT_RESOLVE_DLL_REFERENCES = 0x00000001,
		LOAD_LIBRARY_AS_DATAFILE = 0x00000002,
		LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008,
		LOAD_IGNORE_CODE_AUTHZ_LEVEL = 0x00000010,
		LOAD_LIBRARY_AS_IMAGE_RESOURCE = 0x00000020,
		LOAD_LIBRARY_AS_DATAFILE_EXCLUSIVE = 0x00000040,
		LOAD_LIBRARY_REQUIRE_SIGNED_TARGET = 0x00000080,
		LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR = 0x00000100,
		LOAD_LIBRARY_SEARCH_APPLICATION_DIR = 0x00000200,
		LOAD_LIBRARY_SEARCH_USER_DIRS = 0x00000400,
		LOAD_LIBRARY_SEARCH_SYSTEM32 = 0x00000800,
		LOAD_LIBRARY_SEARCH_DEFAULT_DIRS = 0x00001000,
	};

	/// <summary>
	/// Walks the modules loaded in the current process and calls FreeLibrary on the base address of
	/// each one whose name matches exactly with case-sensitive ==. FreeLibrary lowers the library's
	/// reference count, so the library leaves memory only when that count reaches zero.
	/// </summary>
	public static void UnloadModule(string moduleName)
	{
		foreach (ProcessModule mod in Process.GetCurrentProcess().Modules)
		{
			if (mod.ModuleName == moduleName)
			{
				FreeLibrary(mod.BaseAddress);
			}
		}
	}

	/// <summary>
	/// Checks for file system
	/// </summary>
	public void CheckFileSystem()
	{
		// hasException records whether any file is missing, and message gains one line per missing
		// file name.
		bool hasException = false;
		string message = "Error while starting program - following files are missing:";
		string filename;

		// The names differ between the 64-bit and the 32-bit build; all paths are relative to the
		// current directory.
		if (DT_WindowsFunctions.IsProgWin64())
		{
			filename = "delib-configuration-utility_x64.exe.config";
			if (File.Exists(filename) == false)
			{
				hasException = true;
				message += "\n" + filename;
			}
			// The two language DLLs are checked only when the config file exists, so a missing
			// config reports just that one name; the DLLs are checked independently of each other,
			// so both can be listed.
			if (hasException == false)
			{
				filename = "delib_config_files/de/delib-configuration-utility_x64.resources.dll";
				if (File.Exists(filename) == false)
				{
					hasException = true;
					message += "\n" + filename;
				}
				filename = "delib_config_files/en/delib-configuration-utility_x64.resources.dll";
				if (File.Exists(filename) == false)
				{
					hasException = true;
					message += "\n" + filename;
				}
			}
		}
		else
		{
			filename = "delib-configuration-utility.exe.config";
			if (File.Exists(filename) == false)
			{
				hasException = true;
				message += "\n" + filename;
			}
			if (hasException == false)
			{
				filename = "delib_config_files/de/delib-configuration-utility.resources.dll";
				if (File.Exists(filename) == false)
				{
					hasException = true;
					message += "\n" + filename;
				}
				filename = "delib_config_files/en/delib-configuration-utility.resources.dll";
				if (File.Exists(filename) == false)
				{
					hasException = true;
					message += "\n" + filename;
				}
			}
		}

		if (hasException == true)
		{
			// ToString follows the current culture, so under German 2.24 becomes "2,24"; the
			// Replace turns it back into "2.24". Exit(0) then ends the whole process.
			MessageBox.Show(message, string.Format("{0} (Ver. {1})", PROGRAM_NAME, VERSION_NR.ToString().Replace(",", ".")));
			Environment.Exit(0);
		}

		int versionFile = 0;

		// The version string from the language resources must convert to exactly
		// VERSION_RESOURCE_FILE (1). A null string converts to 0 and fails the check, and a
		// non-numeric string makes Convert throw.
		if ((versionFile = Convert.ToInt32(LocRM.GetString("General.FileVersion"))) != VERSION_RESOURCE_FILE)
		{
			MessageBox.Show(string.Format("Error while starting program.\nInvalid resource file(s) detected (installed version=V{0} required=V{1} language={2})\n\nPlease install latest DELIB version", versionFile, VERSION_RESOURCE_FILE, Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName), string.Format("{0} (Ver. {1})", PROGRAM_NAME, VERSION_NR.ToString().Replace(",", ".")));
			Environment.Exit(0);
		}
	}

	/// <summary>
	/// startup event
	/// </summary>
	public FormMain()
	{
		// Creates the designer controls; all positioning and wiring happens later in
		// FormStart0_Load.
		InitializeComponent();
	}

	private void FormStart0_Load(object sender, EventArgs e)
	{
		// Default start state, replaced with 1960 only by a valid restart-after-install command
		// line.
		mainThreadState = 2100;
		DT.evnolio_intern = false;
		// Index 0 is the program path, so six entries are the marker plus four values.
		string[] args = Environment.GetCommandLineArgs();

		if (args.Length == 6)
		{
			if (args[1] == STARTUP_ARG_RESTART_AFTER_INSTALL)
			{
				// args[2] to args[5] are the installed DELIB version, the samples flag, the
				// language and the uninstall flag; malformed numbers or booleans make Convert
				// throw here.
				delibInstall.delib_ver_installed = Convert.ToUInt32(args[2]);
				delibInstall.samples_installed = Convert.ToBoolean(args[3]);
				current_language = args[4];
				delibInstall.uninstall = Convert.ToBoolean(args[5]);
				delibInstall.is_first_time = true;
				// This runs before CheckFileSystem, so its relative file checks resolve in the
				// executable's folder even when the installer started the program from elsewhere.
				Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				mainThreadState = 1960;
			}
		}
		else if (args.Length == 2)
		{
			if (args[1] == STARTUP_ARG_EVNOLIO_INTERN)
			{
				DT.evnolio_intern = true;
			}
		}

		// The thread is only created here so its cultures can be set; it is started at the very
		// end, after every control exists.
		mainThread = new Thread(() => { MainThreadFunction(); });
		// Without a language argument, the thread's own culture decides. For anything other than
		// en or de only the UI culture falls back to English, while current_language keeps the
		// other code and is still passed to the banner.
		if (current_language == string.Empty)
		{
			current_language = mainThread.CurrentCulture.TwoLetterISOLanguageName;
			if (current_language != "en" && current_language != "de")
			{
				mainThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
			}
		}
		else
		{
			mainThread.CurrentUICulture = new System.Globalization.CultureInfo(current_language);
		}

		// The UI thread takes the same UI culture so that strings read here, including the
		// resource version in CheckFileSystem, come from the same language as the worker's.
		Thread.CurrentThread.CurrentUICulture = mainThread.CurrentUICulture;
		// Runs after the culture is chosen and may end the process before any control is laid out.
		CheckFileSystem();

		#region PictureBox

		pictureBox_manual.Click += (se, ev) => OpenManuals();
		button_change_language.Click += button_change_language_Click; 
		button_change_language.Size = new Size(260, 30);
		button_authentification.Size = new Size(200, 55);
		button_authentification.Visible = false;
		DT_FormUtils.CreateControl(this, button_authentification, new Point(770, 534));
		label_error.Location = new Point(POS_X_BANNER_D, 535);
		label_error.Font = new Font("Arial", 12.25f, FontStyle.Regular);
		label_error.ForeColor = Color.White;
		label_error.Size = new Size(250 + button_smLeft.Size.Width, 30);
		label_error.Image = DT_DCU.Properties.Resources.Background_label_error;
		label_error.TextAlign = ContentAlignment.MiddleCenter;
		label_error.Visible = false;
		// Measures the new text with the form's graphics. If it is wider than 250 plus the left
		// button width, the label widens to 500 plus that width, otherwise it returns to the
		// narrow size. For example, a 240 px button gives a 490 px threshold and a 740 px wide
		// label. Empty text hides the label, but non-empty text does not show it.
		label_error.TextChanged += (s, ea) =>
		{
			if (label_error.Text != string.Empty)
			{
				// The using block disposes the Graphics after the one measurement.
				using (Graphics g = CreateGraphics())
				if (g.MeasureString(label_error.Text, label_error.Font).Width > 250 + button_smLeft.Size.Width)
				{
					label_error.Size = new Size(500 + button_smLeft.Size.Width, 30);
				}
				else
				{
					label_error.Size = new Size(250 + button_smLeft.Size.Width, 30);
				}
			}
			else
			{
				label_error.Visible = false;
			}
		};
		Controls.Add(label_error);
		// Placed 2 px left of label_error on the same row.
		label_ok.Location = new Point(label_error.Location.X - 2, 535);
		label_ok.Font = new Font("Arial", 12.25f, FontStyle.Bold);
		label_ok.ForeColor = COLOR_TEXT_OK;
		label_ok.AutoSize = true;
		label_ok.Visible = false;
		Controls.Add(label_ok);
		label_quickinfo.Location = new Point(18, 560);
		label_quickinfo.Font = new Font("Arial", 12.25f, FontStyle.Bold);
		label_quickinfo.ForeColor = COLOR_BUTTON_MID_ACTIVE;
		label_quickinfo.AutoSize = true;
		label_quickinfo.Visible = false;
		Controls.Add(label_quickinfo);
		label_tip.Location = new Point(18, 590);
		label_tip.Font = new Font("Arial", 12.25f, FontStyle.Italic);
		label_tip.AutoSize = true;
		label_tip.Visible = false;
		Controls.Add(label_tip);
		#endregion

		// The four buttons sit on one row at y 590, 250 px apart: x 20, 270, 520 and 770.
		int ctrlPosX = POS_X_BANNER_D;
		DT_FormUtils.CreateControl(this, button_smLeft, new Point(ctrlPosX, 590));
		ctrlPosX += 250;
		DT_FormUtils.CreateControl(this, button_smMid, new Point(ctrlPosX, 590));
		ctrlPosX += 250;
		DT_FormUtils.CreateControl(this, button_smRight, new Point(ctrlPosX, 590));
		ctrlPosX += 250;
		DT_FormUtils.CreateControl(this, button_change_language, new Point(ctrlPosX, 590));
		// The handlers only record which button was pressed; acting on key is left to the worker
		// thread.
		button_smLeft.Click += (s, ea) => key = 1;
		button_smMid.Click += (s, ea) => key = 2;
		button_smRight.Click += (s, ea) => key = 3;


		// banner
		banner = new DT.Banner(
			new DT_Banner.Constructor
			{
				formMain = this,
				gui_largeBanner = true,
				gui_programName = PROGRAM_NAME,
				gui_programVersion = VERSION_NR,
				callbackExitFunction = new DT_Banner.CallbackExitFunction(Callback),
				gui_hideDelibVersion = false, // True; if no DELIB driver is needed
				guiShowHelp = true, // True; if no DELIB driver is needed
				guiLanguageIsChangable = true,
				guiLanguageOnInit = current_language,
				callbackChangeLanguage = CallbackChangeLanguage
			});

		// A fresh list is created before HandCultureToWorker is called with the state chosen above
		// (2100 or 1960).
		eventActionList = new List<EventAction>();
		HandCultureToWorker(mainThreadState);
		

		// tool topNavi
		progressBarTopNavi = new DT_ProgressBar();
		DT_FormUtils.CreateControl(this, progressBarTopNavi, new Point(0, 73));
		
		lbl_sm_header.Location = new Point(17, 130);
		int posXdes = 18, posYdes = 170;
		int yPaddingBetweenLAyers = 5;
		// Finds label_sm_text_0 to label_sm_text_4 by name and stacks them at x 18, y 170, 195,
		// 220, 245 and 270.
		for (int i = 0; i < 5; i++)
		{
			((Label)DT_FormUtils.GetElementByName(this, "label_sm_text_" + i)).Location = new Point(posXdes, posYdes);
			((Label)DT_FormUtils.GetElementByName(this, "label_sm_text_" + i)).ForeColor = 
				ColorTranslator.FromHtml("#373737");
			posYdes += POS_X_BANNER_D + yPaddingBetweenLAyers;
		}

		// Started last, so the worker never sees controls that are not yet created or placed.
		mainThread.Start();
	}

	
	/// <summary>
	/// mostly used for the banner close event (can also be triggered on subForms - software sensor blank for e.g. Axcx2090); TAG f2
	/// <para/>Warning - this event is called from the FormClosing event of the closing form!
	/// </summary>
	/// <param name="index"></param>
	public void Callback(int index)
	{
		// Only indexes 0 and 2 act; any other index leaves the state unchanged.
		switch (index)
		{
			case 0:
				mainThreadState = 999999;
				break;

			case 2:
				// Index 2 clears newcfg, copies the selector's module ID and number into module,
				// asks DapiInternCommand (command 11) for the interface type, and passes module.id
				// by ref so the call may change it, then moves the worker to 2105.
				formConfig0.GUISetInterfaceStatus(123456, false);
				module.newcfg = false;
				module.id = moduleSelector.MS_moduleID;
				module.nr = moduleSelector.MS_moduleNr;
				module.interface_type = DeLibNETExtended.DapiInternCommand(11, "", "", strValue, (uint)strValue.Length, ref module.id); // get interface type
				mainThreadState = 2105;
				break;
		}
	}

	public void CallbackChangeLanguage()
	{
		// Toggles between English and German; any other culture switches to English.
		switch(mainThread.CurrentUICulture.TwoLetterISOLanguageName)
		{
			case "en":
				mainThread.CurrentUICulture = new System.Globalization.CultureInfo("de");
				break;
			case "de":
				mainThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
				break;
			default:
				mainThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
				break;
		}
		// The UI thread follows the worker's new culture, and HandCultureToWorker always receives
		// 2100 here, whatever the current state is.
		Thread.CurrentThread.CurrentUICulture = mainThread.CurrentUICulture;
		HandCultureToWorker(2100);
	}


	/// <summary>
	/// This callback is called by the dlldapiscanordered, if all existing modules are sorted into the buffer, independent of which interface
	/// </summary>
	/// <param name="modulesAvailable"></param>
	public void CallbackDapiScanAllModulesAvailable(bool modulesAvailable)
	{
		// Sets this calling thread's UI culture to the worker's, so the LocRM strings below come
		// in the active language; control access goes through ThreadInvoke and SetControl.
		Thread.CurrentThread.CurrentUICulture = mainThread.CurrentUICulture;

		if (modulesAvailable)
		{
			// The module list goes into the products group at x 6, and its width is set to the
			// group width minus 12, leaving 6 px on each side.
			DT_FormUtils.CreateControl(formConfig0.groupBox_products, moduleSelector.listBox_modules, new Point(6, 25));
			DT_FormUtils.ThreadInvoke(moduleSelector.listBox_modules, new Action(() => 
			moduleSelector.listBox_modules.Width = formConfig0.groupBox_products.Width - 12));
			DT_FormUtils.SetControl(label_quickinfo, LocRM.GetString(proj_LocationKeys.ConfigStart.Intro.Quickstart2));
		}
		else
		{
			DT_FormUtils.SetControl(label_quickinfo, LocRM.GetString(proj_LocationKeys.ConfigStart.Intro.Quickstart1));
		}
		
		// The existing-module panel is visible only when the scan found modules, and the next
		// block wires its handlers only in that case.
		DT_FormUtils.SetControl(formConfig0.panel_existing_module, modulesAvailable);
		DT_FormUtils.ThreadInvoke(formConfig0, new Action(() => 
		{
			List<Control> ctrl_a = new List<Control>();
			List<Control> ctrl_b = new List<Control>();
			if (formConfig0.panel_existing_module.Visible)
			{
				ctrl_a = DT_FormUtils.GetAllControls(formConfig0.panel_existing_module);
				ctrl_a.Add(formConfig0.panel_existing_module);

				// A click on the panel or any of its child controls re-tests whether the mouse is
				// over the panel and colours the border to match; MouseEnter and MouseLeave are
				// attached only to the panel itself.
				EventHandler e_e = new EventHandler((s, e) => 
				{
					DT_FormUtils.ThreadInvoke(formConfig0.panel_existing_module_border, new Action(() => 
					{
						if (DT_FormUtils.IsMouseOverControl(formConfig0.panel_existing_module))
						{
							formConfig0.panel_existing_module_border.BackColor = DT_FormUtils.COLOR_CTRL_MOUSEOVER;
						}
						else
						{
							formConfig0.panel_existing_module_border.BackColor = DT_FormUtils.COLOR_CTRL_LEAVE;
						}
					}));
				});
				EventHandler e_en = new EventHandler((s, e) => formConfig0.panel_existing_module_border.
					BackColor = DT_FormUtils.COLOR_CTRL_MOUSEOVER);
				EventHandler e_le = new EventHandler((s, e) => formConfig0.panel_existing_module_border.
					BackColor = DT_FormUtils.COLOR_CTRL_LEAVE);
				formConfig0.panel_existing_module.MouseEnter += e_en;
				formConfig0.panel_existing_module.MouseLeave += e_le;
				ctrl_a.ForEach(cn => { cn.Click += e_e; });
				moduleSelector.listBox_modules.SelectedIndexChanged += 
					new EventHandler((s, e) => mainThreadState = STATE_CM_START_WITH_P1);
			}
			EventHandler e_new_en = new EventHandler((s, e) => formConfig0.panel_new_boarder_border.
				BackColor = DT_FormUtils.COLOR_CTRL_MOUSEOVER);
			EventHandler e_new_le = new EventHandler((s, e) => formConfig0.panel_new_boarder_border.
				BackColor = DT_FormUtils.COLOR_CTRL_LEAVE);
			// Choosing a new module clears the list selection and sets the selector's ID and
			// number to 0xffffffff before moving the worker to the same state that a list
			// selection uses.
			EventHandler e_new_control = new EventHandler((s, e) => 
			{
				moduleSelector.listBox_modules.ClearSelected();
				moduleSelector.MS_moduleID = 0xffffffff;
				moduleSelector.MS_moduleNr = 0xffffffff;
				mainThreadState = STATE_CM_START_WITH_P1;
			});
			// Unlike the existing-module panel, every child of the new-module panel gets the click
			// and hover handlers, so the border reacts over any part of it.
			ctrl_b = DT_FormUtils.GetAllControls(formConfig0.panel_new_module);
			ctrl_b.Add(formConfig0.panel_new_module);
			ctrl_b.ForEach(cn => {
				cn.Click += e_new_control;
				cn.MouseEnter += e_new_en;
				cn.MouseLeave += e_new_le;
			});
			// SetStyle is a protected Control method, reached through reflection. After a
			// control's first click it is called with StandardClick set to false on that same
			// control; if the method is not found, this step is skipped.
			var m = typeof(RadioButton).GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic);
			if (m != null) ctrl_b.ForEach(e => { e.Click += new EventHandler((s, ea) => m.Invoke(e, new object[] { ControlStyles.StandardClick, false })); });
			// Attached whether or not modules were found; a double click in the list moves the
			// worker to 2107.
			moduleSelector.listBox_modules.MouseDoubleClick += new MouseEventHandler((s, e) => mainThreadState = 2107);
		}));
	}
}
