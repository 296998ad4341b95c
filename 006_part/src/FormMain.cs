/*
 * Reads, edits and writes a two-relay watchdog configuration block on a module opened through
 * DELIB, using a Windows Forms dialog. The constructor fills every relay combo box with ON at
 * index 0 and OFF at index 1, then loads defaults. The Load handler builds the banner and the
 * module selector, and stores the selector in module; every device operation checks its MS_handle
 * first. MemoryToForm unpacks a 1024-byte block into the controls, and FormToMemory packs the
 * controls into the same byte offsets, so the two must change together. Every close request is
 * turned into Callback(0) on a separate thread, which ends the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using DeLib;
using Banner = DT.Banner;
using Module = DT.Module;

public class FormMain : Form
{
    #region Variablen

    //Version Delib erforderlich
    public const float VERSION_DELIB_MIN = 2.013f;

    // Nummer dieser Version
    public const float VERSION_NR = 2.1f;

    // Name des Programms
    public const string PROGRAM_NAME = "Watchdog Configuration Utility";

    //Version des Watchdogs 
    public const float VERSION_MODUL_FW_MIN  = 0.0f;

    // error Nachrichten
    public const string MSG_ERROR_EEPROM_READ = "Error: Read Configuration";
    public const string MSG_OK_EEPROM_READ = "Configuration read from Watchdog";
    /// <summary>
    /// Shown when the first four bytes of the block differ from the header that FormToMemory writes
    /// at offsets 0 to 3.
    /// </summary>
    public const string MSG_ERROR_EEPROM_READ_HEADER = "Configuration Header not ok";

    /// <summary>
    /// Reported when the command sent before the write returns a nonzero code, and the write is
    /// then skipped.
    /// </summary>
    public const string MSG_ERROR_EEPROM_ERASE = "Error: Erase Configuration";

    public const string MSG_ERROR_EEPROM_WRITE = "Error: Write Configuration";
    public const string MSG_OK_EEPROM_WRITE = "Configuration send to Watchdog";

    /// <summary>
    /// Shown by read, write and load-default whenever module.MS_handle is 0.
    /// </summary>
    public const string MSG_ERROR_COULD_NOT_OPEN = "Error: Module could not be opened!";

    public const string MSG_OK_DEFAULT_READ = "Default Configuration read";

    // Design 
    System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    /// <summary>
    /// Each relay combo holds ON at index 0 and OFF at index 1, and its SelectedIndex is the byte
    /// stored in the configuration block.
    /// </summary>
    System.Windows.Forms.ComboBox cob_retrigger_rel_1;
    System.Windows.Forms.ComboBox cob_active_rel_1;
    System.Windows.Forms.ComboBox cob_deactive_rel_1;
    System.Windows.Forms.Label lbl_state;
    System.Windows.Forms.Label lbl_relais_1;
    System.Windows.Forms.Label lbl_goto_state;
    System.Windows.Forms.Label lbl_deactiv;
    System.Windows.Forms.Label lbl_activ;
    System.Windows.Forms.Label lbl_retrigger;
    System.Windows.Forms.Panel panel2;
    System.Windows.Forms.Label lbl_timeout_goto_state;
    System.Windows.Forms.Label lbl_timeout;
    System.Windows.Forms.ComboBox cob_retrigger_rel_2;
    System.Windows.Forms.ComboBox cob_active_rel_2;
    System.Windows.Forms.ComboBox cob_deactive_rel_2;
    System.Windows.Forms.Label lbl_relais_2;
    System.Windows.Forms.Panel panel3;
    System.Windows.Forms.Label lbl_active_goto_state;
    System.Windows.Forms.ComboBox cob_timeout_rel_switch_rel_1;
    System.Windows.Forms.ComboBox cob_timeout_direct_rel_1;
    System.Windows.Forms.ComboBox cob_timeout_rel_switch_rel_2;
    System.Windows.Forms.ComboBox cob_timeout_direct_rel_2;
    System.Windows.Forms.Label lbl_retrigger_goto_state;
    System.Windows.Forms.Panel panel1;
    System.Windows.Forms.Label lbl_timeout_state_after;
    System.Windows.Forms.Label lbl_timeout_state_rel_switch;
    System.Windows.Forms.Label lbl_timeout_state_direct;
    System.Windows.Forms.Panel panel4;
    System.Windows.Forms.Panel panel5;
    System.Windows.Forms.Label lbl_deactive_goto_state_2;
    System.Windows.Forms.Label lbl_deactive_goto_state_1;
    /// <summary>
    /// Global timeout in milliseconds as decimal text, stored as a 32-bit little-endian value at
    /// offsets 12 to 15.
    /// </summary>
    System.Windows.Forms.TextBox tb_watchdog_timeout;
    System.Windows.Forms.Label lbl_global_timeout;
    System.Windows.Forms.Label lbl_timeout_ms;
    System.Windows.Forms.Button btn_read_config;
    System.Windows.Forms.Button btn_write_config;
    System.Windows.Forms.Button btn_load_default;
    /// <summary>
    /// A Button despite its name; clicking it calls Close, which is routed through
    /// FormMain_FormClosing.
    /// </summary>
    System.Windows.Forms.Button lbl_exit;
    /// <summary>
    /// Per-relay timeout text; relay 1 maps to offsets 24 to 27 and relay 2, on the next field, to
    /// offsets 40 to 43.
    /// </summary>
    System.Windows.Forms.TextBox tb_timeout_after_rel_1;
    System.Windows.Forms.TextBox tb_timeout_after_rel_2;
    System.Windows.Forms.Label lbl_timeout_ms_rel_1;
    System.Windows.Forms.Label lbl_timeout_ms_rel_2;

    // other Variablen
    DT.Banner banner;
    /// <summary>
    /// Module selector created in Form1_Load; an MS_handle of 0 is treated as no module open.
    /// </summary>
    public Module module;

    #endregion

    #region dispose

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion


    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.cob_retrigger_rel_2 = new System.Windows.Forms.ComboBox();
        this.cob_active_rel_2 = new System.Windows.Forms.ComboBox();
        this.cob_deactive_rel_2 = new System.Windows.Forms.ComboBox();
        this.cob_retrigger_rel_1 = new System.Windows.Forms.ComboBox();
        this.cob_active_rel_1 = new System.Windows.Forms.ComboBox();
        this.cob_deactive_rel_1 = new System.Windows.Forms.ComboBox();
        this.lbl_relais_2 = new System.Windows.Forms.Label();
        this.lbl_deactiv = new System.Windows.Forms.Label();
        this.lbl_activ = new System.Windows.Forms.Label();
        this.lbl_retrigger = new System.Windows.Forms.Label();
        this.lbl_relais_1 = new System.Windows.Forms.Label();
        this.lbl_state = new System.Windows.Forms.Label();
        this.panel2 = new System.Windows.Forms.Panel();
        this.lbl_timeout_ms_rel_1 = new System.Windows.Forms.Label();
        this.tb_timeout_after_rel_1 = new System.Windows.Forms.TextBox();
        this.cob_timeout_rel_switch_rel_1 = new System.Windows.Forms.ComboBox();
        this.cob_timeout_direct_rel_1 = new System.Windows.Forms.ComboBox();
        this.panel3 = new System.Windows.Forms.Panel();
        this.lbl_timeout_ms_rel_2 = new System.Windows.Forms.Label();
        this.tb_timeout_after_rel_2 = new System.Windows.Forms.TextBox();
        this.cob_timeout_rel_switch_rel_2 = new System.Windows.Forms.ComboBox();
        this.cob_timeout_direct_rel_2 = new System.Windows.Forms.ComboBox();
        this.lbl_retrigger_goto_state = new System.Windows.Forms.Label();
        this.panel1 = new System.Windows.Forms.Panel();
        this.lbl_timeout_state_after = new System.Windows.Forms.Label();
        this.lbl_timeout_state_rel_switch = new System.Windows.Forms.Label();
        this.lbl_timeout_state_direct = new System.Windows.Forms.Label();
        this.lbl_timeout = new System.Windows.Forms.Label();
        this.panel5 = new System.Windows.Forms.Panel();
        this.lbl_deactive_goto_state_2 = new System.Windows.Forms.Label();
        this.lbl_deactive_goto_state_1 = new System.Windows.Forms.Label();
        this.lbl_active_goto_state = new System.Windows.Forms.Label();
        this.lbl_goto_state = new System.Windows.Forms.Label();
        this.panel4 = new System.Windows.Forms.Panel();
        this.lbl_timeout_goto_state = new System.Windows.Forms.Label();
        this.tb_watchdog_timeout = new System.Windows.Forms.TextBox();
        this.lbl_global_timeout = new System.Windows.Forms.Label();
        this.lbl_timeout_ms = new System.Windows.Forms.Label();
        this.btn_read_config = new System.Windows.Forms.Button();
        this.btn_write_config = new System.Windows.Forms.Button();
        this.btn_load_default = new System.Windows.Forms.Button();
        this.lbl_exit = new System.Windows.Forms.Button();
        this.tableLayoutPanel1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.panel3.SuspendLayout();
        this.panel1.SuspendLayout();
        this.panel5.SuspendLayout();
        this.panel4.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.OutsetDouble;
        this.tableLayoutPanel1.ColumnCount = 4;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel1.Controls.Add(this.cob_retrigger_rel_2, 2, 3);
        this.tableLayoutPanel1.Controls.Add(this.cob_active_rel_2, 2, 2);
        this.tableLayoutPanel1.Controls.Add(this.cob_deactive_rel_2, 2, 1);
        this.tableLayoutPanel1.Controls.Add(this.cob_retrigger_rel_1, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this.cob_active_rel_1, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.cob_deactive_rel_1, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.lbl_relais_2, 2, 0);
        this.tableLayoutPanel1.Controls.Add(this.lbl_deactiv, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.lbl_activ, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.lbl_retrigger, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.lbl_relais_1, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.lbl_state, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 4);
        this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 4);
        this.tableLayoutPanel1.Controls.Add(this.lbl_retrigger_goto_state, 3, 3);
        this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 4);
        this.tableLayoutPanel1.Controls.Add(this.panel5, 3, 1);
        this.tableLayoutPanel1.Controls.Add(this.lbl_active_goto_state, 3, 2);
        this.tableLayoutPanel1.Controls.Add(this.lbl_goto_state, 3, 0);
        this.tableLayoutPanel1.Controls.Add(this.panel4, 3, 4);
        this.tableLayoutPanel1.Location = new System.Drawing.Point(34, 177);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 50, 10, 10);
        this.tableLayoutPanel1.RowCount = 5;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5337F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.13487F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.83635F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 61.49508F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(663, 432);
        this.tableLayoutPanel1.TabIndex = 1;
        // 
        // cob_retrigger_rel_2
        // 
        this.cob_retrigger_rel_2.FormattingEnabled = true;
        this.cob_retrigger_rel_2.Location = new System.Drawing.Point(284, 184);
        this.cob_retrigger_rel_2.Name = "cob_retrigger_rel_2";
        this.cob_retrigger_rel_2.Size = new System.Drawing.Size(90, 21);
        this.cob_retrigger_rel_2.TabIndex = 6;
        // 
        // cob_active_rel_2
        // 
        this.cob_active_rel_2.FormattingEnabled = true;
        this.cob_active_rel_2.Location = new System.Drawing.Point(284, 140);
        this.cob_active_rel_2.Name = "cob_active_rel_2";
        this.cob_active_rel_2.Size = new System.Drawing.Size(90, 21);
        this.cob_active_rel_2.TabIndex = 3;
        // 
        // cob_deactive_rel_2
        // 
        this.cob_deactive_rel_2.FormattingEnabled = true;
        this.cob_deactive_rel_2.Location = new System.Drawing.Point(284, 98);
        this.cob_deactive_rel_2.Name = "cob_deactive_rel_2";
        this.cob_deactive_rel_2.Size = new System.Drawing.Size(90, 21);
        this.cob_deactive_rel_2.TabIndex = 1;
        // 
        // cob_retrigger_rel_1
        // 
        this.cob_retrigger_rel_1.FormattingEnabled = true;
        this.cob_retrigger_rel_1.Location = new System.Drawing.Point(159, 184);
        this.cob_retrigger_rel_1.Name = "cob_retrigger_rel_1";
        this.cob_retrigger_rel_1.Size = new System.Drawing.Size(90, 21);
        this.cob_retrigger_rel_1.TabIndex = 2;
        // 
        // cob_active_rel_1
        // 
        this.cob_active_rel_1.FormattingEnabled = true;
        this.cob_active_rel_1.Location = new System.Drawing.Point(159, 140);
        this.cob_active_rel_1.Name = "cob_active_rel_1";
        this.cob_active_rel_1.Size = new System.Drawing.Size(90, 21);
        this.cob_active_rel_1.TabIndex = 4;
        // 
        // cob_deactive_rel_1
        // 
        this.cob_deactive_rel_1.FormattingEnabled = true;
        this.cob_deactive_rel_1.Location = new System.Drawing.Point(159, 98);
        this.cob_deactive_rel_1.Name = "cob_deactive_rel_1";
        this.cob_deactive_rel_1.Size = new System.Drawing.Size(90, 21);
        this.cob_deactive_rel_1.TabIndex = 0;
        // 
        // lbl_relais_2
        // 
        this.lbl_relais_2.AutoSize = true;
        this.lbl_relais_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_relais_2.Location = new System.Drawing.Point(284, 53);
        this.lbl_relais_2.Name = "lbl_relais_2";
        this.lbl_relais_2.Size = new System.Drawing.Size(65, 16);
        this.lbl_relais_2.TabIndex = 9;
        this.lbl_relais_2.Text = "Relais 2";
        this.lbl_relais_2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // lbl_deactiv
        // 
        this.lbl_deactiv.AutoSize = true;
        this.lbl_deactiv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_deactiv.Location = new System.Drawing.Point(16, 95);
        this.lbl_deactiv.Name = "lbl_deactiv";
        this.lbl_deactiv.Size = new System.Drawing.Size(92, 16);
        this.lbl_deactiv.TabIndex = 11;
        this.lbl_deactiv.Text = "Deactivated";
        // 
        // lbl_activ
        // 
        this.lbl_activ.AutoSize = true;
        this.lbl_activ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_activ.Location = new System.Drawing.Point(16, 137);
        this.lbl_activ.Name = "lbl_activ";
        this.lbl_activ.Size = new System.Drawing.Size(73, 16);
        this.lbl_activ.TabIndex = 12;
        this.lbl_activ.Text = "Activated";
        // 
        // lbl_retrigger
        // 
        this.lbl_retrigger.AutoSize = true;
        this.lbl_retrigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_retrigger.Location = new System.Drawing.Point(16, 181);
        this.lbl_retrigger.Name = "lbl_retrigger";
        this.lbl_retrigger.Size = new System.Drawing.Size(91, 16);
        this.lbl_retrigger.TabIndex = 13;
        this.lbl_retrigger.Text = "Retriggered";
        // 
        // lbl_relais_1
        // 
        this.lbl_relais_1.AutoSize = true;
        this.lbl_relais_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_relais_1.Location = new System.Drawing.Point(159, 53);
        this.lbl_relais_1.Name = "lbl_relais_1";
        this.lbl_relais_1.Size = new System.Drawing.Size(65, 16);
        this.lbl_relais_1.TabIndex = 8;
        this.lbl_relais_1.Text = "Relais 1";
        this.lbl_relais_1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // lbl_state
        // 
        this.lbl_state.AutoSize = true;
        this.lbl_state.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_state.Location = new System.Drawing.Point(16, 53);
        this.lbl_state.Name = "lbl_state";
        this.lbl_state.Size = new System.Drawing.Size(44, 16);
        this.lbl_state.TabIndex = 7;
        this.lbl_state.Text = "State";
        this.lbl_state.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.lbl_timeout_ms_rel_1);
        this.panel2.Controls.Add(this.tb_timeout_after_rel_1);
        this.panel2.Controls.Add(this.cob_timeout_rel_switch_rel_1);
        this.panel2.Controls.Add(this.cob_timeout_direct_rel_1);
        this.panel2.Location = new System.Drawing.Point(159, 227);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(116, 182);
        this.panel2.TabIndex = 17;
        // 
        // lbl_timeout_ms_rel_1
        // 
        this.lbl_timeout_ms_rel_1.AutoSize = true;
        this.lbl_timeout_ms_rel_1.Location = new System.Drawing.Point(90, 114);
        this.lbl_timeout_ms_rel_1.Name = "lbl_timeout_ms_rel_1";
        this.lbl_timeout_ms_rel_1.Size = new System.Drawing.Size(20, 13);
        this.lbl_timeout_ms_rel_1.TabIndex = 7;
        this.lbl_timeout_ms_rel_1.Text = "ms";
        // 
        // tb_timeout_after_rel_1
        // 
        this.tb_timeout_after_rel_1.Location = new System.Drawing.Point(1, 108);
        this.tb_timeout_after_rel_1.Name = "tb_timeout_after_rel_1";
        this.tb_timeout_after_rel_1.Size = new System.Drawing.Size(83, 20);
        this.tb_timeout_after_rel_1.TabIndex = 6;
        // 
        // cob_timeout_rel_switch_rel_1
        // 
        this.cob_timeout_rel_switch_rel_1.FormattingEnabled = true;
        this.cob_timeout_rel_switch_rel_1.Location = new System.Drawing.Point(1, 135);
        this.cob_timeout_rel_switch_rel_1.Name = "cob_timeout_rel_switch_rel_1";
        this.cob_timeout_rel_switch_rel_1.Size = new System.Drawing.Size(83, 21);
        this.cob_timeout_rel_switch_rel_1.TabIndex = 5;
        // 
        // cob_timeout_direct_rel_1
        // 
        this.cob_timeout_direct_rel_1.FormattingEnabled = true;
        this.cob_timeout_direct_rel_1.Location = new System.Drawing.Point(1, 65);
        this.cob_timeout_direct_rel_1.Name = "cob_timeout_direct_rel_1";
        this.cob_timeout_direct_rel_1.Size = new System.Drawing.Size(83, 21);
        this.cob_timeout_direct_rel_1.TabIndex = 3;
        // 
        // panel3
        // 
        this.panel3.Controls.Add(this.lbl_timeout_ms_rel_2);
        this.panel3.Controls.Add(this.tb_timeout_after_rel_2);
        this.panel3.Controls.Add(this.cob_timeout_rel_switch_rel_2);
        this.panel3.Controls.Add(this.cob_timeout_direct_rel_2);
        this.panel3.Location = new System.Drawing.Point(284, 227);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(116, 182);
        this.panel3.TabIndex = 18;
        // 
        // lbl_timeout_ms_rel_2
        // 
        this.lbl_timeout_ms_rel_2.AutoSize = true;
        this.lbl_timeout_ms_rel_2.Location = new System.Drawing.Point(93, 114);
        this.lbl_timeout_ms_rel_2.Name = "lbl_timeout_ms_rel_2";
        this.lbl_timeout_ms_rel_2.Size = new System.Drawing.Size(20, 13);
        this.lbl_timeout_ms_rel_2.TabIndex = 10;
        this.lbl_timeout_ms_rel_2.Text = "ms";
        // 
        // tb_timeout_after_rel_2
        // 
        this.tb_timeout_after_rel_2.Location = new System.Drawing.Point(4, 108);
        this.tb_timeout_after_rel_2.Name = "tb_timeout_after_rel_2";
        this.tb_timeout_after_rel_2.Size = new System.Drawing.Size(83, 20);
        this.tb_timeout_after_rel_2.TabIndex = 9;
        // 
        // cob_timeout_rel_switch_rel_2
        // 
        this.cob_timeout_rel_switch_rel_2.FormattingEnabled = true;
        this.cob_timeout_rel_switch_rel_2.Location = new System.Drawing.Point(4, 135);
        this.cob_timeout_rel_switch_rel_2.Name = "cob_timeout_rel_switch_rel_2";
        this.cob_timeout_rel_switch_rel_2.Size = new System.Drawing.Size(83, 21);
        this.cob_timeout_rel_switch_rel_2.TabIndex = 8;
        // 
        // cob_timeout_direct_rel_2
        // 
        this.cob_timeout_direct_rel_2.FormattingEnabled = true;
        this.cob_timeout_direct_rel_2.Location = new System.Drawing.Point(4, 65);
        this.cob_timeout_direct_rel_2.Name = "cob_timeout_direct_rel_2";
        this.cob_timeout_direct_rel_2.Size = new System.Drawing.Size(83, 21);
        this.cob_timeout_direct_rel_2.TabIndex = 6;
        // 
        // lbl_retrigger_goto_state
        // 
        this.lbl_retrigger_goto_state.AutoSize = true;
        this.lbl_retrigger_goto_state.Location = new System.Drawing.Point(409, 181);
        this.lbl_retrigger_goto_state.Name = "lbl_retrigger_goto_state";
        this.lbl_retrigger_goto_state.Size = new System.Drawing.Size(209, 13);
        this.lbl_retrigger_goto_state.TabIndex = 21;
        this.lbl_retrigger_goto_state.Text = "- DELIB Function: DapiWatchdogRetrigger";
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.lbl_timeout_state_after);
        this.panel1.Controls.Add(this.lbl_timeout_state_rel_switch);
        this.panel1.Controls.Add(this.lbl_timeout_state_direct);
        this.panel1.Controls.Add(this.lbl_timeout);
        this.panel1.Location = new System.Drawing.Point(16, 227);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(134, 182);
        this.panel1.TabIndex = 22;
        // 
        // lbl_timeout_state_after
        // 
        this.lbl_timeout_state_after.AutoSize = true;
        this.lbl_timeout_state_after.Location = new System.Drawing.Point(1, 111);
        this.lbl_timeout_state_after.Name = "lbl_timeout_state_after";
        this.lbl_timeout_state_after.Size = new System.Drawing.Size(28, 13);
        this.lbl_timeout_state_after.TabIndex = 3;
        this.lbl_timeout_state_after.Text = "after";
        // 
        // lbl_timeout_state_rel_switch
        // 
        this.lbl_timeout_state_rel_switch.AutoSize = true;
        this.lbl_timeout_state_rel_switch.Location = new System.Drawing.Point(1, 138);
        this.lbl_timeout_state_rel_switch.Name = "lbl_timeout_state_rel_switch";
        this.lbl_timeout_state_rel_switch.Size = new System.Drawing.Size(69, 13);
        this.lbl_timeout_state_rel_switch.TabIndex = 2;
        this.lbl_timeout_state_rel_switch.Text = "Relais switch";
        // 
        // lbl_timeout_state_direct
        // 
        this.lbl_timeout_state_direct.AutoSize = true;
        this.lbl_timeout_state_direct.Location = new System.Drawing.Point(1, 68);
        this.lbl_timeout_state_direct.Name = "lbl_timeout_state_direct";
        this.lbl_timeout_state_direct.Size = new System.Drawing.Size(101, 13);
        this.lbl_timeout_state_direct.TabIndex = 1;
        this.lbl_timeout_state_direct.Text = "direct Relais Setting";
        // 
        // lbl_timeout
        // 
        this.lbl_timeout.AutoSize = true;
        this.lbl_timeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_timeout.Location = new System.Drawing.Point(-1, -2);
        this.lbl_timeout.Name = "lbl_timeout";
        this.lbl_timeout.Size = new System.Drawing.Size(64, 16);
        this.lbl_timeout.TabIndex = 0;
        this.lbl_timeout.Text = "Timeout";
        // 
        // panel5
        // 
        this.panel5.Controls.Add(this.lbl_deactive_goto_state_2);
        this.panel5.Controls.Add(this.lbl_deactive_goto_state_1);
        this.panel5.Location = new System.Drawing.Point(409, 98);
        this.panel5.Name = "panel5";
        this.panel5.Size = new System.Drawing.Size(227, 32);
        this.panel5.TabIndex = 24;
        // 
        // lbl_deactive_goto_state_2
        // 
        this.lbl_deactive_goto_state_2.AutoSize = true;
        this.lbl_deactive_goto_state_2.Location = new System.Drawing.Point(2, 15);
        this.lbl_deactive_goto_state_2.Name = "lbl_deactive_goto_state_2";
        this.lbl_deactive_goto_state_2.Size = new System.Drawing.Size(201, 13);
        this.lbl_deactive_goto_state_2.TabIndex = 1;
        this.lbl_deactive_goto_state_2.Text = "- DELIB Function: DapiWatchdogDisable";
        // 
        // lbl_deactive_goto_state_1
        // 
        this.lbl_deactive_goto_state_1.AutoSize = true;
        this.lbl_deactive_goto_state_1.Location = new System.Drawing.Point(2, -2);
        this.lbl_deactive_goto_state_1.Name = "lbl_deactive_goto_state_1";
        this.lbl_deactive_goto_state_1.Size = new System.Drawing.Size(60, 13);
        this.lbl_deactive_goto_state_1.TabIndex = 0;
        this.lbl_deactive_goto_state_1.Text = "- Power On";
        // 
        // lbl_active_goto_state
        // 
        this.lbl_active_goto_state.AutoSize = true;
        this.lbl_active_goto_state.Location = new System.Drawing.Point(409, 137);
        this.lbl_active_goto_state.Name = "lbl_active_goto_state";
        this.lbl_active_goto_state.Size = new System.Drawing.Size(199, 13);
        this.lbl_active_goto_state.TabIndex = 20;
        this.lbl_active_goto_state.Text = "- DELIB Function: DapiWatchdogEnable";
        // 
        // lbl_goto_state
        // 
        this.lbl_goto_state.AutoSize = true;
        this.lbl_goto_state.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_goto_state.Location = new System.Drawing.Point(409, 53);
        this.lbl_goto_state.Name = "lbl_goto_state";
        this.lbl_goto_state.Size = new System.Drawing.Size(129, 16);
        this.lbl_goto_state.TabIndex = 10;
        this.lbl_goto_state.Text = "Going to the state";
        this.lbl_goto_state.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // panel4
        // 
        this.panel4.Controls.Add(this.lbl_timeout_goto_state);
        this.panel4.Location = new System.Drawing.Point(409, 227);
        this.panel4.Name = "panel4";
        this.panel4.Size = new System.Drawing.Size(227, 39);
        this.panel4.TabIndex = 23;
        // 
        // lbl_timeout_goto_state
        // 
        this.lbl_timeout_goto_state.AutoSize = true;
        this.lbl_timeout_goto_state.Location = new System.Drawing.Point(1, 0);
        this.lbl_timeout_goto_state.Name = "lbl_timeout_goto_state";
        this.lbl_timeout_goto_state.Size = new System.Drawing.Size(104, 13);
        this.lbl_timeout_goto_state.TabIndex = 1;
        this.lbl_timeout_goto_state.Text = "- TIMEOUT occured";
        // 
        // tb_watchdog_timeout
        // 
        this.tb_watchdog_timeout.Location = new System.Drawing.Point(240, 163);
        this.tb_watchdog_timeout.Name = "tb_watchdog_timeout";
        this.tb_watchdog_timeout.Size = new System.Drawing.Size(62, 20);
        this.tb_watchdog_timeout.TabIndex = 2;
        // 
        // lbl_global_timeout
        // 
        this.lbl_global_timeout.AutoSize = true;
        this.lbl_global_timeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_global_timeout.Location = new System.Drawing.Point(47, 164);
        this.lbl_global_timeout.Name = "lbl_global_timeout";
        this.lbl_global_timeout.Size = new System.Drawing.Size(179, 16);
        this.lbl_global_timeout.TabIndex = 3;
        this.lbl_global_timeout.Text = "Global Watchdog Timout";
        // 
        // lbl_timeout_ms
        // 
        this.lbl_timeout_ms.AutoSize = true;
        this.lbl_timeout_ms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_timeout_ms.Location = new System.Drawing.Point(308, 164);
        this.lbl_timeout_ms.Name = "lbl_timeout_ms";
        this.lbl_timeout_ms.Size = new System.Drawing.Size(28, 16);
        this.lbl_timeout_ms.TabIndex = 4;
        this.lbl_timeout_ms.Text = "ms";
        // 
        // btn_read_config
        // 
        this.btn_read_config.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_read_config.Location = new System.Drawing.Point(726, 342);
        this.btn_read_config.Name = "btn_read_config";
        this.btn_read_config.Size = new System.Drawing.Size(156, 47);
        this.btn_read_config.TabIndex = 5;
        this.btn_read_config.Text = "Read Config from Watchdog Stick";
        this.btn_read_config.UseVisualStyleBackColor = true;
        this.btn_read_config.Click += new System.EventHandler(this.btn_read_config_Click);
        // 
        // btn_write_config
        // 
        this.btn_write_config.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_write_config.Location = new System.Drawing.Point(726, 412);
        this.btn_write_config.Name = "btn_write_config";
        this.btn_write_config.Size = new System.Drawing.Size(156, 47);
        this.btn_write_config.TabIndex = 6;
        this.btn_write_config.Text = "Write Config to Watchdog Stick";
        this.btn_write_config.UseVisualStyleBackColor = true;
        this.btn_write_config.Click += new System.EventHandler(this.btn_write_config_Click);
        // 
        // btn_load_default
        // 
        this.btn_load_default.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_load_default.Location = new System.Drawing.Point(726, 482);
        this.btn_load_default.Name = "btn_load_default";
        this.btn_load_default.Size = new System.Drawing.Size(156, 47);
        this.btn_load_default.TabIndex = 7;
        this.btn_load_default.Text = "Load default Setting";
        this.btn_load_default.UseVisualStyleBackColor = true;
        this.btn_load_default.Click += new System.EventHandler(this.btn_load_default_Click);
        // 
        // lbl_exit
        // 
        this.lbl_exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_exit.Location = new System.Drawing.Point(726, 552);
        this.lbl_exit.Name = "lbl_exit";
        this.lbl_exit.Size = new System.Drawing.Size(156, 47);
        this.lbl_exit.TabIndex = 8;
        this.lbl_exit.Text = "EXIT";
        this.lbl_exit.UseVisualStyleBackColor = true;
        this.lbl_exit.Click += new System.EventHandler(this.lbl_exit_Click);
        // 
        // FormMain
        // 
        this.AllowDrop = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(982, 731);
        this.Controls.Add(this.lbl_exit);
        this.Controls.Add(this.btn_load_default);
        this.Controls.Add(this.btn_write_config);
        this.Controls.Add(this.btn_read_config);
        this.Controls.Add(this.lbl_timeout_ms);
        this.Controls.Add(this.lbl_global_timeout);
        this.Controls.Add(this.tb_watchdog_timeout);
        this.Controls.Add(this.tableLayoutPanel1);
        this.ForeColor = System.Drawing.Color.FromArgb(255, 0, 2, 32);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "FormMain";
        this.Text = FormMain.PROGRAM_NAME;
        this.Load += new System.EventHandler(this.Form1_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        this.panel3.ResumeLayout(false);
        this.panel3.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.panel5.ResumeLayout(false);
        this.panel5.PerformLayout();
        this.panel4.ResumeLayout(false);
        this.panel4.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.ComponentModel.IContainer components = null;

    public FormMain()
    {
        // Must run first, because the combo boxes filled below are created here.
        InitializeComponent();

        // Items are added as ON then OFF, so index 0 means ON and index 1 means OFF in every
        // combo; the configuration bytes and DefaultToForm both rely on these indices.
        cob_deactive_rel_1.Items.Add("ON");
        cob_deactive_rel_1.Items.Add("OFF");
        cob_deactive_rel_2.Items.Add("ON");
        cob_deactive_rel_2.Items.Add("OFF");

        cob_active_rel_1.Items.Add("ON");
        cob_active_rel_1.Items.Add("OFF");
        cob_active_rel_2.Items.Add("ON");
        cob_active_rel_2.Items.Add("OFF");

        cob_retrigger_rel_1.Items.Add("ON");
        cob_retrigger_rel_1.Items.Add("OFF");
        cob_retrigger_rel_2.Items.Add("ON");
        cob_retrigger_rel_2.Items.Add("OFF");

        cob_timeout_direct_rel_1.Items.Add("ON");
        cob_timeout_direct_rel_1.Items.Add("OFF");
        cob_timeout_direct_rel_2.Items.Add("ON");
        cob_timeout_direct_rel_2.Items.Add("OFF");

        cob_timeout_rel_switch_rel_1.Items.Add("ON");
        cob_timeout_rel_switch_rel_1.Items.Add("OFF");
        cob_timeout_rel_switch_rel_2.Items.Add("ON");
        cob_timeout_rel_switch_rel_2.Items.Add("OFF");

        // Needs the items above, since setting SelectedIndex on an empty combo box throws.
        DefaultToForm();
    }

    private void Form1_Load(object sender, EventArgs e)
    {
        #region GUI

        // Setzte die Fenstergrösse
        this.Size = DT.SIZE_MAIN_FORM;

        // erstelle den Banner
        DT_Banner.Constructor constructor_banner = new DT_Banner.Constructor();
        constructor_banner.formMain = (Form)this;
        constructor_banner.gui_largeBanner = true;
        constructor_banner.gui_programName = FormMain.PROGRAM_NAME;
        constructor_banner.gui_programVersion = FormMain.VERSION_NR;
        // The banner's exit callback reaches Callback, where index 0 ends the process.
        constructor_banner.callbackExitFunction = Callback;
        this.banner = new Banner(constructor_banner);

        // Erstelle eine Linie unter Banner
        PictureBox pb1 = new PictureBox();
        // A gray PictureBox 1000 pixels wide and 1 pixel high at y 130 draws the separator line.
        pb1.Location = new System.Drawing.Point(0, 130);
        pb1.Size = new System.Drawing.Size(1000, 1);
        pb1.BackColor = System.Drawing.Color.LightGray;
        this.Controls.Add(pb1);

        // erstelle Module
        DT_ModuleSelector.Constructor module_constructor = new DT_ModuleSelector.Constructor();
        module_constructor.controlParent = this;
        module_constructor.callbackFunction = new CallbackFunction(Callback);
        module_constructor.gui_location = new System.Drawing.Point(640, 80);
        module_constructor.gui_isExpanded = false;
        module_constructor.gui_useMouseLeaveEvent = true;
        module_constructor.gui_showToggler = true; ;
        module_constructor.gui_moduleAlwaysOpen = false;
        module_constructor.gui_showConfigButton = false;
        module_constructor.gui_allowDELIBCommands = true;
        module_constructor.gui_allowAutoOpenIfOnlyOneModule = true;
        module_constructor.gui_denyAllModules = true;
        module_constructor.gui_moduleFilterExcept = new List<uint>();
        module_constructor.gui_moduleFilterExcept.Add(13);
        module_constructor.gui_delib_version_min = FormMain.VERSION_DELIB_MIN;
        module_constructor.gui_delibProgName = FormMain.PROGRAM_NAME;
        module_constructor.gui_moduleFilterAuto = new List<uint>();
        module_constructor.gui_moduleFilterAuto.Add(13); // watchdog
        
        // The read, write and default handlers all dereference module, so it is assigned here
        // before the form is shown.
        module = new Module(module_constructor);
        // call to to make sure that we have the right delib
        if (DELIB_UTILITIES.FirmwareVersionDELIBCheckGroesserGleich(FormMain.VERSION_DELIB_MIN) == false)
        {
            // Close raises FormClosing, which cancels the close and exits the process through
            // Callback(0).
            this.Close();
        }
        #endregion
    }

    /// <param name="index">
    ///  0 = program exit 
    ///  1 = module active 
    ///  2 = should be open module  (if button open module is pressed and no auto mode is activ)
    ///  3 = should open config program
    /// </param>
    public void Callback(int index)
    {
        // Only 0 and 2 act; 1 and any other value do nothing.
        switch (index)
        {
            case 0: // exit
                try
                {
                }
                catch (Exception e)
                {
                    // already closed
                }
                // Ends the whole process with exit code 0, including the thread started from
                // FormMain_FormClosing that runs this call.
                System.Environment.Exit(0);
                break;
            case 1:
                break;
            case 2:
                // Opens the module chosen in the selector; a handle still 0 afterwards is reported
                // to the user.
                module.MS_OpenModule();
                if (module.MS_handle == 0) MessageBox.Show("Could not open Module!");
                break;
        }
    }

    /// <summary>
    /// Reads the configuration block from the open module into the controls. On a failed command, a
    /// DELIB error or a header mismatch, no control is changed. Unlike a successful write, a
    /// successful read leaves the module open.
    /// </summary>
    public void MemoryToForm()
    {
        uint rc, dw;

        byte[] data_out_len = new byte[1];
        // Receives every ref output of DapiSpecialCommandExt; those results are not read
        // afterwards.
        uint ul_dummy=0;
        byte[] data_in = new byte[1024];

        // With no open module, only a message is shown and data_in is never read.
        if (module.MS_handle == 0) MessageBox.Show(MSG_ERROR_COULD_NOT_OPEN);
        else
        {
            // The command form is chosen by the installed DELIB version (below 533 or not); both
            // branches fill data_in, which is then parsed with one layout.
            if (DeLibNET.DapiGetDELIBVersion(0, 0) < 533)
            {
                rc = DeLibNET.DapiSpecialCommandExt(module.MS_handle, 0xF00000FF, 18, 2, 0, ref ul_dummy, ref ul_dummy, ref ul_dummy, data_in, 0, data_out_len, 0, data_out_len, 0, ref ul_dummy);
            }
            else
            {
                rc = DeLibNET.DapiSpecialCommandExt(module.MS_handle, 0xF0000016, 2, 0, 0, ref ul_dummy, ref ul_dummy, ref ul_dummy, data_in, 0, data_out_len, 0, data_out_len, 0, ref ul_dummy);
            }

            // A nonzero return code counts as failure, and the module is closed after the message.
            if (rc != 0)
            {
                MessageBox.Show(MSG_ERROR_EEPROM_READ);
                module.MS_CloseModule();
            }
            else
            {
                // Even with rc 0, an error reported by IsError ends the read before any control is
                // touched.
                if (DELIB_UTILITIES.IsError()) return;

                if ((data_in[0] != 0x11) || (data_in[1] != 0x47) || (data_in[2] != 0x45) || (data_in[3] != 0x03))
                {
                    MessageBox.Show(MSG_ERROR_EEPROM_READ_HEADER);
                    return;
                }

                // Bytes 12 to 15 are little-endian: for example 0x88, 0x13, 0x00, 0x00 gives
                // 0x1388, which is 5000 ms.
                dw = (System.UInt32)data_in[12];
                dw = dw | ((System.UInt32)data_in[13] << 8);
                dw = dw | ((System.UInt32)data_in[14] << 16);
                dw = dw | ((System.UInt32)data_in[15] << 24);
                tb_watchdog_timeout.Text = dw.ToString();


                // Each state byte becomes a combo index directly, so 0 selects ON and 1 selects
                // OFF; a byte above 1 makes SelectedIndex throw ArgumentOutOfRangeException
                // partway through filling the form.
                cob_deactive_rel_1.SelectedIndex = data_in[16];
                cob_active_rel_1.SelectedIndex = data_in[17];
                cob_retrigger_rel_1.SelectedIndex = data_in[18];
                cob_timeout_direct_rel_1.SelectedIndex = data_in[19];
                cob_timeout_rel_switch_rel_1.SelectedIndex = data_in[20];

                uint rel1_timeout = (System.UInt32)data_in[24];
                rel1_timeout = rel1_timeout | ((System.UInt32)data_in[25] << 8);
                rel1_timeout = rel1_timeout | ((System.UInt32)data_in[26] << 16);
                rel1_timeout = rel1_timeout | ((System.UInt32)data_in[27] << 24);
                DT_FormUtils.ThreadInvoke(tb_timeout_after_rel_1, () => tb_timeout_after_rel_1.Text = rel1_timeout.ToString());

                // Relay 2 uses relay 1's layout shifted by 16 bytes: states at 32 to 36 and
                // timeout at 40 to 43.
                cob_deactive_rel_2.SelectedIndex = data_in[32];
                cob_active_rel_2.SelectedIndex = data_in[33];
                cob_retrigger_rel_2.SelectedIndex = data_in[34];
                cob_timeout_direct_rel_2.SelectedIndex = data_in[35];
                cob_timeout_rel_switch_rel_2.SelectedIndex = data_in[36];
                dw = (System.UInt32)data_in[40];
                dw = dw | ((System.UInt32)data_in[41] << 8);
                dw = dw | ((System.UInt32)data_in[42] << 16);
                dw = dw | ((System.UInt32)data_in[43] << 24);
                tb_timeout_after_rel_2.Text = dw.ToString();

                MessageBox.Show(MSG_OK_EEPROM_READ);
            }
        }
    }

    /// <summary>
    /// Builds the configuration block from the controls, sends a command whose failure is reported
    /// as an erase error, writes the block, then sends a follow-up command. The module is closed
    /// after every outcome except an error caught by IsError.
    /// </summary>
    public void FormToMemory()
    {
        uint rc;

        // Parsing happens before the handle check, so empty or non-numeric text, or a value
        // outside 0 to 4294967295, throws here and nothing is sent.
        uint dw = System.Convert.ToUInt32(tb_watchdog_timeout.Text);
        uint rel1_timeout = System.Convert.ToUInt32(tb_timeout_after_rel_1.Text);
        uint rel2_timeout = System.Convert.ToUInt32(tb_timeout_after_rel_2.Text);

        // Bytes not set below, such as 4 to 11 and 21 to 23, stay 0 in the written block.
        byte[] data_out = new byte[1024];

        byte[] data_in_len = new byte[1];
        uint ul_dummy=0;

        if (module.MS_handle == 0) MessageBox.Show(MSG_ERROR_COULD_NOT_OPEN);
        else
        {
            // The same four bytes MemoryToForm checks; changing one side requires changing the
            // other.
            data_out[0] = 0x11;                 // W,G,E,Version-Info
            data_out[1] = 0x47;
            data_out[2] = 0x45;
            data_out[3] = 0x03;

            // Little-endian split: 5000 (0x1388) gives 0x88, 0x13, 0x00, 0x00 at offsets 12 to 15,
            // matching how MemoryToForm reassembles it.
            data_out[12] = (System.Byte)((dw) & 0xFF);
            data_out[13] = (System.Byte)((dw >> 8) & 0xFF);
            data_out[14] = (System.Byte)((dw >> 16) & 0xFF);
            data_out[15] = (System.Byte)((dw >> 24) & 0xFF);

            // Each combo index is stored as one byte in the order deactivated, activated,
            // retriggered, direct, relais switch; MemoryToForm reads the same order back from
            // offsets 16 to 20.
            data_out[16] = (System.Byte)cob_deactive_rel_1.SelectedIndex;
            data_out[17] = (System.Byte)cob_active_rel_1.SelectedIndex;
            data_out[18] = (System.Byte)cob_retrigger_rel_1.SelectedIndex;
            data_out[19] = (System.Byte)cob_timeout_direct_rel_1.SelectedIndex;
            data_out[20] = (System.Byte)cob_timeout_rel_switch_rel_1.SelectedIndex;

            data_out[24] = (System.Byte)((rel1_timeout) & 0xFF);
            data_out[25] = (System.Byte)((rel1_timeout >> 8) & 0xFF);
            data_out[26] = (System.Byte)((rel1_timeout >> 16) & 0xFF);
            data_out[27] = (System.Byte)((rel1_timeout >> 24) & 0xFF);

            data_out[32] = (System.Byte)cob_deactive_rel_2.SelectedIndex;
            data_out[33] = (System.Byte)cob_active_rel_2.SelectedIndex;
            data_out[34] = (System.Byte)cob_retrigger_rel_2.SelectedIndex;
            data_out[35] = (System.Byte)cob_timeout_direct_rel_2.SelectedIndex;
            data_out[36] = (System.Byte)cob_timeout_rel_switch_rel_2.SelectedIndex;

            data_out[40] = (System.Byte)((rel2_timeout) & 0xFF);
            data_out[41] = (System.Byte)((rel2_timeout >> 8) & 0xFF);
            data_out[42] = (System.Byte)((rel2_timeout >> 16) & 0xFF);
            data_out[43] = (System.Byte)((rel2_timeout >> 24) & 0xFF);

            if (module.MS_handle == 0) MessageBox.Show(MSG_ERROR_COULD_NOT_OPEN);
            else
            {
                // This command must return 0 before the block is written; otherwise the write is
                // skipped and the module is closed.
                rc = DeLibNET.DapiSpecialCommand(module.MS_handle, 0x10, 0x02, 0x00, 0x00);
                if (rc != 0)
                {
                    DELIB_UTILITIES.IsError();
                    MessageBox.Show(MSG_ERROR_EEPROM_ERASE);
                    module.MS_CloseModule();
                }
                else
                {
                    if (DELIB_UTILITIES.IsError()) return;
                    // The write uses the same version split as the read, with its own pair of
                    // command forms.
                    if (DeLibNET.DapiGetDELIBVersion(0, 0) < 533)
                    {
                        rc = DeLibNET.DapiSpecialCommandExt(module.MS_handle, 0xF00000FF, 17, 2, 0, ref ul_dummy, ref ul_dummy, ref ul_dummy, data_out, 0, data_in_len, 0, data_in_len, 0, ref ul_dummy);
                    }
                    else
                    {
                        rc = DeLibNET.DapiSpecialCommandExt(module.MS_handle, 0xF0000017, 2, 0, 0, ref ul_dummy, ref ul_dummy, ref ul_dummy, data_out, 0, data_in_len, 0, data_in_len, 0, ref ul_dummy);
                    }
                    if (rc != 0)
                    {
                        // The return value of IsError is not used here; the write-error message
                        // follows regardless.
                        DELIB_UTILITIES.IsError();
                        MessageBox.Show(MSG_ERROR_EEPROM_WRITE);
                        module.MS_CloseModule();
                    }
                    else
                    {
                        if (DELIB_UTILITIES.IsError()) return;
                        // neu laden, um auswirkungen zu sehen.
                        DeLibNET.DapiSpecialCommand(module.MS_handle, 0x0D, 0x00, 0x00, 0x00);
                        if (DELIB_UTILITIES.IsError()) return;
                        MessageBox.Show(MSG_OK_EEPROM_WRITE);
                        // The module is closed after a successful write as well, unlike
                        // MemoryToForm, which keeps it open.
                        module.MS_CloseModule();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes fixed defaults into the controls only; nothing reaches the module until FormToMemory
    /// runs. Each state row gives the two relays opposite values: for example, deactivated is OFF
    /// (1) for relay 1 and ON (0) for relay 2.
    /// </summary>
    public void DefaultToForm()
    {
        cob_deactive_rel_1.SelectedIndex = 1;
        cob_deactive_rel_2.SelectedIndex = 0;
        cob_active_rel_1.SelectedIndex = 1;
        cob_active_rel_2.SelectedIndex = 0;
        cob_retrigger_rel_1.SelectedIndex = 1;
        cob_retrigger_rel_2.SelectedIndex = 0;
        cob_timeout_direct_rel_1.SelectedIndex = 0;
        cob_timeout_direct_rel_2.SelectedIndex = 1;
        tb_timeout_after_rel_1.Text = "1000";
        tb_timeout_after_rel_2.Text = "1000";
        cob_timeout_rel_switch_rel_1.SelectedIndex = 1;
        cob_timeout_rel_switch_rel_2.SelectedIndex = 0;
        tb_watchdog_timeout.Text = "5000";
    }

    private void btn_read_config_Click(object sender, EventArgs e)
    {
        MemoryToForm();
    }

    private void btn_write_config_Click(object sender, EventArgs e)
    {
        FormToMemory();
    }

    private void btn_load_default_Click(object sender, EventArgs e)
    {
        // Loading defaults changes only the form, yet it is still refused while no module is open.
        if (module.MS_handle == 0) MessageBox.Show(MSG_ERROR_COULD_NOT_OPEN);
        else
        {
            DefaultToForm();
            MessageBox.Show(MSG_OK_DEFAULT_READ);
        }
    }

    private void lbl_exit_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Holds the exit thread; each close request replaces it with a new one.
    /// </summary>
    Thread threadClosingStateMachine;
    /// <summary>
    /// Every close request is cancelled, so the process ends only through Environment.Exit in
    /// Callback(0). That call runs on a new thread so this handler returns at once.
    /// </summary>
    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        e.Cancel = true;

        // do not block the form operation
        // thread is needed because of 
        // worker freeze if module scanner ist called
        this.threadClosingStateMachine = new Thread(() => Callback(0));
        // A foreground thread keeps the process alive until it has run Callback(0), even if the
        // message loop stops first.
        this.threadClosingStateMachine.IsBackground = false;
        this.threadClosingStateMachine.Start();
    }
}
