partial class FormMain
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
        this.checkBox_rw_auto = new System.Windows.Forms.CheckBox();
        this.button_rw_manual = new System.Windows.Forms.Button();
        this.checkBox_timeout = new System.Windows.Forms.CheckBox();
        this.comboBox_timeout = new System.Windows.Forms.ComboBox();
        this.gb_timeout = new System.Windows.Forms.GroupBox();
        this.label_timeout_status = new System.Windows.Forms.Label();
        this.button_ConfigIONames = new System.Windows.Forms.Button();
        this.gb_read_write = new System.Windows.Forms.GroupBox();
        this.radioButton_rw_status = new System.Windows.Forms.RadioButton();
        this.panel_forms = new System.Windows.Forms.Panel();
        this.tabControl_main = new System.Windows.Forms.TabControl();
        this.tabPage_IOs = new System.Windows.Forms.TabPage();
        this.tabPage_log = new System.Windows.Forms.TabPage();
        this.panel_log = new System.Windows.Forms.Panel();
        this.tabPage_calibration = new System.Windows.Forms.TabPage();
        this.panel_calibration = new System.Windows.Forms.Panel();
        this.comboBox_OperatingMode = new System.Windows.Forms.ComboBox();
        this.groupBox_mode = new System.Windows.Forms.GroupBox();
        this.groupBox_net_addr_mode = new System.Windows.Forms.GroupBox();
        this.checkBox_use32AddrMode = new System.Windows.Forms.CheckBox();
        this.gb_timeout.SuspendLayout();
        this.gb_read_write.SuspendLayout();
        this.tabControl_main.SuspendLayout();
        this.tabPage_IOs.SuspendLayout();
        this.tabPage_log.SuspendLayout();
        this.tabPage_calibration.SuspendLayout();
        this.groupBox_mode.SuspendLayout();
        this.groupBox_net_addr_mode.SuspendLayout();
        this.SuspendLayout();
        // 
        // checkBox_rw_auto
        // 
        this.checkBox_rw_auto.AutoSize = true;
        this.checkBox_rw_auto.Enabled = false;
        this.checkBox_rw_auto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.checkBox_rw_auto.Location = new System.Drawing.Point(32, 16);
        this.checkBox_rw_auto.Name = "checkBox_rw_auto";
        this.checkBox_rw_auto.Size = new System.Drawing.Size(48, 17);
        this.checkBox_rw_auto.TabIndex = 57;
        this.checkBox_rw_auto.Text = "Auto";
        this.checkBox_rw_auto.UseVisualStyleBackColor = true;
        this.checkBox_rw_auto.CheckedChanged += new System.EventHandler(this.checkBox_rw_auto_CheckedChanged);
        // 
        // button_rw_manual
        // 
        this.button_rw_manual.Enabled = false;
        this.button_rw_manual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button_rw_manual.Location = new System.Drawing.Point(78, 13);
        this.button_rw_manual.Name = "button_rw_manual";
        this.button_rw_manual.Size = new System.Drawing.Size(64, 23);
        this.button_rw_manual.TabIndex = 58;
        this.button_rw_manual.Text = "Manual";
        this.button_rw_manual.UseVisualStyleBackColor = true;
        this.button_rw_manual.Click += new System.EventHandler(this.button_rw_manual_gui_action);
        // 
        // checkBox_timeout
        // 
        this.checkBox_timeout.AutoSize = true;
        this.checkBox_timeout.Enabled = false;
        this.checkBox_timeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.checkBox_timeout.Location = new System.Drawing.Point(60, 15);
        this.checkBox_timeout.Name = "checkBox_timeout";
        this.checkBox_timeout.Size = new System.Drawing.Size(56, 17);
        this.checkBox_timeout.TabIndex = 122;
        this.checkBox_timeout.Text = "Active";
        this.checkBox_timeout.UseVisualStyleBackColor = true;
        this.checkBox_timeout.CheckedChanged += new System.EventHandler(this.chb_timeout_CheckedChanged);
        // 
        // comboBox_timeout
        // 
        this.comboBox_timeout.Enabled = false;
        this.comboBox_timeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.comboBox_timeout.FormattingEnabled = true;
        this.comboBox_timeout.Location = new System.Drawing.Point(117, 14);
        this.comboBox_timeout.Name = "comboBox_timeout";
        this.comboBox_timeout.Size = new System.Drawing.Size(52, 21);
        this.comboBox_timeout.TabIndex = 121;
        this.comboBox_timeout.SelectedIndexChanged += new System.EventHandler(this.comboBox_timeout_SelectedIndexChanged);
        // 
        // gb_timeout
        // 
        this.gb_timeout.Controls.Add(this.label_timeout_status);
        this.gb_timeout.Controls.Add(this.checkBox_timeout);
        this.gb_timeout.Controls.Add(this.comboBox_timeout);
        this.gb_timeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gb_timeout.Location = new System.Drawing.Point(20, 78);
        this.gb_timeout.Name = "gb_timeout";
        this.gb_timeout.Size = new System.Drawing.Size(175, 40);
        this.gb_timeout.TabIndex = 123;
        this.gb_timeout.TabStop = false;
        this.gb_timeout.Text = "Timeout:";
        // 
        // label_timeout_status
        // 
        this.label_timeout_status.AutoSize = true;
        this.label_timeout_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_timeout_status.Location = new System.Drawing.Point(6, 16);
        this.label_timeout_status.Name = "label_timeout_status";
        this.label_timeout_status.Size = new System.Drawing.Size(48, 13);
        this.label_timeout_status.TabIndex = 123;
        this.label_timeout_status.Text = "Disabled";
        // 
        // button_ConfigIONames
        // 
        this.button_ConfigIONames.Location = new System.Drawing.Point(176, 115);
        this.button_ConfigIONames.Name = "button_ConfigIONames";
        this.button_ConfigIONames.Size = new System.Drawing.Size(92, 23);
        this.button_ConfigIONames.TabIndex = 126;
        this.button_ConfigIONames.Text = "ConfigIONames";
        this.button_ConfigIONames.UseVisualStyleBackColor = true;
        this.button_ConfigIONames.Visible = false;
        this.button_ConfigIONames.Click += new System.EventHandler(this.button_ConfigIONames_Click);
        // 
        // gb_read_write
        // 
        this.gb_read_write.Controls.Add(this.radioButton_rw_status);
        this.gb_read_write.Controls.Add(this.button_rw_manual);
        this.gb_read_write.Controls.Add(this.checkBox_rw_auto);
        this.gb_read_write.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gb_read_write.Location = new System.Drawing.Point(201, 78);
        this.gb_read_write.Name = "gb_read_write";
        this.gb_read_write.Size = new System.Drawing.Size(150, 40);
        this.gb_read_write.TabIndex = 124;
        this.gb_read_write.TabStop = false;
        this.gb_read_write.Text = "Read / Write:";
        // 
        // radioButton_rw_status
        // 
        this.radioButton_rw_status.AutoSize = true;
        this.radioButton_rw_status.Enabled = false;
        this.radioButton_rw_status.Location = new System.Drawing.Point(12, 15);
        this.radioButton_rw_status.Name = "radioButton_rw_status";
        this.radioButton_rw_status.Size = new System.Drawing.Size(14, 13);
        this.radioButton_rw_status.TabIndex = 59;
        this.radioButton_rw_status.TabStop = true;
        this.radioButton_rw_status.UseVisualStyleBackColor = true;
        // 
        // panel_forms
        // 
        this.panel_forms.AutoScroll = true;
        this.panel_forms.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_forms.Location = new System.Drawing.Point(3, 3);
        this.panel_forms.Name = "panel_forms";
        this.panel_forms.Size = new System.Drawing.Size(933, 591);
        this.panel_forms.TabIndex = 125;
        // 
        // tabControl_main
        // 
        this.tabControl_main.Controls.Add(this.tabPage_IOs);
        this.tabControl_main.Controls.Add(this.tabPage_log);
        this.tabControl_main.Controls.Add(this.tabPage_calibration);
        this.tabControl_main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
        this.tabControl_main.Location = new System.Drawing.Point(20, 122);
        this.tabControl_main.Name = "tabControl_main";
        this.tabControl_main.SelectedIndex = 0;
        this.tabControl_main.Size = new System.Drawing.Size(947, 623);
        this.tabControl_main.TabIndex = 126;
        this.tabControl_main.SelectedIndexChanged += new System.EventHandler(this.tabControl_main_SelectedIndexChanged);
        // 
        // tabPage_IOs
        // 
        this.tabPage_IOs.Controls.Add(this.panel_forms);
        this.tabPage_IOs.Location = new System.Drawing.Point(4, 22);
        this.tabPage_IOs.Name = "tabPage_IOs";
        this.tabPage_IOs.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage_IOs.Size = new System.Drawing.Size(939, 597);
        this.tabPage_IOs.TabIndex = 0;
        this.tabPage_IOs.Text = "I/Os";
        this.tabPage_IOs.UseVisualStyleBackColor = true;
        // 
        // tabPage_log
        // 
        this.tabPage_log.Controls.Add(this.panel_log);
        this.tabPage_log.Location = new System.Drawing.Point(4, 22);
        this.tabPage_log.Name = "tabPage_log";
        this.tabPage_log.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage_log.Size = new System.Drawing.Size(939, 597);
        this.tabPage_log.TabIndex = 1;
        this.tabPage_log.Text = "Log";
        this.tabPage_log.UseVisualStyleBackColor = true;
        // 
        // panel_log
        // 
        this.panel_log.AutoScroll = true;
        this.panel_log.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_log.Location = new System.Drawing.Point(3, 3);
        this.panel_log.Name = "panel_log";
        this.panel_log.Size = new System.Drawing.Size(933, 591);
        this.panel_log.TabIndex = 0;
        // 
        // tabPage_calibration
        // 
        this.tabPage_calibration.Controls.Add(this.panel_calibration);
        this.tabPage_calibration.Location = new System.Drawing.Point(4, 22);
        this.tabPage_calibration.Name = "tabPage_calibration";
        this.tabPage_calibration.Size = new System.Drawing.Size(939, 597);
        this.tabPage_calibration.TabIndex = 2;
        this.tabPage_calibration.Text = "Calibration";
        this.tabPage_calibration.UseVisualStyleBackColor = true;
        // 
        // panel_calibration
        // 
        this.panel_calibration.AutoScroll = true;
        this.panel_calibration.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_calibration.Location = new System.Drawing.Point(0, 0);
        this.panel_calibration.Name = "panel_calibration";
        this.panel_calibration.Size = new System.Drawing.Size(939, 597);
        this.panel_calibration.TabIndex = 0;
        // 
        // comboBox_OperatingMode
        // 
        this.comboBox_OperatingMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.comboBox_OperatingMode.FormattingEnabled = true;
        this.comboBox_OperatingMode.Items.AddRange(new object[] {
        "Module-Demo",
        "Calibration"});
        this.comboBox_OperatingMode.Location = new System.Drawing.Point(10, 13);
        this.comboBox_OperatingMode.Name = "comboBox_OperatingMode";
        this.comboBox_OperatingMode.Size = new System.Drawing.Size(135, 21);
        this.comboBox_OperatingMode.TabIndex = 128;
        this.comboBox_OperatingMode.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
        // 
        // groupBox_mode
        // 
        this.groupBox_mode.Controls.Add(this.comboBox_OperatingMode);
        this.groupBox_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.groupBox_mode.Location = new System.Drawing.Point(361, 78);
        this.groupBox_mode.Name = "groupBox_mode";
        this.groupBox_mode.Size = new System.Drawing.Size(151, 40);
        this.groupBox_mode.TabIndex = 129;
        this.groupBox_mode.TabStop = false;
        this.groupBox_mode.Text = "Mode:";
        // 
        // groupBox_net_addr_mode
        // 
        this.groupBox_net_addr_mode.Controls.Add(this.checkBox_use32AddrMode);
        this.groupBox_net_addr_mode.Enabled = false;
        this.groupBox_net_addr_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.groupBox_net_addr_mode.Location = new System.Drawing.Point(518, 78);
        this.groupBox_net_addr_mode.Name = "groupBox_net_addr_mode";
        this.groupBox_net_addr_mode.Size = new System.Drawing.Size(116, 40);
        this.groupBox_net_addr_mode.TabIndex = 130;
        this.groupBox_net_addr_mode.TabStop = false;
        this.groupBox_net_addr_mode.Text = "NET Addr-Mode:";
        this.groupBox_net_addr_mode.Visible = false;
        // 
        // checkBox_use32AddrMode
        // 
        this.checkBox_use32AddrMode.AutoSize = true;
        this.checkBox_use32AddrMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.checkBox_use32AddrMode.Location = new System.Drawing.Point(6, 16);
        this.checkBox_use32AddrMode.Name = "checkBox_use32AddrMode";
        this.checkBox_use32AddrMode.Size = new System.Drawing.Size(103, 17);
        this.checkBox_use32AddrMode.TabIndex = 0;
        this.checkBox_use32AddrMode.Text = "use 32 Bit Mode";
        this.checkBox_use32AddrMode.UseVisualStyleBackColor = true;
        this.checkBox_use32AddrMode.CheckedChanged += new System.EventHandler(this.checkBox_use32AddrMode_CheckedChanged);
        // 
        // FormMain
        // 
        this.AllowDrop = true;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(984, 746);
        this.Controls.Add(this.groupBox_net_addr_mode);
        this.Controls.Add(this.groupBox_mode);
        this.Controls.Add(this.button_ConfigIONames);
        this.Controls.Add(this.tabControl_main);
        this.Controls.Add(this.gb_read_write);
        this.Controls.Add(this.gb_timeout);
        this.ForeColor = System.Drawing.Color.FromArgb(0, 2, 32);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormMain";
        this.Text = "DT-DELIB-Module-Demo";
        this.Load += new System.EventHandler(this.Form1_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
        this.gb_timeout.ResumeLayout(false);
        this.gb_timeout.PerformLayout();
        this.gb_read_write.ResumeLayout(false);
        this.gb_read_write.PerformLayout();
        this.tabControl_main.ResumeLayout(false);
        this.tabPage_IOs.ResumeLayout(false);
        this.tabPage_log.ResumeLayout(false);
        this.tabPage_calibration.ResumeLayout(false);
        this.groupBox_mode.ResumeLayout(false);
        this.groupBox_net_addr_mode.ResumeLayout(false);
        this.groupBox_net_addr_mode.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    public System.Windows.Forms.CheckBox checkBox_rw_auto;
    public System.Windows.Forms.Button button_rw_manual;
    private System.Windows.Forms.CheckBox checkBox_timeout;
    private System.Windows.Forms.ComboBox comboBox_timeout;
    private System.Windows.Forms.GroupBox gb_timeout;
    private System.Windows.Forms.Label label_timeout_status;
    private System.Windows.Forms.GroupBox gb_read_write;
    private System.Windows.Forms.RadioButton radioButton_rw_status;
    private System.Windows.Forms.Panel panel_forms;
    private System.Windows.Forms.Button button_ConfigIONames;
    private System.Windows.Forms.TabControl tabControl_main;
    private System.Windows.Forms.TabPage tabPage_IOs;
    private System.Windows.Forms.TabPage tabPage_log;
    private System.Windows.Forms.Panel panel_log;
    private System.Windows.Forms.TabPage tabPage_calibration;
    private System.Windows.Forms.Panel panel_calibration;
    private System.Windows.Forms.ComboBox comboBox_OperatingMode;
    private System.Windows.Forms.GroupBox groupBox_mode;
    private System.Windows.Forms.GroupBox groupBox_net_addr_mode;
    private System.Windows.Forms.CheckBox checkBox_use32AddrMode;
}
