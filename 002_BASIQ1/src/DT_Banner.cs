/*
 * Builds a borderless banner form that embeds itself as a child control at the top of a host form.
 * The banner shows the program name and version, the DELIB version and bitness, a build marker,
 * and buttons for exit, help and language switching. A caller fills a Constructor struct and
 * passes it in. The constructor fills unset nullable options with defaults, writes the label
 * texts, calls SetControlLocations to size the banner and place its controls, and then attaches
 * the banner to the host. The stored struct is read later by the click handlers, which invoke the
 * exit and language callbacks or start the help address kept in manualURL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

public class DT_Banner : Form
{
    /// <summary>
    /// Shown in a message box just before the process exits, when querying the DELIB version
    /// throws.
    /// </summary>
    public const string MSG_ERROR_NO_DELIB = "Error while retrieving current DELIB version!" +
                                             "\nPlease download and install latest version under" +
                                             "\nwww.vendor.example/delib";

    /// <summary>
    /// Help addresses are built by appending page queries to OVERVIEW at compile time; OVERVIEW is
    /// also the starting value of manualURL.
    /// </summary>
    public class ManualURL
    {
        public const string OVERVIEW = "http://manuals.vendor.example";

        public class DelibConfig
        {
            public const string SETUP          = OVERVIEW + "/de/manual_delib/index.html?delib_setup.htm";
            public const string CFG_START      = OVERVIEW + "/de/manual_delib/index.html?start.htm";
            public const string CFG_ETH        = OVERVIEW + "/de/manual_delib/index.html?modul_konfiguration_ethernet.htm";
            public const string CFG_USB        = OVERVIEW + "/de/manual_delib/index.html?modul_konfiguration_usb.htm";
            public const string CFG_CAN        = OVERVIEW + "/de/manual_delib/index.html?modul_konfiguration_can.htm";
            public const string CFG_SER        = OVERVIEW + "/de/manual_delib/index.html?modul_konfiguration_seriell.htm";
            public const string MODULE_TEST    = OVERVIEW + "/de/manual_delib/index.html?modul_testen.htm";
        }
    }

    public delegate void CallbackChangeLanguage();
    /// <summary>
    /// The exit button invokes this on a new foreground thread, always with index 0.
    /// </summary>
    public delegate void CallbackExitFunction(int index);

    /// <summary>
    /// Options are passed by value. Null nullable members get defaults in the constructor:
    /// gui_largeBanner becomes true and the other flags become false. guiShowHelp is not defaulted
    /// but read with GetValueOrDefault, so null means no help button.
    /// </summary>
    public struct Constructor
    {
        public Form     formMain;

        public bool?    gui_largeBanner;

        public bool?    isEVNOLIOInternTest;
        public bool?    isEVNOLIOProduction;

        public string   gui_programName;
        /// <summary>
        /// Shown with two decimals and a dot separator in any culture, so 2.5 becomes "Ver.2.50".
        /// </summary>
        public float    gui_programVersion;

        /// <summary>
        /// Position of the banner inside the host form's client area.
        /// </summary>
        public Point    gui_location;

        public CallbackExitFunction callbackExitFunction;

        public bool? gui_hideExitButton;
        public bool? gui_hideDelibVersion;
        public bool? gui_progressBarStyle;

        // Help
        public bool? guiShowHelp;
        /// <summary>
        /// Null keeps the default manualURL.
        /// </summary>
        public string guiShowHelpURL;

        // Language
        public bool?    guiLanguageIsChangable;
        /// <summary>
        /// Only "de" makes the English flag visible; any other value, null included, shows the
        /// German flag.
        /// </summary>
        public String   guiLanguageOnInit;
        public CallbackChangeLanguage callbackChangeLanguage;
    }

    /// <summary>
    /// Private copy of the caller's options; the defaults are written into this copy only.
    /// </summary>
    private Constructor constructor;

    private PictureBox pictureBox_banner;
    private Label label_ProgramName;
    private Label label_delibVersion;
    private PictureBox pictureBox_exit;
    private PictureBox pictureBox_logo;
    private Label label_DELIB3264Bit;
    private ToolTip toolTip1;
    private Label label_program_version;
    private Label label_intern;
    private PictureBox pictureBox_lang_de;
    private PictureBox pictureBox_lang_en;
    private PictureBox pictureBox_help;
    private System.ComponentModel.IContainer components = null;

    public string manualURL = ManualURL.OVERVIEW;

    public DT_Banner(Constructor _constructor)
    {
        InitializeComponent();

        this.constructor = _constructor;

        // Without a host form the constructor stops here. The designer texts remain,
        // SetControlLocations never runs, and the banner is neither attached nor shown.
        if (constructor.formMain == null)
            return;

        //
        // Init constructor parameters
        //

        if(!constructor.gui_largeBanner.HasValue) constructor.gui_largeBanner = true;

        if(constructor.gui_programName == null) constructor.gui_programName = "EVNOLIO Program";

        if (!constructor.isEVNOLIOProduction.HasValue) constructor.isEVNOLIOProduction = false;
        if (!constructor.isEVNOLIOInternTest.HasValue) constructor.isEVNOLIOInternTest = false;
        if (!constructor.gui_hideExitButton.HasValue) constructor.gui_hideExitButton = false;
        if (!constructor.gui_hideDelibVersion.HasValue) constructor.gui_hideDelibVersion = false;
        if (!constructor.gui_progressBarStyle.HasValue) constructor.gui_progressBarStyle = false;
        if (!constructor.guiLanguageIsChangable.HasValue) constructor.guiLanguageIsChangable = false;

        // Set Title / ProgramName
        label_ProgramName.Text = constructor.formMain.Text = constructor.gui_programName;

        // Set DeLib version
        if (!constructor.gui_hideDelibVersion.Value)
        {
            // Zero starting values satisfy definite assignment; after a failed query
            // Environment.Exit ends the process before they are used.
            uint delibMainVersion = 0, delibSubVersion = 0;

            try
            {
                delibMainVersion = DeLib.DeLibNET.DapiGetDELIBVersion(0, 0);
                delibSubVersion = DeLib.DeLibNET.DapiGetDELIBVersion(0, 1);
            }
            catch (Exception)
            {
                MessageBox.Show(MSG_ERROR_NO_DELIB);
                Environment.Exit(0);
            }
            // The main version is written in hex and a dot is inserted after its first digit. For
            // example, 0x160 gives "160" and then "DELIB 1.60"; a sub version of 3 then appends
            // "3".
            label_delibVersion.Text = "DELIB " + Convert.ToString(string.Format("{0:x}", delibMainVersion)).Insert(1, ".");

            if (delibSubVersion != 0)
                label_delibVersion.Text += Convert.ToString(delibSubVersion);

            // Init Label_DELIB3264Bit
            uint v = DeLib.DeLibNET.DapiGetDELIBVersion(1, 0);
            // Any result other than 64 or 32 leaves the bitness label blank.
            if (v == 64)
                label_DELIB3264Bit.Text = "(64 Bit)";
            else if (v == 32)
                label_DELIB3264Bit.Text = "(32 Bit)";
            else
                label_DELIB3264Bit.Text = "";
        }
        else
        {
            label_delibVersion.Text = "";
            label_DELIB3264Bit.Text = "";
            // Deactivating the tooltip component turns off the tips of every control, not just the
            // version label.
            toolTip1.Active = false;
        }

        // Set intern label
        if (constructor.isEVNOLIOProduction.Value)
        {
            // Production is checked first, so it wins when both production and intern test are
            // set.
            label_intern.Text = "D:P";

            if(DT_WindowsFunctions.ProcessHasAdminPrivileges)
                label_intern.Text += "+ADMIN";
        }
        else if (constructor.isEVNOLIOInternTest.Value)
        {
            label_intern.Text = "D:I";

            if (DT_WindowsFunctions.ProcessHasAdminPrivileges)
                label_intern.Text += "+ADMIN";
        }
        else
        {
            label_intern.Text = "";
        }

		// Languagebutton
        DT_FormUtils.SetControl(pictureBox_lang_de, false);
        // Both flags start hidden; when language switching is enabled, only the flag of the other
        // language is shown.
        DT_FormUtils.SetControl(pictureBox_lang_en, false);

        if (constructor.guiLanguageIsChangable.Value)
        {
            switch ((constructor.guiLanguageOnInit))
            {
                case "de":
                    DT_FormUtils.SetControl(pictureBox_lang_en, true);
                    break;
                default:
                    DT_FormUtils.SetControl(pictureBox_lang_de, true);
                    break;
            }
        }

        // Help
        if(constructor.guiShowHelp.GetValueOrDefault())
        {
            // Has an effect only when the help button is enabled.
            if (constructor.guiShowHelpURL != null)
                manualURL = constructor.guiShowHelpURL;

            pictureBox_help.Visible = true;
        }

        // Set current location for Banner
         SetControlLocations();

        //
        // Set control/button states and form properties
        //
        pictureBox_exit.Visible = !constructor.gui_hideExitButton.Value;
        // The host's own close box is hidden together with the exit button.
        constructor.formMain.ControlBox = !constructor.gui_hideExitButton.Value;
        // The banner must be non-top-level before it is added to another form's Controls, because
        // WinForms rejects top-level controls there.
        this.TopLevel = false;
        this.Location = constructor.gui_location;
        constructor.formMain.Controls.Add(this);
        this.Show();
        this.BringToFront();
        // Under Mono the designer's order (first added = in front) is lost when the handles are made, so it is set again.
        for (int i = 0; i < Controls.Count; i++) Controls[Controls.Count - 1].BringToFront();
    }
    /// <summary>
    /// Reads label_ProgramName's auto-sized width, so the program name text must be set before this
    /// runs.
    /// </summary>
    private void SetControlLocations()
    {
        // ProgramName
        int locX = label_ProgramName.Size.Width;
        // Read before the designer locations are overwritten below. In progress style this gives
        // 54 - 7 = 47, and the version sits 3 px further right of the name.
        int locY = label_program_version.Location.Y;

        // Example: in large non-progress layout the name sits at (234, 39); if it is 216 wide, the
        // version label goes to (450, 54).
        if (constructor.gui_progressBarStyle.Value)
        {
            locX = locX + 3;
            locY = locY - 7;
        }
        
        // Check for banner size
        if (constructor.gui_largeBanner.Value)
        {
            // Four fixed layouts, one for each combination of gui_largeBanner and
            // gui_progressBarStyle, set the banner size, the exit button and the program name
            // position.
            if (constructor.gui_progressBarStyle.Value)
            {
                this.Size = new Size(990, 73);
                pictureBox_exit.Location = new Point(914, 30);
                this.label_ProgramName.Location = new System.Drawing.Point(297, 32);
            }
            else
            {
                this.Size = new Size(990, 75);
                pictureBox_exit.Location = new Point(938, 33);
                this.label_ProgramName.Location = new System.Drawing.Point(234, 39);
            }
        }
        else
        {
            if (constructor.gui_progressBarStyle.Value)
            {
                this.Size = new Size(705, 73);
                pictureBox_exit.Location = new Point(665, 33);
                this.label_ProgramName.Location = new System.Drawing.Point(297 + 12, 32);
            }
            else
            {
                this.Size = new Size(705, 80);
                pictureBox_exit.Location = new Point(665, 33);
                this.label_ProgramName.Location = new System.Drawing.Point(309, 39);
            }
        }

        // Set Prog-Name/Ver., DELIB-Ver.
        if (constructor.gui_progressBarStyle.Value)
        {
            this.label_delibVersion.Location = new System.Drawing.Point(752, 51);
            this.pictureBox_logo.Location = new System.Drawing.Point(40, 26);
            this.label_DELIB3264Bit.Location = new System.Drawing.Point(843, 53);
            this.label_program_version.Location = new System.Drawing.Point(465, 54);
            this.label_intern.Location = new System.Drawing.Point(691, 22);
        }
        else
        {
            this.label_delibVersion.Location = new System.Drawing.Point(768, 51);
            this.pictureBox_logo.Location = new System.Drawing.Point(16, 26);
            this.label_DELIB3264Bit.Location = new System.Drawing.Point(880, 53);
            this.label_program_version.Location = new System.Drawing.Point(482, 52);
            this.label_intern.Location = new System.Drawing.Point(655, 30);
        }

        // Move program version to the current program Name location.
        this.label_program_version.Location = new Point(label_ProgramName.Location.X + locX, locY);

        // Set program version
        label_program_version.Text = "Ver." + constructor.gui_programVersion.ToString("0.00").Replace(',', '.');

        // The flags keep their designer X and move to the exit button's height.
        if (constructor.guiLanguageIsChangable.Value)
        {
            pictureBox_lang_de.Location = new System.Drawing.Point(pictureBox_lang_de.Location.X, pictureBox_exit.Location.Y);
            pictureBox_lang_en.Location = pictureBox_lang_de.Location;
        }

        // Set location of items if help button is visible
        if (constructor.guiShowHelp.GetValueOrDefault())
        {
            // The help button is placed 42 px left of exit. The flags and both DELIB labels also
            // move 42 px left to make room.
            pictureBox_help.Location = new Point(pictureBox_exit.Location.X - 42, pictureBox_exit.Location.Y);

            if (constructor.guiLanguageIsChangable.Value)
            {
                pictureBox_lang_de.Location = new System.Drawing.Point(pictureBox_lang_de.Location.X - 42, pictureBox_exit.Location.Y);
                pictureBox_lang_en.Location = pictureBox_lang_de.Location;
            }

            label_DELIB3264Bit.Location = new System.Drawing.Point(label_DELIB3264Bit.Location.X - 42, label_DELIB3264Bit.Location.Y);
            // The version label takes its Y from the bitness label, not from its own location.
            label_delibVersion.Location = new System.Drawing.Point(label_delibVersion.Location.X - 42, label_DELIB3264Bit.Location.Y);
        }
    }

    private void pictureBox_exit_Click(object sender, EventArgs e)
    {
        // A foreground thread keeps the process alive until the callback returns. Because the
        // callback does not run on the UI thread, any control access inside it must be marshalled
        // with Invoke.
        Thread thread = new Thread(delegate ()
        {
            constructor.callbackExitFunction(0);

        }) { IsBackground = false };
        
        thread.Start();
    }

    private void pictureBox_logo_Click(object sender, EventArgs e)
    {
        // Opens the address through the shell's default handler.
        System.Diagnostics.Process.Start("http://www.vendor.example");
    }

    private void label_delibVersion_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start("http://www.vendor.example/delib");
    }

    void GUI_ChangeLanguage(object sender, EventArgs e)
    {
        // The callback runs first; then each flag is passed its negated Visible state, so the
        // shown and hidden flags trade places.
        constructor.callbackChangeLanguage();

        DT_FormUtils.SetControl(pictureBox_lang_de, !pictureBox_lang_de.Visible);
        DT_FormUtils.SetControl(pictureBox_lang_en, !pictureBox_lang_en.Visible);
    }

    private void pictureBox_help_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(manualURL);
    }

    #region Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components owns the tooltip, so disposing it releases the tooltip as well.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DT_Banner));
        this.label_ProgramName = new System.Windows.Forms.Label();
        this.label_delibVersion = new System.Windows.Forms.Label();
        this.label_DELIB3264Bit = new System.Windows.Forms.Label();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.pictureBox_lang_en = new System.Windows.Forms.PictureBox();
        this.pictureBox_lang_de = new System.Windows.Forms.PictureBox();
        this.pictureBox_logo = new System.Windows.Forms.PictureBox();
        this.pictureBox_exit = new System.Windows.Forms.PictureBox();
        this.pictureBox_help = new System.Windows.Forms.PictureBox();
        this.label_program_version = new System.Windows.Forms.Label();
        this.label_intern = new System.Windows.Forms.Label();
        this.pictureBox_banner = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lang_en)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lang_de)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_exit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_banner)).BeginInit();
        this.SuspendLayout();
        // 
        // label_ProgramName
        // 
        this.label_ProgramName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label_ProgramName.AutoSize = true;
        this.label_ProgramName.BackColor = System.Drawing.Color.Black;
        this.label_ProgramName.Font = new System.Drawing.Font("Arial", 21F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_ProgramName.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.label_ProgramName.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
        this.label_ProgramName.Location = new System.Drawing.Point(297, 40);
        this.label_ProgramName.Margin = new System.Windows.Forms.Padding(0);
        this.label_ProgramName.Name = "label_ProgramName";
        this.label_ProgramName.Size = new System.Drawing.Size(216, 32);
        this.label_ProgramName.TabIndex = 1;
        this.label_ProgramName.Text = "Program Name";
        this.label_ProgramName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // label_delibVersion
        // 
        this.label_delibVersion.BackColor = System.Drawing.Color.Black;
        this.label_delibVersion.Cursor = System.Windows.Forms.Cursors.Hand;
        this.label_delibVersion.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_delibVersion.ForeColor = System.Drawing.Color.Gainsboro;
        this.label_delibVersion.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label_delibVersion.Location = new System.Drawing.Point(752, 51);
        this.label_delibVersion.Name = "label_delibVersion";
        this.label_delibVersion.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.label_delibVersion.Size = new System.Drawing.Size(106, 19);
        this.label_delibVersion.TabIndex = 2;
        this.label_delibVersion.Text = "xxxxxxxxxx";
        this.label_delibVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.toolTip1.SetToolTip(this.label_delibVersion, "Open http://www.vendor.example/delib");
        this.label_delibVersion.Click += new System.EventHandler(this.label_delibVersion_Click);
        // 
        // label_DELIB3264Bit
        // 
        this.label_DELIB3264Bit.AutoSize = true;
        this.label_DELIB3264Bit.BackColor = System.Drawing.Color.Black;
        this.label_DELIB3264Bit.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_DELIB3264Bit.ForeColor = System.Drawing.Color.Gainsboro;
        this.label_DELIB3264Bit.Location = new System.Drawing.Point(843, 53);
        this.label_DELIB3264Bit.Name = "label_DELIB3264Bit";
        this.label_DELIB3264Bit.Size = new System.Drawing.Size(43, 16);
        this.label_DELIB3264Bit.TabIndex = 20;
        this.label_DELIB3264Bit.Text = "label1";
        // 
        // pictureBox_lang_en
        // 
        this.pictureBox_lang_en.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pictureBox_lang_en.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_lang_en.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_lang_en.Image")));
        this.pictureBox_lang_en.Location = new System.Drawing.Point(905, 30);
        this.pictureBox_lang_en.Name = "pictureBox_lang_en";
        this.pictureBox_lang_en.Size = new System.Drawing.Size(22, 15);
        this.pictureBox_lang_en.TabIndex = 24;
        this.pictureBox_lang_en.TabStop = false;
        this.toolTip1.SetToolTip(this.pictureBox_lang_en, "Switch to english version");
        this.pictureBox_lang_en.Visible = false;
        this.pictureBox_lang_en.Click += new System.EventHandler(this.GUI_ChangeLanguage);
        // 
        // pictureBox_lang_de
        // 
        this.pictureBox_lang_de.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pictureBox_lang_de.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_lang_de.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_lang_de.Image")));
        this.pictureBox_lang_de.Location = new System.Drawing.Point(905, 30);
        this.pictureBox_lang_de.Name = "pictureBox_lang_de";
        this.pictureBox_lang_de.Size = new System.Drawing.Size(22, 15);
        this.pictureBox_lang_de.TabIndex = 23;
        this.pictureBox_lang_de.TabStop = false;
        this.toolTip1.SetToolTip(this.pictureBox_lang_de, "Zur deutschen Version wechseln");
        this.pictureBox_lang_de.Visible = false;
        this.pictureBox_lang_de.Click += new System.EventHandler(this.GUI_ChangeLanguage);
        // 
        // pictureBox_logo
        // 
        this.pictureBox_logo.BackColor = System.Drawing.Color.Black;
        this.pictureBox_logo.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_logo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_logo.Image")));
        this.pictureBox_logo.Location = new System.Drawing.Point(40, 26);
        this.pictureBox_logo.Name = "pictureBox_logo";
        this.pictureBox_logo.Size = new System.Drawing.Size(160, 41);
        this.pictureBox_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_logo.TabIndex = 19;
        this.pictureBox_logo.TabStop = false;
        this.toolTip1.SetToolTip(this.pictureBox_logo, "Open http://www.vendor.example/");
        this.pictureBox_logo.Click += new System.EventHandler(this.pictureBox_logo_Click);
        // 
        // pictureBox_exit
        // 
        this.pictureBox_exit.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_exit.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_exit.Image")));
        this.pictureBox_exit.Location = new System.Drawing.Point(947, 30);
        this.pictureBox_exit.Margin = new System.Windows.Forms.Padding(0);
        this.pictureBox_exit.Name = "pictureBox_exit";
        this.pictureBox_exit.Size = new System.Drawing.Size(32, 32);
        this.pictureBox_exit.TabIndex = 18;
        this.pictureBox_exit.TabStop = false;
        this.toolTip1.SetToolTip(this.pictureBox_exit, "Close application");
        this.pictureBox_exit.Click += new System.EventHandler(this.pictureBox_exit_Click);
        // 
        // pictureBox_help
        // 
        this.pictureBox_help.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pictureBox_help.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_help.Image")));
        this.pictureBox_help.Location = new System.Drawing.Point(905, 30);
        this.pictureBox_help.Margin = new System.Windows.Forms.Padding(0);
        this.pictureBox_help.Name = "pictureBox_help";
        this.pictureBox_help.Size = new System.Drawing.Size(32, 32);
        this.pictureBox_help.TabIndex = 25;
        this.pictureBox_help.TabStop = false;
        this.toolTip1.SetToolTip(this.pictureBox_help, "Show online help");
        this.pictureBox_help.Visible = false;
        this.pictureBox_help.Click += new System.EventHandler(this.pictureBox_help_Click);
        // 
        // label_program_version
        // 
        this.label_program_version.AutoSize = true;
        this.label_program_version.BackColor = System.Drawing.Color.Black;
        this.label_program_version.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_program_version.ForeColor = System.Drawing.Color.DarkGray;
        this.label_program_version.Location = new System.Drawing.Point(465, 54);
        this.label_program_version.Name = "label_program_version";
        this.label_program_version.Size = new System.Drawing.Size(38, 14);
        this.label_program_version.TabIndex = 21;
        this.label_program_version.Text = "label1";
        // 
        // label_intern
        // 
        this.label_intern.AutoSize = true;
        this.label_intern.BackColor = System.Drawing.Color.Black;
        this.label_intern.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_intern.ForeColor = System.Drawing.Color.Red;
        this.label_intern.Location = new System.Drawing.Point(666, 22);
        this.label_intern.Name = "label_intern";
        this.label_intern.Size = new System.Drawing.Size(119, 32);
        this.label_intern.TabIndex = 22;
        this.label_intern.Text = "INTERN";
        // 
        // pictureBox_banner
        // 
        this.pictureBox_banner.BackColor = System.Drawing.Color.Salmon;
        this.pictureBox_banner.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_banner.Image")));
        this.pictureBox_banner.Location = new System.Drawing.Point(1, 1);
        this.pictureBox_banner.Name = "pictureBox_banner";
        this.pictureBox_banner.Size = new System.Drawing.Size(1000, 75);
        this.pictureBox_banner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_banner.TabIndex = 0;
        this.pictureBox_banner.TabStop = false;
        // 
        // DT_Banner
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.LightGray;
        this.ClientSize = new System.Drawing.Size(1000, 80);
        this.Controls.Add(this.pictureBox_help);
        this.Controls.Add(this.pictureBox_lang_en);
        this.Controls.Add(this.pictureBox_lang_de);
        this.Controls.Add(this.label_program_version);
        this.Controls.Add(this.label_DELIB3264Bit);
        this.Controls.Add(this.pictureBox_logo);
        this.Controls.Add(this.pictureBox_exit);
        this.Controls.Add(this.label_delibVersion);
        this.Controls.Add(this.label_intern);
        this.Controls.Add(this.label_ProgramName);
        this.Controls.Add(this.pictureBox_banner);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "DT_Banner";
        this.Text = "Banner";
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lang_en)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lang_de)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_exit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_banner)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
