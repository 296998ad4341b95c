partial class Form1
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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button_flash_module = new System.Windows.Forms.Button();
            this.progressBar_flasher = new System.Windows.Forms.ProgressBar();
            this.checkBox_moreDebugInfos = new System.Windows.Forms.CheckBox();
            this.panel_submodules = new System.Windows.Forms.Panel();
            this.groupBox_submodule15 = new System.Windows.Forms.GroupBox();
            this.label_submodule15_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule15_status = new System.Windows.Forms.Label();
            this.label_submodule15_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule15 = new System.Windows.Forms.Button();
            this.button_flash_all_submodules = new System.Windows.Forms.Button();
            this.groupBox_submodule8 = new System.Windows.Forms.GroupBox();
            this.label_submodule8_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule8_status = new System.Windows.Forms.Label();
            this.label_submodule8_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule8 = new System.Windows.Forms.Button();
            this.groupBox_submodule14 = new System.Windows.Forms.GroupBox();
            this.label_submodule14_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule14_status = new System.Windows.Forms.Label();
            this.label_submodule14_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule14 = new System.Windows.Forms.Button();
            this.groupBox_submodule7 = new System.Windows.Forms.GroupBox();
            this.label_submodule7_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule7_status = new System.Windows.Forms.Label();
            this.label_submodule7_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule7 = new System.Windows.Forms.Button();
            this.groupBox_submodule13 = new System.Windows.Forms.GroupBox();
            this.label_submodule13_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule13_status = new System.Windows.Forms.Label();
            this.label_submodule13_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule13 = new System.Windows.Forms.Button();
            this.groupBox_submodule6 = new System.Windows.Forms.GroupBox();
            this.label_submodule6_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule6_status = new System.Windows.Forms.Label();
            this.label_submodule6_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule6 = new System.Windows.Forms.Button();
            this.groupBox_submodule12 = new System.Windows.Forms.GroupBox();
            this.label_submodule12_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule12_status = new System.Windows.Forms.Label();
            this.label_submodule12_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule12 = new System.Windows.Forms.Button();
            this.groupBox_submodule5 = new System.Windows.Forms.GroupBox();
            this.label_submodule5_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule5_status = new System.Windows.Forms.Label();
            this.label_submodule5_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule5 = new System.Windows.Forms.Button();
            this.groupBox_submodule11 = new System.Windows.Forms.GroupBox();
            this.label_submodule11_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule11_status = new System.Windows.Forms.Label();
            this.label_submodule11_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule11 = new System.Windows.Forms.Button();
            this.groupBox_submodule4 = new System.Windows.Forms.GroupBox();
            this.label_submodule4_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule4_status = new System.Windows.Forms.Label();
            this.label_submodule4_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule4 = new System.Windows.Forms.Button();
            this.groupBox_submodule10 = new System.Windows.Forms.GroupBox();
            this.label_submodule10_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule10_status = new System.Windows.Forms.Label();
            this.label_submodule10_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule10 = new System.Windows.Forms.Button();
            this.groupBox_submodule3 = new System.Windows.Forms.GroupBox();
            this.label_submodule3_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule3_status = new System.Windows.Forms.Label();
            this.label_submodule3_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule3 = new System.Windows.Forms.Button();
            this.groupBox_submodule9 = new System.Windows.Forms.GroupBox();
            this.label_submodule9_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule9_status = new System.Windows.Forms.Label();
            this.label_submodule9_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule9 = new System.Windows.Forms.Button();
            this.groupBox_submodule2 = new System.Windows.Forms.GroupBox();
            this.label_submodule2_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule2_status = new System.Windows.Forms.Label();
            this.label_submodule2_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule2 = new System.Windows.Forms.Button();
            this.groupBox_submodule1 = new System.Windows.Forms.GroupBox();
            this.label_submodule1_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule1_status = new System.Windows.Forms.Label();
            this.label_submodule1_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule1 = new System.Windows.Forms.Button();
            this.groupBox_submodule0 = new System.Windows.Forms.GroupBox();
            this.label_submodule0_fw_newest = new System.Windows.Forms.Label();
            this.label_submodule0_status = new System.Windows.Forms.Label();
            this.label_submodule0_fw_current = new System.Windows.Forms.Label();
            this.button_flash_submodule0 = new System.Windows.Forms.Button();
            this.label_submodules = new System.Windows.Forms.Label();
            this.label_mainmodule_fw_last = new System.Windows.Forms.Label();
            this.label_mainmodule_fw_current = new System.Windows.Forms.Label();
            this.label_mainmodule_fw_newest = new System.Windows.Forms.Label();
            this.groupBox_control = new System.Windows.Forms.GroupBox();
            this.label_mainmodule_status = new System.Windows.Forms.Label();
            this.btn_download_flashfiles = new System.Windows.Forms.Button();
            this.pb_download_flashfiles = new System.Windows.Forms.ProgressBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_a = new System.Windows.Forms.Button();
            this.button_b = new System.Windows.Forms.Button();
            this.button_c = new System.Windows.Forms.Button();
            this.panel_submodules.SuspendLayout();
            this.groupBox_submodule15.SuspendLayout();
            this.groupBox_submodule8.SuspendLayout();
            this.groupBox_submodule14.SuspendLayout();
            this.groupBox_submodule7.SuspendLayout();
            this.groupBox_submodule13.SuspendLayout();
            this.groupBox_submodule6.SuspendLayout();
            this.groupBox_submodule12.SuspendLayout();
            this.groupBox_submodule5.SuspendLayout();
            this.groupBox_submodule11.SuspendLayout();
            this.groupBox_submodule4.SuspendLayout();
            this.groupBox_submodule10.SuspendLayout();
            this.groupBox_submodule3.SuspendLayout();
            this.groupBox_submodule9.SuspendLayout();
            this.groupBox_submodule2.SuspendLayout();
            this.groupBox_submodule1.SuspendLayout();
            this.groupBox_submodule0.SuspendLayout();
            this.groupBox_control.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_flash_module
            // 
            this.button_flash_module.Enabled = false;
            this.button_flash_module.Location = new System.Drawing.Point(14, 205);
            this.button_flash_module.Name = "button_flash_module";
            this.button_flash_module.Size = new System.Drawing.Size(128, 23);
            this.button_flash_module.TabIndex = 14;
            this.button_flash_module.Text = "Flash module";
            this.button_flash_module.UseVisualStyleBackColor = true;
            this.button_flash_module.Click += new System.EventHandler(this.button_flash_module_Click);
            // 
            // progressBar_flasher
            // 
            this.progressBar_flasher.Enabled = false;
            this.progressBar_flasher.Location = new System.Drawing.Point(14, 134);
            this.progressBar_flasher.Name = "progressBar_flasher";
            this.progressBar_flasher.Size = new System.Drawing.Size(128, 23);
            this.progressBar_flasher.TabIndex = 15;
            this.progressBar_flasher.Visible = false;
            // 
            // checkBox_moreDebugInfos
            // 
            this.checkBox_moreDebugInfos.AutoSize = true;
            this.checkBox_moreDebugInfos.Enabled = false;
            this.checkBox_moreDebugInfos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_moreDebugInfos.Location = new System.Drawing.Point(14, 182);
            this.checkBox_moreDebugInfos.Name = "checkBox_moreDebugInfos";
            this.checkBox_moreDebugInfos.Size = new System.Drawing.Size(116, 17);
            this.checkBox_moreDebugInfos.TabIndex = 16;
            this.checkBox_moreDebugInfos.Text = "detailed debug info";
            this.checkBox_moreDebugInfos.UseVisualStyleBackColor = true;
            this.checkBox_moreDebugInfos.CheckedChanged += new System.EventHandler(this.checkBox_moreDebugInfos_CheckedChanged);
            // 
            // panel_submodules
            // 
            this.panel_submodules.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_submodules.Controls.Add(this.groupBox_submodule15);
            this.panel_submodules.Controls.Add(this.button_flash_all_submodules);
            this.panel_submodules.Controls.Add(this.groupBox_submodule8);
            this.panel_submodules.Controls.Add(this.groupBox_submodule14);
            this.panel_submodules.Controls.Add(this.groupBox_submodule7);
            this.panel_submodules.Controls.Add(this.groupBox_submodule13);
            this.panel_submodules.Controls.Add(this.groupBox_submodule6);
            this.panel_submodules.Controls.Add(this.groupBox_submodule12);
            this.panel_submodules.Controls.Add(this.groupBox_submodule5);
            this.panel_submodules.Controls.Add(this.groupBox_submodule11);
            this.panel_submodules.Controls.Add(this.groupBox_submodule4);
            this.panel_submodules.Controls.Add(this.groupBox_submodule10);
            this.panel_submodules.Controls.Add(this.groupBox_submodule3);
            this.panel_submodules.Controls.Add(this.groupBox_submodule9);
            this.panel_submodules.Controls.Add(this.groupBox_submodule2);
            this.panel_submodules.Controls.Add(this.groupBox_submodule1);
            this.panel_submodules.Controls.Add(this.groupBox_submodule0);
            this.panel_submodules.Location = new System.Drawing.Point(20, 349);
            this.panel_submodules.Margin = new System.Windows.Forms.Padding(0);
            this.panel_submodules.Name = "panel_submodules";
            this.panel_submodules.Size = new System.Drawing.Size(950, 300);
            this.panel_submodules.TabIndex = 18;
            // 
            // groupBox_submodule15
            // 
            this.groupBox_submodule15.Controls.Add(this.label_submodule15_fw_newest);
            this.groupBox_submodule15.Controls.Add(this.label_submodule15_status);
            this.groupBox_submodule15.Controls.Add(this.label_submodule15_fw_current);
            this.groupBox_submodule15.Controls.Add(this.button_flash_submodule15);
            this.groupBox_submodule15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule15.Location = new System.Drawing.Point(815, 157);
            this.groupBox_submodule15.Name = "groupBox_submodule15";
            this.groupBox_submodule15.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule15.TabIndex = 28;
            this.groupBox_submodule15.TabStop = false;
            this.groupBox_submodule15.Text = "Submodule 15";
            this.groupBox_submodule15.Visible = false;
            // 
            // label_submodule15_fw_newest
            // 
            this.label_submodule15_fw_newest.AutoSize = true;
            this.label_submodule15_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule15_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule15_fw_newest.Name = "label_submodule15_fw_newest";
            this.label_submodule15_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule15_fw_newest.TabIndex = 7;
            this.label_submodule15_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule15_status
            // 
            this.label_submodule15_status.AutoSize = true;
            this.label_submodule15_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule15_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule15_status.Name = "label_submodule15_status";
            this.label_submodule15_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule15_status.TabIndex = 6;
            this.label_submodule15_status.Text = "Status:";
            // 
            // label_submodule15_fw_current
            // 
            this.label_submodule15_fw_current.AutoSize = true;
            this.label_submodule15_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule15_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule15_fw_current.Name = "label_submodule15_fw_current";
            this.label_submodule15_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule15_fw_current.TabIndex = 5;
            this.label_submodule15_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule15
            // 
            this.button_flash_submodule15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule15.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule15.Name = "button_flash_submodule15";
            this.button_flash_submodule15.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule15.TabIndex = 5;
            this.button_flash_submodule15.Tag = "15";
            this.button_flash_submodule15.Text = "Flash";
            this.button_flash_submodule15.UseVisualStyleBackColor = true;
            this.button_flash_submodule15.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // button_flash_all_submodules
            // 
            this.button_flash_all_submodules.Enabled = false;
            this.button_flash_all_submodules.Location = new System.Drawing.Point(122, 273);
            this.button_flash_all_submodules.Name = "button_flash_all_submodules";
            this.button_flash_all_submodules.Size = new System.Drawing.Size(684, 22);
            this.button_flash_all_submodules.TabIndex = 31;
            this.button_flash_all_submodules.Text = "Flash all submodules";
            this.button_flash_all_submodules.UseVisualStyleBackColor = true;
            this.button_flash_all_submodules.Click += new System.EventHandler(this.button_flash_all_submodules_Click);
            // 
            // groupBox_submodule8
            // 
            this.groupBox_submodule8.Controls.Add(this.label_submodule8_fw_newest);
            this.groupBox_submodule8.Controls.Add(this.label_submodule8_status);
            this.groupBox_submodule8.Controls.Add(this.label_submodule8_fw_current);
            this.groupBox_submodule8.Controls.Add(this.button_flash_submodule8);
            this.groupBox_submodule8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule8.Location = new System.Drawing.Point(6, 157);
            this.groupBox_submodule8.Name = "groupBox_submodule8";
            this.groupBox_submodule8.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule8.TabIndex = 7;
            this.groupBox_submodule8.TabStop = false;
            this.groupBox_submodule8.Text = "Submodule 8";
            this.groupBox_submodule8.Visible = false;
            // 
            // label_submodule8_fw_newest
            // 
            this.label_submodule8_fw_newest.AutoSize = true;
            this.label_submodule8_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule8_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule8_fw_newest.Name = "label_submodule8_fw_newest";
            this.label_submodule8_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule8_fw_newest.TabIndex = 6;
            this.label_submodule8_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule8_status
            // 
            this.label_submodule8_status.AutoSize = true;
            this.label_submodule8_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule8_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule8_status.Name = "label_submodule8_status";
            this.label_submodule8_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule8_status.TabIndex = 5;
            this.label_submodule8_status.Text = "Status:";
            // 
            // label_submodule8_fw_current
            // 
            this.label_submodule8_fw_current.AutoSize = true;
            this.label_submodule8_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule8_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule8_fw_current.Name = "label_submodule8_fw_current";
            this.label_submodule8_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule8_fw_current.TabIndex = 4;
            this.label_submodule8_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule8
            // 
            this.button_flash_submodule8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule8.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule8.Name = "button_flash_submodule8";
            this.button_flash_submodule8.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule8.TabIndex = 2;
            this.button_flash_submodule8.Tag = "8";
            this.button_flash_submodule8.Text = "Flash";
            this.button_flash_submodule8.UseVisualStyleBackColor = true;
            this.button_flash_submodule8.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule14
            // 
            this.groupBox_submodule14.Controls.Add(this.label_submodule14_fw_newest);
            this.groupBox_submodule14.Controls.Add(this.label_submodule14_status);
            this.groupBox_submodule14.Controls.Add(this.label_submodule14_fw_current);
            this.groupBox_submodule14.Controls.Add(this.button_flash_submodule14);
            this.groupBox_submodule14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule14.Location = new System.Drawing.Point(700, 157);
            this.groupBox_submodule14.Name = "groupBox_submodule14";
            this.groupBox_submodule14.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule14.TabIndex = 31;
            this.groupBox_submodule14.TabStop = false;
            this.groupBox_submodule14.Text = "Submodule 14";
            this.groupBox_submodule14.Visible = false;
            // 
            // label_submodule14_fw_newest
            // 
            this.label_submodule14_fw_newest.AutoSize = true;
            this.label_submodule14_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule14_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule14_fw_newest.Name = "label_submodule14_fw_newest";
            this.label_submodule14_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule14_fw_newest.TabIndex = 7;
            this.label_submodule14_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule14_status
            // 
            this.label_submodule14_status.AutoSize = true;
            this.label_submodule14_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule14_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule14_status.Name = "label_submodule14_status";
            this.label_submodule14_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule14_status.TabIndex = 6;
            this.label_submodule14_status.Text = "Status:";
            // 
            // label_submodule14_fw_current
            // 
            this.label_submodule14_fw_current.AutoSize = true;
            this.label_submodule14_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule14_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule14_fw_current.Name = "label_submodule14_fw_current";
            this.label_submodule14_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule14_fw_current.TabIndex = 5;
            this.label_submodule14_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule14
            // 
            this.button_flash_submodule14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule14.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule14.Name = "button_flash_submodule14";
            this.button_flash_submodule14.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule14.TabIndex = 5;
            this.button_flash_submodule14.Tag = "14";
            this.button_flash_submodule14.Text = "Flash";
            this.button_flash_submodule14.UseVisualStyleBackColor = true;
            this.button_flash_submodule14.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule7
            // 
            this.groupBox_submodule7.Controls.Add(this.label_submodule7_fw_newest);
            this.groupBox_submodule7.Controls.Add(this.label_submodule7_status);
            this.groupBox_submodule7.Controls.Add(this.label_submodule7_fw_current);
            this.groupBox_submodule7.Controls.Add(this.button_flash_submodule7);
            this.groupBox_submodule7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule7.Location = new System.Drawing.Point(815, 28);
            this.groupBox_submodule7.Name = "groupBox_submodule7";
            this.groupBox_submodule7.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule7.TabIndex = 9;
            this.groupBox_submodule7.TabStop = false;
            this.groupBox_submodule7.Text = "Submodule 7";
            this.groupBox_submodule7.Visible = false;
            // 
            // label_submodule7_fw_newest
            // 
            this.label_submodule7_fw_newest.AutoSize = true;
            this.label_submodule7_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule7_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule7_fw_newest.Name = "label_submodule7_fw_newest";
            this.label_submodule7_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule7_fw_newest.TabIndex = 7;
            this.label_submodule7_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule7_status
            // 
            this.label_submodule7_status.AutoSize = true;
            this.label_submodule7_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule7_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule7_status.Name = "label_submodule7_status";
            this.label_submodule7_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule7_status.TabIndex = 6;
            this.label_submodule7_status.Text = "Status:";
            // 
            // label_submodule7_fw_current
            // 
            this.label_submodule7_fw_current.AutoSize = true;
            this.label_submodule7_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule7_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule7_fw_current.Name = "label_submodule7_fw_current";
            this.label_submodule7_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule7_fw_current.TabIndex = 5;
            this.label_submodule7_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule7
            // 
            this.button_flash_submodule7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule7.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule7.Name = "button_flash_submodule7";
            this.button_flash_submodule7.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule7.TabIndex = 5;
            this.button_flash_submodule7.Tag = "7";
            this.button_flash_submodule7.Text = "Flash";
            this.button_flash_submodule7.UseVisualStyleBackColor = true;
            this.button_flash_submodule7.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule13
            // 
            this.groupBox_submodule13.Controls.Add(this.label_submodule13_fw_newest);
            this.groupBox_submodule13.Controls.Add(this.label_submodule13_status);
            this.groupBox_submodule13.Controls.Add(this.label_submodule13_fw_current);
            this.groupBox_submodule13.Controls.Add(this.button_flash_submodule13);
            this.groupBox_submodule13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule13.Location = new System.Drawing.Point(584, 157);
            this.groupBox_submodule13.Name = "groupBox_submodule13";
            this.groupBox_submodule13.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule13.TabIndex = 29;
            this.groupBox_submodule13.TabStop = false;
            this.groupBox_submodule13.Text = "Submodule 13";
            this.groupBox_submodule13.Visible = false;
            // 
            // label_submodule13_fw_newest
            // 
            this.label_submodule13_fw_newest.AutoSize = true;
            this.label_submodule13_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule13_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule13_fw_newest.Name = "label_submodule13_fw_newest";
            this.label_submodule13_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule13_fw_newest.TabIndex = 7;
            this.label_submodule13_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule13_status
            // 
            this.label_submodule13_status.AutoSize = true;
            this.label_submodule13_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule13_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule13_status.Name = "label_submodule13_status";
            this.label_submodule13_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule13_status.TabIndex = 6;
            this.label_submodule13_status.Text = "Status:";
            // 
            // label_submodule13_fw_current
            // 
            this.label_submodule13_fw_current.AutoSize = true;
            this.label_submodule13_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule13_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule13_fw_current.Name = "label_submodule13_fw_current";
            this.label_submodule13_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule13_fw_current.TabIndex = 5;
            this.label_submodule13_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule13
            // 
            this.button_flash_submodule13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule13.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule13.Name = "button_flash_submodule13";
            this.button_flash_submodule13.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule13.TabIndex = 5;
            this.button_flash_submodule13.Tag = "13";
            this.button_flash_submodule13.Text = "Flash";
            this.button_flash_submodule13.UseVisualStyleBackColor = true;
            this.button_flash_submodule13.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule6
            // 
            this.groupBox_submodule6.Controls.Add(this.label_submodule6_fw_newest);
            this.groupBox_submodule6.Controls.Add(this.label_submodule6_status);
            this.groupBox_submodule6.Controls.Add(this.label_submodule6_fw_current);
            this.groupBox_submodule6.Controls.Add(this.button_flash_submodule6);
            this.groupBox_submodule6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule6.Location = new System.Drawing.Point(700, 28);
            this.groupBox_submodule6.Name = "groupBox_submodule6";
            this.groupBox_submodule6.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule6.TabIndex = 24;
            this.groupBox_submodule6.TabStop = false;
            this.groupBox_submodule6.Text = "Submodule 6";
            this.groupBox_submodule6.Visible = false;
            // 
            // label_submodule6_fw_newest
            // 
            this.label_submodule6_fw_newest.AutoSize = true;
            this.label_submodule6_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule6_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule6_fw_newest.Name = "label_submodule6_fw_newest";
            this.label_submodule6_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule6_fw_newest.TabIndex = 7;
            this.label_submodule6_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule6_status
            // 
            this.label_submodule6_status.AutoSize = true;
            this.label_submodule6_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule6_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule6_status.Name = "label_submodule6_status";
            this.label_submodule6_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule6_status.TabIndex = 6;
            this.label_submodule6_status.Text = "Status:";
            // 
            // label_submodule6_fw_current
            // 
            this.label_submodule6_fw_current.AutoSize = true;
            this.label_submodule6_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule6_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule6_fw_current.Name = "label_submodule6_fw_current";
            this.label_submodule6_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule6_fw_current.TabIndex = 5;
            this.label_submodule6_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule6
            // 
            this.button_flash_submodule6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule6.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule6.Name = "button_flash_submodule6";
            this.button_flash_submodule6.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule6.TabIndex = 5;
            this.button_flash_submodule6.Tag = "6";
            this.button_flash_submodule6.Text = "Flash";
            this.button_flash_submodule6.UseVisualStyleBackColor = true;
            this.button_flash_submodule6.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule12
            // 
            this.groupBox_submodule12.Controls.Add(this.label_submodule12_fw_newest);
            this.groupBox_submodule12.Controls.Add(this.label_submodule12_status);
            this.groupBox_submodule12.Controls.Add(this.label_submodule12_fw_current);
            this.groupBox_submodule12.Controls.Add(this.button_flash_submodule12);
            this.groupBox_submodule12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule12.Location = new System.Drawing.Point(466, 157);
            this.groupBox_submodule12.Name = "groupBox_submodule12";
            this.groupBox_submodule12.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule12.TabIndex = 30;
            this.groupBox_submodule12.TabStop = false;
            this.groupBox_submodule12.Text = "Submodule 12";
            this.groupBox_submodule12.Visible = false;
            // 
            // label_submodule12_fw_newest
            // 
            this.label_submodule12_fw_newest.AutoSize = true;
            this.label_submodule12_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule12_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule12_fw_newest.Name = "label_submodule12_fw_newest";
            this.label_submodule12_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule12_fw_newest.TabIndex = 7;
            this.label_submodule12_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule12_status
            // 
            this.label_submodule12_status.AutoSize = true;
            this.label_submodule12_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule12_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule12_status.Name = "label_submodule12_status";
            this.label_submodule12_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule12_status.TabIndex = 6;
            this.label_submodule12_status.Text = "Status:";
            // 
            // label_submodule12_fw_current
            // 
            this.label_submodule12_fw_current.AutoSize = true;
            this.label_submodule12_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule12_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule12_fw_current.Name = "label_submodule12_fw_current";
            this.label_submodule12_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule12_fw_current.TabIndex = 5;
            this.label_submodule12_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule12
            // 
            this.button_flash_submodule12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule12.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule12.Name = "button_flash_submodule12";
            this.button_flash_submodule12.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule12.TabIndex = 5;
            this.button_flash_submodule12.Tag = "12";
            this.button_flash_submodule12.Text = "Flash";
            this.button_flash_submodule12.UseVisualStyleBackColor = true;
            this.button_flash_submodule12.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule5
            // 
            this.groupBox_submodule5.Controls.Add(this.label_submodule5_fw_newest);
            this.groupBox_submodule5.Controls.Add(this.label_submodule5_status);
            this.groupBox_submodule5.Controls.Add(this.label_submodule5_fw_current);
            this.groupBox_submodule5.Controls.Add(this.button_flash_submodule5);
            this.groupBox_submodule5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule5.Location = new System.Drawing.Point(584, 28);
            this.groupBox_submodule5.Name = "groupBox_submodule5";
            this.groupBox_submodule5.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule5.TabIndex = 9;
            this.groupBox_submodule5.TabStop = false;
            this.groupBox_submodule5.Text = "Submodule 5";
            this.groupBox_submodule5.Visible = false;
            // 
            // label_submodule5_fw_newest
            // 
            this.label_submodule5_fw_newest.AutoSize = true;
            this.label_submodule5_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule5_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule5_fw_newest.Name = "label_submodule5_fw_newest";
            this.label_submodule5_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule5_fw_newest.TabIndex = 7;
            this.label_submodule5_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule5_status
            // 
            this.label_submodule5_status.AutoSize = true;
            this.label_submodule5_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule5_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule5_status.Name = "label_submodule5_status";
            this.label_submodule5_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule5_status.TabIndex = 6;
            this.label_submodule5_status.Text = "Status:";
            // 
            // label_submodule5_fw_current
            // 
            this.label_submodule5_fw_current.AutoSize = true;
            this.label_submodule5_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule5_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule5_fw_current.Name = "label_submodule5_fw_current";
            this.label_submodule5_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule5_fw_current.TabIndex = 5;
            this.label_submodule5_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule5
            // 
            this.button_flash_submodule5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule5.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule5.Name = "button_flash_submodule5";
            this.button_flash_submodule5.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule5.TabIndex = 5;
            this.button_flash_submodule5.Tag = "5";
            this.button_flash_submodule5.Text = "Flash";
            this.button_flash_submodule5.UseVisualStyleBackColor = true;
            this.button_flash_submodule5.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule11
            // 
            this.groupBox_submodule11.Controls.Add(this.label_submodule11_fw_newest);
            this.groupBox_submodule11.Controls.Add(this.label_submodule11_status);
            this.groupBox_submodule11.Controls.Add(this.label_submodule11_fw_current);
            this.groupBox_submodule11.Controls.Add(this.button_flash_submodule11);
            this.groupBox_submodule11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule11.Location = new System.Drawing.Point(354, 157);
            this.groupBox_submodule11.Name = "groupBox_submodule11";
            this.groupBox_submodule11.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule11.TabIndex = 27;
            this.groupBox_submodule11.TabStop = false;
            this.groupBox_submodule11.Text = "Submodule 11";
            this.groupBox_submodule11.Visible = false;
            // 
            // label_submodule11_fw_newest
            // 
            this.label_submodule11_fw_newest.AutoSize = true;
            this.label_submodule11_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule11_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule11_fw_newest.Name = "label_submodule11_fw_newest";
            this.label_submodule11_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule11_fw_newest.TabIndex = 7;
            this.label_submodule11_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule11_status
            // 
            this.label_submodule11_status.AutoSize = true;
            this.label_submodule11_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule11_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule11_status.Name = "label_submodule11_status";
            this.label_submodule11_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule11_status.TabIndex = 6;
            this.label_submodule11_status.Text = "Status:";
            // 
            // label_submodule11_fw_current
            // 
            this.label_submodule11_fw_current.AutoSize = true;
            this.label_submodule11_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule11_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule11_fw_current.Name = "label_submodule11_fw_current";
            this.label_submodule11_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule11_fw_current.TabIndex = 5;
            this.label_submodule11_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule11
            // 
            this.button_flash_submodule11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule11.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule11.Name = "button_flash_submodule11";
            this.button_flash_submodule11.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule11.TabIndex = 5;
            this.button_flash_submodule11.Tag = "11";
            this.button_flash_submodule11.Text = "Flash";
            this.button_flash_submodule11.UseVisualStyleBackColor = true;
            this.button_flash_submodule11.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule4
            // 
            this.groupBox_submodule4.Controls.Add(this.label_submodule4_fw_newest);
            this.groupBox_submodule4.Controls.Add(this.label_submodule4_status);
            this.groupBox_submodule4.Controls.Add(this.label_submodule4_fw_current);
            this.groupBox_submodule4.Controls.Add(this.button_flash_submodule4);
            this.groupBox_submodule4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule4.Location = new System.Drawing.Point(466, 28);
            this.groupBox_submodule4.Name = "groupBox_submodule4";
            this.groupBox_submodule4.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule4.TabIndex = 10;
            this.groupBox_submodule4.TabStop = false;
            this.groupBox_submodule4.Text = "Submodule 4";
            this.groupBox_submodule4.Visible = false;
            // 
            // label_submodule4_fw_newest
            // 
            this.label_submodule4_fw_newest.AutoSize = true;
            this.label_submodule4_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule4_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule4_fw_newest.Name = "label_submodule4_fw_newest";
            this.label_submodule4_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule4_fw_newest.TabIndex = 7;
            this.label_submodule4_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule4_status
            // 
            this.label_submodule4_status.AutoSize = true;
            this.label_submodule4_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule4_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule4_status.Name = "label_submodule4_status";
            this.label_submodule4_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule4_status.TabIndex = 6;
            this.label_submodule4_status.Text = "Status:";
            // 
            // label_submodule4_fw_current
            // 
            this.label_submodule4_fw_current.AutoSize = true;
            this.label_submodule4_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule4_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule4_fw_current.Name = "label_submodule4_fw_current";
            this.label_submodule4_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule4_fw_current.TabIndex = 5;
            this.label_submodule4_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule4
            // 
            this.button_flash_submodule4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule4.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule4.Name = "button_flash_submodule4";
            this.button_flash_submodule4.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule4.TabIndex = 5;
            this.button_flash_submodule4.Tag = "4";
            this.button_flash_submodule4.Text = "Flash";
            this.button_flash_submodule4.UseVisualStyleBackColor = true;
            this.button_flash_submodule4.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule10
            // 
            this.groupBox_submodule10.Controls.Add(this.label_submodule10_fw_newest);
            this.groupBox_submodule10.Controls.Add(this.label_submodule10_status);
            this.groupBox_submodule10.Controls.Add(this.label_submodule10_fw_current);
            this.groupBox_submodule10.Controls.Add(this.button_flash_submodule10);
            this.groupBox_submodule10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule10.Location = new System.Drawing.Point(238, 157);
            this.groupBox_submodule10.Name = "groupBox_submodule10";
            this.groupBox_submodule10.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule10.TabIndex = 26;
            this.groupBox_submodule10.TabStop = false;
            this.groupBox_submodule10.Text = "Submodule 10";
            this.groupBox_submodule10.Visible = false;
            // 
            // label_submodule10_fw_newest
            // 
            this.label_submodule10_fw_newest.AutoSize = true;
            this.label_submodule10_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule10_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule10_fw_newest.Name = "label_submodule10_fw_newest";
            this.label_submodule10_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule10_fw_newest.TabIndex = 7;
            this.label_submodule10_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule10_status
            // 
            this.label_submodule10_status.AutoSize = true;
            this.label_submodule10_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule10_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule10_status.Name = "label_submodule10_status";
            this.label_submodule10_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule10_status.TabIndex = 6;
            this.label_submodule10_status.Text = "Status:";
            // 
            // label_submodule10_fw_current
            // 
            this.label_submodule10_fw_current.AutoSize = true;
            this.label_submodule10_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule10_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule10_fw_current.Name = "label_submodule10_fw_current";
            this.label_submodule10_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule10_fw_current.TabIndex = 5;
            this.label_submodule10_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule10
            // 
            this.button_flash_submodule10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule10.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule10.Name = "button_flash_submodule10";
            this.button_flash_submodule10.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule10.TabIndex = 5;
            this.button_flash_submodule10.Tag = "10";
            this.button_flash_submodule10.Text = "Flash";
            this.button_flash_submodule10.UseVisualStyleBackColor = true;
            this.button_flash_submodule10.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule3
            // 
            this.groupBox_submodule3.Controls.Add(this.label_submodule3_fw_newest);
            this.groupBox_submodule3.Controls.Add(this.label_submodule3_status);
            this.groupBox_submodule3.Controls.Add(this.label_submodule3_fw_current);
            this.groupBox_submodule3.Controls.Add(this.button_flash_submodule3);
            this.groupBox_submodule3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule3.Location = new System.Drawing.Point(354, 28);
            this.groupBox_submodule3.Name = "groupBox_submodule3";
            this.groupBox_submodule3.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule3.TabIndex = 9;
            this.groupBox_submodule3.TabStop = false;
            this.groupBox_submodule3.Text = "Submodule 3";
            this.groupBox_submodule3.Visible = false;
            // 
            // label_submodule3_fw_newest
            // 
            this.label_submodule3_fw_newest.AutoSize = true;
            this.label_submodule3_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule3_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule3_fw_newest.Name = "label_submodule3_fw_newest";
            this.label_submodule3_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule3_fw_newest.TabIndex = 7;
            this.label_submodule3_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule3_status
            // 
            this.label_submodule3_status.AutoSize = true;
            this.label_submodule3_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule3_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule3_status.Name = "label_submodule3_status";
            this.label_submodule3_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule3_status.TabIndex = 6;
            this.label_submodule3_status.Text = "Status:";
            // 
            // label_submodule3_fw_current
            // 
            this.label_submodule3_fw_current.AutoSize = true;
            this.label_submodule3_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule3_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule3_fw_current.Name = "label_submodule3_fw_current";
            this.label_submodule3_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule3_fw_current.TabIndex = 5;
            this.label_submodule3_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule3
            // 
            this.button_flash_submodule3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule3.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule3.Name = "button_flash_submodule3";
            this.button_flash_submodule3.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule3.TabIndex = 5;
            this.button_flash_submodule3.Tag = "3";
            this.button_flash_submodule3.Text = "Flash";
            this.button_flash_submodule3.UseVisualStyleBackColor = true;
            this.button_flash_submodule3.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule9
            // 
            this.groupBox_submodule9.Controls.Add(this.label_submodule9_fw_newest);
            this.groupBox_submodule9.Controls.Add(this.label_submodule9_status);
            this.groupBox_submodule9.Controls.Add(this.label_submodule9_fw_current);
            this.groupBox_submodule9.Controls.Add(this.button_flash_submodule9);
            this.groupBox_submodule9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule9.Location = new System.Drawing.Point(122, 157);
            this.groupBox_submodule9.Name = "groupBox_submodule9";
            this.groupBox_submodule9.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule9.TabIndex = 25;
            this.groupBox_submodule9.TabStop = false;
            this.groupBox_submodule9.Text = "Submodule 9";
            this.groupBox_submodule9.Visible = false;
            // 
            // label_submodule9_fw_newest
            // 
            this.label_submodule9_fw_newest.AutoSize = true;
            this.label_submodule9_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule9_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule9_fw_newest.Name = "label_submodule9_fw_newest";
            this.label_submodule9_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule9_fw_newest.TabIndex = 7;
            this.label_submodule9_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule9_status
            // 
            this.label_submodule9_status.AutoSize = true;
            this.label_submodule9_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule9_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule9_status.Name = "label_submodule9_status";
            this.label_submodule9_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule9_status.TabIndex = 6;
            this.label_submodule9_status.Text = "Status:";
            // 
            // label_submodule9_fw_current
            // 
            this.label_submodule9_fw_current.AutoSize = true;
            this.label_submodule9_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule9_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule9_fw_current.Name = "label_submodule9_fw_current";
            this.label_submodule9_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule9_fw_current.TabIndex = 5;
            this.label_submodule9_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule9
            // 
            this.button_flash_submodule9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule9.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule9.Name = "button_flash_submodule9";
            this.button_flash_submodule9.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule9.TabIndex = 5;
            this.button_flash_submodule9.Tag = "9";
            this.button_flash_submodule9.Text = "Flash";
            this.button_flash_submodule9.UseVisualStyleBackColor = true;
            this.button_flash_submodule9.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule2
            // 
            this.groupBox_submodule2.Controls.Add(this.label_submodule2_fw_newest);
            this.groupBox_submodule2.Controls.Add(this.label_submodule2_status);
            this.groupBox_submodule2.Controls.Add(this.label_submodule2_fw_current);
            this.groupBox_submodule2.Controls.Add(this.button_flash_submodule2);
            this.groupBox_submodule2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule2.Location = new System.Drawing.Point(238, 28);
            this.groupBox_submodule2.Name = "groupBox_submodule2";
            this.groupBox_submodule2.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule2.TabIndex = 8;
            this.groupBox_submodule2.TabStop = false;
            this.groupBox_submodule2.Text = "Submodule 2";
            this.groupBox_submodule2.Visible = false;
            // 
            // label_submodule2_fw_newest
            // 
            this.label_submodule2_fw_newest.AutoSize = true;
            this.label_submodule2_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule2_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule2_fw_newest.Name = "label_submodule2_fw_newest";
            this.label_submodule2_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule2_fw_newest.TabIndex = 7;
            this.label_submodule2_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule2_status
            // 
            this.label_submodule2_status.AutoSize = true;
            this.label_submodule2_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule2_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule2_status.Name = "label_submodule2_status";
            this.label_submodule2_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule2_status.TabIndex = 6;
            this.label_submodule2_status.Text = "Status:";
            // 
            // label_submodule2_fw_current
            // 
            this.label_submodule2_fw_current.AutoSize = true;
            this.label_submodule2_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule2_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule2_fw_current.Name = "label_submodule2_fw_current";
            this.label_submodule2_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule2_fw_current.TabIndex = 5;
            this.label_submodule2_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule2
            // 
            this.button_flash_submodule2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule2.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule2.Name = "button_flash_submodule2";
            this.button_flash_submodule2.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule2.TabIndex = 5;
            this.button_flash_submodule2.Tag = "2";
            this.button_flash_submodule2.Text = "Flash";
            this.button_flash_submodule2.UseVisualStyleBackColor = true;
            this.button_flash_submodule2.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule1
            // 
            this.groupBox_submodule1.Controls.Add(this.label_submodule1_fw_newest);
            this.groupBox_submodule1.Controls.Add(this.label_submodule1_status);
            this.groupBox_submodule1.Controls.Add(this.label_submodule1_fw_current);
            this.groupBox_submodule1.Controls.Add(this.button_flash_submodule1);
            this.groupBox_submodule1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule1.Location = new System.Drawing.Point(122, 28);
            this.groupBox_submodule1.Name = "groupBox_submodule1";
            this.groupBox_submodule1.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule1.TabIndex = 4;
            this.groupBox_submodule1.TabStop = false;
            this.groupBox_submodule1.Text = "Submodule 1";
            this.groupBox_submodule1.Visible = false;
            // 
            // label_submodule1_fw_newest
            // 
            this.label_submodule1_fw_newest.AutoSize = true;
            this.label_submodule1_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule1_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule1_fw_newest.Name = "label_submodule1_fw_newest";
            this.label_submodule1_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule1_fw_newest.TabIndex = 7;
            this.label_submodule1_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule1_status
            // 
            this.label_submodule1_status.AutoSize = true;
            this.label_submodule1_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule1_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule1_status.Name = "label_submodule1_status";
            this.label_submodule1_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule1_status.TabIndex = 6;
            this.label_submodule1_status.Text = "Status:";
            // 
            // label_submodule1_fw_current
            // 
            this.label_submodule1_fw_current.AutoSize = true;
            this.label_submodule1_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule1_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule1_fw_current.Name = "label_submodule1_fw_current";
            this.label_submodule1_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule1_fw_current.TabIndex = 5;
            this.label_submodule1_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule1
            // 
            this.button_flash_submodule1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule1.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule1.Name = "button_flash_submodule1";
            this.button_flash_submodule1.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule1.TabIndex = 5;
            this.button_flash_submodule1.Tag = "1";
            this.button_flash_submodule1.Text = "Flash";
            this.button_flash_submodule1.UseVisualStyleBackColor = true;
            this.button_flash_submodule1.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // groupBox_submodule0
            // 
            this.groupBox_submodule0.Controls.Add(this.label_submodule0_fw_newest);
            this.groupBox_submodule0.Controls.Add(this.label_submodule0_status);
            this.groupBox_submodule0.Controls.Add(this.label_submodule0_fw_current);
            this.groupBox_submodule0.Controls.Add(this.button_flash_submodule0);
            this.groupBox_submodule0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_submodule0.Location = new System.Drawing.Point(6, 28);
            this.groupBox_submodule0.Name = "groupBox_submodule0";
            this.groupBox_submodule0.Size = new System.Drawing.Size(110, 110);
            this.groupBox_submodule0.TabIndex = 3;
            this.groupBox_submodule0.TabStop = false;
            this.groupBox_submodule0.Text = "Submodule 0";
            this.groupBox_submodule0.Visible = false;
            // 
            // label_submodule0_fw_newest
            // 
            this.label_submodule0_fw_newest.AutoSize = true;
            this.label_submodule0_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule0_fw_newest.Location = new System.Drawing.Point(5, 39);
            this.label_submodule0_fw_newest.Name = "label_submodule0_fw_newest";
            this.label_submodule0_fw_newest.Size = new System.Drawing.Size(66, 13);
            this.label_submodule0_fw_newest.TabIndex = 6;
            this.label_submodule0_fw_newest.Text = "Newest FW:";
            // 
            // label_submodule0_status
            // 
            this.label_submodule0_status.AutoSize = true;
            this.label_submodule0_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule0_status.Location = new System.Drawing.Point(6, 58);
            this.label_submodule0_status.Name = "label_submodule0_status";
            this.label_submodule0_status.Size = new System.Drawing.Size(40, 13);
            this.label_submodule0_status.TabIndex = 5;
            this.label_submodule0_status.Text = "Status:";
            // 
            // label_submodule0_fw_current
            // 
            this.label_submodule0_fw_current.AutoSize = true;
            this.label_submodule0_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodule0_fw_current.Location = new System.Drawing.Point(6, 20);
            this.label_submodule0_fw_current.Name = "label_submodule0_fw_current";
            this.label_submodule0_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_submodule0_fw_current.TabIndex = 4;
            this.label_submodule0_fw_current.Text = "Current FW:";
            // 
            // button_flash_submodule0
            //
            this.button_flash_submodule0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_flash_submodule0.Location = new System.Drawing.Point(6, 81);
            this.button_flash_submodule0.Name = "button_flash_submodule0";
            this.button_flash_submodule0.Size = new System.Drawing.Size(100, 23);
            this.button_flash_submodule0.TabIndex = 2;
            this.button_flash_submodule0.Tag = "0";
            this.button_flash_submodule0.Text = "Flash";
            this.button_flash_submodule0.UseVisualStyleBackColor = true;
            this.button_flash_submodule0.Click += new System.EventHandler(this.button_flash_submodule_Click);
            // 
            // label_submodules
            // 
            this.label_submodules.AutoSize = true;
            this.label_submodules.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_submodules.ForeColor = System.Drawing.Color.DimGray;
            this.label_submodules.Location = new System.Drawing.Point(24, 328);
            this.label_submodules.Name = "label_submodules";
            this.label_submodules.Size = new System.Drawing.Size(94, 16);
            this.label_submodules.TabIndex = 0;
            this.label_submodules.Text = "Submodules";
            // 
            // label_mainmodule_fw_last
            // 
            this.label_mainmodule_fw_last.AutoSize = true;
            this.label_mainmodule_fw_last.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mainmodule_fw_last.Location = new System.Drawing.Point(17, 18);
            this.label_mainmodule_fw_last.Name = "label_mainmodule_fw_last";
            this.label_mainmodule_fw_last.Size = new System.Drawing.Size(64, 13);
            this.label_mainmodule_fw_last.TabIndex = 28;
            this.label_mainmodule_fw_last.Text = "Current FW:";
            // 
            // label_mainmodule_fw_current
            // 
            this.label_mainmodule_fw_current.AutoSize = true;
            this.label_mainmodule_fw_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mainmodule_fw_current.Location = new System.Drawing.Point(17, 41);
            this.label_mainmodule_fw_current.Name = "label_mainmodule_fw_current";
            this.label_mainmodule_fw_current.Size = new System.Drawing.Size(64, 13);
            this.label_mainmodule_fw_current.TabIndex = 29;
            this.label_mainmodule_fw_current.Text = "Current FW:";
            // 
            // label_mainmodule_fw_newest
            // 
            this.label_mainmodule_fw_newest.AutoSize = true;
            this.label_mainmodule_fw_newest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mainmodule_fw_newest.Location = new System.Drawing.Point(17, 66);
            this.label_mainmodule_fw_newest.Name = "label_mainmodule_fw_newest";
            this.label_mainmodule_fw_newest.Size = new System.Drawing.Size(64, 13);
            this.label_mainmodule_fw_newest.TabIndex = 30;
            this.label_mainmodule_fw_newest.Text = "Current FW:";
            // 
            // groupBox_control
            // 
            this.groupBox_control.Controls.Add(this.label_mainmodule_status);
            this.groupBox_control.Controls.Add(this.label_mainmodule_fw_last);
            this.groupBox_control.Controls.Add(this.button_flash_module);
            this.groupBox_control.Controls.Add(this.label_mainmodule_fw_newest);
            this.groupBox_control.Controls.Add(this.progressBar_flasher);
            this.groupBox_control.Controls.Add(this.checkBox_moreDebugInfos);
            this.groupBox_control.Controls.Add(this.label_mainmodule_fw_current);
            this.groupBox_control.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_control.Location = new System.Drawing.Point(462, 82);
            this.groupBox_control.Name = "groupBox_control";
            this.groupBox_control.Size = new System.Drawing.Size(160, 239);
            this.groupBox_control.TabIndex = 32;
            this.groupBox_control.TabStop = false;
            this.groupBox_control.Text = "Control:";
            // 
            // label_mainmodule_status
            // 
            this.label_mainmodule_status.AutoSize = true;
            this.label_mainmodule_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mainmodule_status.Location = new System.Drawing.Point(17, 93);
            this.label_mainmodule_status.Name = "label_mainmodule_status";
            this.label_mainmodule_status.Size = new System.Drawing.Size(75, 13);
            this.label_mainmodule_status.TabIndex = 31;
            this.label_mainmodule_status.Text = "Current FW:";
            // 
            // btn_download_flashfiles
            // 
            this.btn_download_flashfiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_download_flashfiles.Location = new System.Drawing.Point(766, 321);
            this.btn_download_flashfiles.Name = "btn_download_flashfiles";
            this.btn_download_flashfiles.Size = new System.Drawing.Size(204, 23);
            this.btn_download_flashfiles.TabIndex = 33;
            this.btn_download_flashfiles.Text = "Download latest Flashfiles";
            this.toolTip1.SetToolTip(this.btn_download_flashfiles, "Download latest Flashfiles from vendor.example");
            this.btn_download_flashfiles.UseVisualStyleBackColor = true;
            this.btn_download_flashfiles.Click += new System.EventHandler(this.button1_Click);
            // 
            // pb_download_flashfiles
            // 
            this.pb_download_flashfiles.Location = new System.Drawing.Point(462, 321);
            this.pb_download_flashfiles.Name = "pb_download_flashfiles";
            this.pb_download_flashfiles.Size = new System.Drawing.Size(204, 19);
            this.pb_download_flashfiles.TabIndex = 34;
            this.pb_download_flashfiles.Visible = false;
            // 
            // button_a
            // 
            this.button_a.Location = new System.Drawing.Point(174, 325);
            this.button_a.Name = "button_a";
            this.button_a.Size = new System.Drawing.Size(75, 23);
            this.button_a.TabIndex = 35;
            this.button_a.Text = "button1";
            this.button_a.UseVisualStyleBackColor = true;
            this.button_a.Visible = false;
            this.button_a.Click += new System.EventHandler(this.button_a_Click);
            // 
            // button_b
            // 
            this.button_b.Location = new System.Drawing.Point(255, 325);
            this.button_b.Name = "button_b";
            this.button_b.Size = new System.Drawing.Size(75, 23);
            this.button_b.TabIndex = 36;
            this.button_b.Text = "button2";
            this.button_b.UseVisualStyleBackColor = true;
            this.button_b.Visible = false;
            this.button_b.Click += new System.EventHandler(this.button_b_Click);
            // 
            // button_c
            // 
            this.button_c.Location = new System.Drawing.Point(336, 325);
            this.button_c.Name = "button_c";
            this.button_c.Size = new System.Drawing.Size(75, 23);
            this.button_c.TabIndex = 37;
            this.button_c.Text = "button3";
            this.button_c.UseVisualStyleBackColor = true;
            this.button_c.Visible = false;
            this.button_c.Click += new System.EventHandler(this.button_c_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 651);
            this.Controls.Add(this.button_c);
            this.Controls.Add(this.button_b);
            this.Controls.Add(this.button_a);
            this.Controls.Add(this.pb_download_flashfiles);
            this.Controls.Add(this.btn_download_flashfiles);
            this.Controls.Add(this.groupBox_control);
            this.Controls.Add(this.panel_submodules);
            this.Controls.Add(this.label_submodules);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(2)))), ((int)(((byte)(32)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = PROGRAM_NAME;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.panel_submodules.ResumeLayout(false);
            this.groupBox_submodule15.ResumeLayout(false);
            this.groupBox_submodule15.PerformLayout();
            this.groupBox_submodule8.ResumeLayout(false);
            this.groupBox_submodule8.PerformLayout();
            this.groupBox_submodule14.ResumeLayout(false);
            this.groupBox_submodule14.PerformLayout();
            this.groupBox_submodule7.ResumeLayout(false);
            this.groupBox_submodule7.PerformLayout();
            this.groupBox_submodule13.ResumeLayout(false);
            this.groupBox_submodule13.PerformLayout();
            this.groupBox_submodule6.ResumeLayout(false);
            this.groupBox_submodule6.PerformLayout();
            this.groupBox_submodule12.ResumeLayout(false);
            this.groupBox_submodule12.PerformLayout();
            this.groupBox_submodule5.ResumeLayout(false);
            this.groupBox_submodule5.PerformLayout();
            this.groupBox_submodule11.ResumeLayout(false);
            this.groupBox_submodule11.PerformLayout();
            this.groupBox_submodule4.ResumeLayout(false);
            this.groupBox_submodule4.PerformLayout();
            this.groupBox_submodule10.ResumeLayout(false);
            this.groupBox_submodule10.PerformLayout();
            this.groupBox_submodule3.ResumeLayout(false);
            this.groupBox_submodule3.PerformLayout();
            this.groupBox_submodule9.ResumeLayout(false);
            this.groupBox_submodule9.PerformLayout();
            this.groupBox_submodule2.ResumeLayout(false);
            this.groupBox_submodule2.PerformLayout();
            this.groupBox_submodule1.ResumeLayout(false);
            this.groupBox_submodule1.PerformLayout();
            this.groupBox_submodule0.ResumeLayout(false);
            this.groupBox_submodule0.PerformLayout();
            this.groupBox_control.ResumeLayout(false);
            this.groupBox_control.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion
    private System.Windows.Forms.Button button_flash_module;
    private System.Windows.Forms.ProgressBar progressBar_flasher;
    private System.Windows.Forms.CheckBox checkBox_moreDebugInfos;
    private System.Windows.Forms.Panel panel_submodules;
    private System.Windows.Forms.Label label_submodules;
    private System.Windows.Forms.GroupBox groupBox_submodule0;
    private System.Windows.Forms.Button button_flash_submodule0;
    private System.Windows.Forms.GroupBox groupBox_submodule1;
    private System.Windows.Forms.Button button_flash_submodule1;
    private System.Windows.Forms.Label label_submodule1_status;
    private System.Windows.Forms.Label label_submodule1_fw_current;
    private System.Windows.Forms.Label label_submodule0_status;
    private System.Windows.Forms.Label label_submodule0_fw_current;
    private System.Windows.Forms.Label label_submodule0_fw_newest;
    private System.Windows.Forms.Label label_submodule1_fw_newest;
    private System.Windows.Forms.GroupBox groupBox_submodule2;
    private System.Windows.Forms.Label label_submodule2_fw_newest;
    private System.Windows.Forms.Label label_submodule2_status;
    private System.Windows.Forms.Label label_submodule2_fw_current;
    private System.Windows.Forms.Button button_flash_submodule2;
    private System.Windows.Forms.GroupBox groupBox_submodule7;
    private System.Windows.Forms.Label label_submodule7_fw_newest;
    private System.Windows.Forms.Label label_submodule7_status;
    private System.Windows.Forms.Label label_submodule7_fw_current;
    private System.Windows.Forms.Button button_flash_submodule7;
    private System.Windows.Forms.GroupBox groupBox_submodule6;
    private System.Windows.Forms.Label label_submodule6_fw_newest;
    private System.Windows.Forms.Label label_submodule6_status;
    private System.Windows.Forms.Label label_submodule6_fw_current;
    private System.Windows.Forms.Button button_flash_submodule6;
    private System.Windows.Forms.GroupBox groupBox_submodule5;
    private System.Windows.Forms.Label label_submodule5_fw_newest;
    private System.Windows.Forms.Label label_submodule5_status;
    private System.Windows.Forms.Label label_submodule5_fw_current;
    private System.Windows.Forms.Button button_flash_submodule5;
    private System.Windows.Forms.GroupBox groupBox_submodule4;
    private System.Windows.Forms.Label label_submodule4_fw_newest;
    private System.Windows.Forms.Label label_submodule4_status;
    private System.Windows.Forms.Label label_submodule4_fw_current;
    private System.Windows.Forms.Button button_flash_submodule4;
    private System.Windows.Forms.GroupBox groupBox_submodule3;
    private System.Windows.Forms.Label label_submodule3_fw_newest;
    private System.Windows.Forms.Label label_submodule3_status;
    private System.Windows.Forms.Label label_submodule3_fw_current;
    private System.Windows.Forms.Button button_flash_submodule3;
    private System.Windows.Forms.Label label_mainmodule_fw_last;
    private System.Windows.Forms.Label label_mainmodule_fw_current;
    private System.Windows.Forms.Label label_mainmodule_fw_newest;
    private System.Windows.Forms.GroupBox groupBox_submodule8;
    private System.Windows.Forms.Label label_submodule8_fw_newest;
    private System.Windows.Forms.Label label_submodule8_status;
    private System.Windows.Forms.Label label_submodule8_fw_current;
    private System.Windows.Forms.Button button_flash_submodule8;
    private System.Windows.Forms.GroupBox groupBox_submodule15;
    private System.Windows.Forms.Label label_submodule15_fw_newest;
    private System.Windows.Forms.Label label_submodule15_status;
    private System.Windows.Forms.Label label_submodule15_fw_current;
    private System.Windows.Forms.Button button_flash_submodule15;
    private System.Windows.Forms.GroupBox groupBox_submodule14;
    private System.Windows.Forms.Label label_submodule14_fw_newest;
    private System.Windows.Forms.Label label_submodule14_status;
    private System.Windows.Forms.Label label_submodule14_fw_current;
    private System.Windows.Forms.Button button_flash_submodule14;
    private System.Windows.Forms.GroupBox groupBox_submodule13;
    private System.Windows.Forms.Label label_submodule13_fw_newest;
    private System.Windows.Forms.Label label_submodule13_status;
    private System.Windows.Forms.Label label_submodule13_fw_current;
    private System.Windows.Forms.Button button_flash_submodule13;
    private System.Windows.Forms.GroupBox groupBox_submodule12;
    private System.Windows.Forms.Label label_submodule12_fw_newest;
    private System.Windows.Forms.Label label_submodule12_status;
    private System.Windows.Forms.Label label_submodule12_fw_current;
    private System.Windows.Forms.Button button_flash_submodule12;
    private System.Windows.Forms.GroupBox groupBox_submodule11;
    private System.Windows.Forms.Label label_submodule11_fw_newest;
    private System.Windows.Forms.Label label_submodule11_status;
    private System.Windows.Forms.Label label_submodule11_fw_current;
    private System.Windows.Forms.Button button_flash_submodule11;
    private System.Windows.Forms.GroupBox groupBox_submodule10;
    private System.Windows.Forms.Label label_submodule10_fw_newest;
    private System.Windows.Forms.Label label_submodule10_status;
    private System.Windows.Forms.Label label_submodule10_fw_current;
    private System.Windows.Forms.Button button_flash_submodule10;
    private System.Windows.Forms.GroupBox groupBox_submodule9;
    private System.Windows.Forms.Label label_submodule9_fw_newest;
    private System.Windows.Forms.Label label_submodule9_status;
    private System.Windows.Forms.Label label_submodule9_fw_current;
    private System.Windows.Forms.Button button_flash_submodule9;
    private System.Windows.Forms.Button button_flash_all_submodules;
    private System.Windows.Forms.GroupBox groupBox_control;
    private System.Windows.Forms.Label label_mainmodule_status;
    private System.Windows.Forms.Button btn_download_flashfiles;
    private System.Windows.Forms.ProgressBar pb_download_flashfiles;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Button button_a;
    private System.Windows.Forms.Button button_b;
    private System.Windows.Forms.Button button_c;
}
