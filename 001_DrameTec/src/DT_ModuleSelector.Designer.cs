partial class DT_ModuleSelector
{
    private System.ComponentModel.IContainer components = null;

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
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DT_ModuleSelector));
        this.listBox_modules = new System.Windows.Forms.ListBox();
        this.label_moduleHeadline = new System.Windows.Forms.Label();
        this.button_RescanAllModules = new System.Windows.Forms.Button();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.pictureBox_arrow_up = new System.Windows.Forms.PictureBox();
        this.pictureBox_enc_none = new System.Windows.Forms.PictureBox();
        this.pictureBox_enc_admin = new System.Windows.Forms.PictureBox();
        this.pictureBox_enc_user = new System.Windows.Forms.PictureBox();
        this.pictureBox_arrow_down = new System.Windows.Forms.PictureBox();
        this.pictureBox_info = new System.Windows.Forms.PictureBox();
        this.pictureBox_status_error = new System.Windows.Forms.PictureBox();
        this.pictureBox_status_ok = new System.Windows.Forms.PictureBox();
        this.pictureBox_status_bootloader = new System.Windows.Forms.PictureBox();
        this.btn_debug = new System.Windows.Forms.Button();
        this.groupBox_border = new System.Windows.Forms.GroupBox();
        this.label_moduleVersion = new System.Windows.Forms.Label();
        this.label_moduleStatus = new System.Windows.Forms.Label();
        this.toolTip_listBox_modules = new System.Windows.Forms.ToolTip(this.components);
        this.contextMenuStrip_moduleList = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.button_FindAndAddEthernetModules = new System.Windows.Forms.Button();
        this.labelEthernetModulesFound = new System.Windows.Forms.Label();
        this.pictureBox_mainModule = new System.Windows.Forms.PictureBox();
        this.pictureBox_ms_scan = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_arrow_up)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_enc_none)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_enc_admin)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_enc_user)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_arrow_down)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_info)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_status_error)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_status_ok)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_status_bootloader)).BeginInit();
        this.groupBox_border.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mainModule)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ms_scan)).BeginInit();
        this.SuspendLayout();
        // 
        // listBox_modules
        // 
        this.listBox_modules.FormattingEnabled = true;
        this.listBox_modules.Location = new System.Drawing.Point(148, 43);
        this.listBox_modules.Name = "listBox_modules";
        this.listBox_modules.Size = new System.Drawing.Size(173, 160);
        this.listBox_modules.TabIndex = 9;
        this.listBox_modules.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_modules_MouseUp);
        this.listBox_modules.SelectedIndexChanged += new System.EventHandler(this.listBox_modules_SelectedIndexChanged);
        this.listBox_modules.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_modules_MouseMove);
        // 
        // label_moduleHeadline
        // 
        this.label_moduleHeadline.AutoSize = true;
        this.label_moduleHeadline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_moduleHeadline.Location = new System.Drawing.Point(42, 52);
        this.label_moduleHeadline.Name = "label_moduleHeadline";
        this.label_moduleHeadline.Size = new System.Drawing.Size(94, 13);
        this.label_moduleHeadline.TabIndex = 11;
        this.label_moduleHeadline.Text = "Modules found:";
        // 
        // button_RescanAllModules
        // 
        this.button_RescanAllModules.Location = new System.Drawing.Point(148, 209);
        this.button_RescanAllModules.Name = "button_RescanAllModules";
        this.button_RescanAllModules.Size = new System.Drawing.Size(146, 23);
        this.button_RescanAllModules.TabIndex = 15;
        this.button_RescanAllModules.Text = "Scan USB Modules";
        this.button_RescanAllModules.UseVisualStyleBackColor = true;
        this.button_RescanAllModules.Click += new System.EventHandler(this.button_search_Click);
        // 
        // pictureBox_arrow_up
        // 
        this.pictureBox_arrow_up.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_arrow_up.Image")));
        this.pictureBox_arrow_up.Location = new System.Drawing.Point(300, 230);
        this.pictureBox_arrow_up.Name = "pictureBox_arrow_up";
        this.pictureBox_arrow_up.Size = new System.Drawing.Size(20, 9);
        this.pictureBox_arrow_up.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox_arrow_up.TabIndex = 20;
        this.pictureBox_arrow_up.TabStop = false;
        this.toolTip.SetToolTip(this.pictureBox_arrow_up, "Hide advanced options");
        this.pictureBox_arrow_up.Click += new System.EventHandler(this.pictureBox_arrow_Click);
        // 
        // pictureBox_enc_none
        // 
        this.pictureBox_enc_none.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_enc_none.Image")));
        this.pictureBox_enc_none.Location = new System.Drawing.Point(87, 10);
        this.pictureBox_enc_none.Name = "pictureBox_enc_none";
        this.pictureBox_enc_none.Size = new System.Drawing.Size(24, 24);
        this.pictureBox_enc_none.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_enc_none.TabIndex = 40;
        this.pictureBox_enc_none.TabStop = false;
        this.toolTip.SetToolTip(this.pictureBox_enc_none, "Unencrypted communication");
        this.pictureBox_enc_none.Visible = false;
        // 
        // pictureBox_enc_admin
        // 
        this.pictureBox_enc_admin.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_enc_admin.Image")));
        this.pictureBox_enc_admin.Location = new System.Drawing.Point(87, 10);
        this.pictureBox_enc_admin.Name = "pictureBox_enc_admin";
        this.pictureBox_enc_admin.Size = new System.Drawing.Size(24, 24);
        this.pictureBox_enc_admin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_enc_admin.TabIndex = 38;
        this.pictureBox_enc_admin.TabStop = false;
        this.toolTip.SetToolTip(this.pictureBox_enc_admin, "Encrypted communication with administrator rights");
        this.pictureBox_enc_admin.Visible = false;
        // 
        // pictureBox_enc_user
        // 
        this.pictureBox_enc_user.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_enc_user.Image")));
        this.pictureBox_enc_user.Location = new System.Drawing.Point(87, 10);
        this.pictureBox_enc_user.Name = "pictureBox_enc_user";
        this.pictureBox_enc_user.Size = new System.Drawing.Size(24, 24);
        this.pictureBox_enc_user.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_enc_user.TabIndex = 39;
        this.pictureBox_enc_user.TabStop = false;
        this.toolTip.SetToolTip(this.pictureBox_enc_user, "Encrypted communication");
        this.pictureBox_enc_user.Visible = false;
        // 
        // pictureBox_arrow_down
        // 
        this.pictureBox_arrow_down.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_arrow_down.Image")));
        this.pictureBox_arrow_down.Location = new System.Drawing.Point(299, 7);
        this.pictureBox_arrow_down.Name = "pictureBox_arrow_down";
        this.pictureBox_arrow_down.Size = new System.Drawing.Size(20, 9);
        this.pictureBox_arrow_down.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox_arrow_down.TabIndex = 13;
        this.pictureBox_arrow_down.TabStop = false;
        this.toolTip.SetToolTip(this.pictureBox_arrow_down, "Show advanced options");
        this.pictureBox_arrow_down.Click += new System.EventHandler(this.pictureBox_arrow_Click);
        // 
        // pictureBox_info
        // 
        this.pictureBox_info.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_info.Image")));
        this.pictureBox_info.Location = new System.Drawing.Point(57, 10);
        this.pictureBox_info.Name = "pictureBox_info";
        this.pictureBox_info.Size = new System.Drawing.Size(24, 24);
        this.pictureBox_info.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_info.TabIndex = 18;
        this.pictureBox_info.TabStop = false;
        this.toolTip.SetToolTip(this.pictureBox_info, "Show more information");
        this.pictureBox_info.Click += new System.EventHandler(this.pictureBox_info_Click);
        // 
        // pictureBox_status_error
        // 
        this.pictureBox_status_error.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_status_error.ErrorImage")));
        this.pictureBox_status_error.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_status_error.Image")));
        this.pictureBox_status_error.Location = new System.Drawing.Point(117, 10);
        this.pictureBox_status_error.Name = "pictureBox_status_error";
        this.pictureBox_status_error.Size = new System.Drawing.Size(24, 24);
        this.pictureBox_status_error.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_status_error.TabIndex = 36;
        this.pictureBox_status_error.TabStop = false;
        this.toolTip.SetToolTip(this.pictureBox_status_error, "Communication error");
        this.pictureBox_status_error.Visible = false;
        // 
        // pictureBox_status_ok
        // 
        this.pictureBox_status_ok.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_status_ok.ErrorImage")));
        this.pictureBox_status_ok.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_status_ok.Image")));
        this.pictureBox_status_ok.Location = new System.Drawing.Point(117, 10);
        this.pictureBox_status_ok.Name = "pictureBox_status_ok";
        this.pictureBox_status_ok.Size = new System.Drawing.Size(24, 24);
        this.pictureBox_status_ok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_status_ok.TabIndex = 19;
        this.pictureBox_status_ok.TabStop = false;
        this.toolTip.SetToolTip(this.pictureBox_status_ok, "Communication ok");
        this.pictureBox_status_ok.Visible = false;
        this.pictureBox_status_ok.Click += new System.EventHandler(this.pictureBox_status_ok_Click);
        // 
        // pictureBox_status_bootloader
        // 
        this.pictureBox_status_bootloader.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_status_bootloader.ErrorImage")));
        this.pictureBox_status_bootloader.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_status_bootloader.Image")));
        this.pictureBox_status_bootloader.Location = new System.Drawing.Point(117, 10);
        this.pictureBox_status_bootloader.Name = "pictureBox_status_bootloader";
        this.pictureBox_status_bootloader.Size = new System.Drawing.Size(24, 24);
        this.pictureBox_status_bootloader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_status_bootloader.TabIndex = 21;
        this.pictureBox_status_bootloader.TabStop = false;
        this.toolTip.SetToolTip(this.pictureBox_status_bootloader, "Perhaps Bootloader?");
        this.pictureBox_status_bootloader.Visible = false;
        // 
        // btn_debug
        // 
        this.btn_debug.Location = new System.Drawing.Point(12, 46);
        this.btn_debug.Name = "btn_debug";
        this.btn_debug.Size = new System.Drawing.Size(24, 24);
        this.btn_debug.TabIndex = 32;
        this.btn_debug.Text = "D";
        this.btn_debug.UseVisualStyleBackColor = true;
        this.btn_debug.Visible = false;
        this.btn_debug.Click += new System.EventHandler(this.btn_debug_Click);
        // 
        // groupBox_border
        // 
        this.groupBox_border.BackColor = System.Drawing.Color.White;
        this.groupBox_border.Controls.Add(this.pictureBox_enc_none);
        this.groupBox_border.Controls.Add(this.pictureBox_enc_admin);
        this.groupBox_border.Controls.Add(this.pictureBox_enc_user);
        this.groupBox_border.Controls.Add(this.label_moduleVersion);
        this.groupBox_border.Controls.Add(this.label_moduleStatus);
        this.groupBox_border.Controls.Add(this.pictureBox_arrow_down);
        this.groupBox_border.Controls.Add(this.pictureBox_info);
        this.groupBox_border.Controls.Add(this.pictureBox_status_error);
        this.groupBox_border.Controls.Add(this.pictureBox_status_ok);
        this.groupBox_border.Controls.Add(this.pictureBox_status_bootloader);
        this.groupBox_border.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.groupBox_border.Location = new System.Drawing.Point(1, 3);
        this.groupBox_border.Name = "groupBox_border";
        this.groupBox_border.Size = new System.Drawing.Size(328, 40);
        this.groupBox_border.TabIndex = 34;
        this.groupBox_border.TabStop = false;
        this.groupBox_border.Text = "Module: ";
        // 
        // label_moduleVersion
        // 
        this.label_moduleVersion.BackColor = System.Drawing.Color.LightGray;
        this.label_moduleVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label_moduleVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_moduleVersion.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
        this.label_moduleVersion.Location = new System.Drawing.Point(11, 16);
        this.label_moduleVersion.Name = "label_moduleVersion";
        this.label_moduleVersion.Size = new System.Drawing.Size(41, 18);
        this.label_moduleVersion.TabIndex = 37;
        this.label_moduleVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label_moduleStatus
        // 
        this.label_moduleStatus.BackColor = System.Drawing.Color.Black;
        this.label_moduleStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label_moduleStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_moduleStatus.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
        this.label_moduleStatus.Location = new System.Drawing.Point(147, 16);
        this.label_moduleStatus.Name = "label_moduleStatus";
        this.label_moduleStatus.Size = new System.Drawing.Size(172, 18);
        this.label_moduleStatus.TabIndex = 34;
        this.label_moduleStatus.Text = "No module selected";
        this.label_moduleStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.label_moduleStatus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DT_ModuleSelector_MouseClick);
        // 
        // contextMenuStrip_moduleList
        // 
        this.contextMenuStrip_moduleList.Name = "contextMenuStrip_moduleList";
        this.contextMenuStrip_moduleList.ShowImageMargin = false;
        this.contextMenuStrip_moduleList.ShowItemToolTips = false;
        this.contextMenuStrip_moduleList.Size = new System.Drawing.Size(36, 4);
        // 
        // button_FindAndAddEthernetModules
        // 
        this.button_FindAndAddEthernetModules.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button_FindAndAddEthernetModules.ForeColor = System.Drawing.SystemColors.ControlText;
        this.button_FindAndAddEthernetModules.Location = new System.Drawing.Point(12, 209);
        this.button_FindAndAddEthernetModules.Name = "button_FindAndAddEthernetModules";
        this.button_FindAndAddEthernetModules.Size = new System.Drawing.Size(124, 23);
        this.button_FindAndAddEthernetModules.TabIndex = 35;
        this.button_FindAndAddEthernetModules.Text = "Add Ethernet Modules";
        this.button_FindAndAddEthernetModules.UseVisualStyleBackColor = true;
        this.button_FindAndAddEthernetModules.Visible = false;
        this.button_FindAndAddEthernetModules.Click += new System.EventHandler(this.button_addToModuleList_Click);
        // 
        // labelEthernetModulesFound
        // 
        this.labelEthernetModulesFound.AutoSize = true;
        this.labelEthernetModulesFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelEthernetModulesFound.Location = new System.Drawing.Point(18, 191);
        this.labelEthernetModulesFound.Name = "labelEthernetModulesFound";
        this.labelEthernetModulesFound.Size = new System.Drawing.Size(80, 13);
        this.labelEthernetModulesFound.TabIndex = 36;
        this.labelEthernetModulesFound.Text = "Modules found:";
        // 
        // pictureBox_mainModule
        // 
        this.pictureBox_mainModule.BackColor = System.Drawing.Color.White;
        this.pictureBox_mainModule.Location = new System.Drawing.Point(12, 78);
        this.pictureBox_mainModule.Name = "pictureBox_mainModule";
        this.pictureBox_mainModule.Size = new System.Drawing.Size(100, 100);
        this.pictureBox_mainModule.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_mainModule.TabIndex = 4;
        this.pictureBox_mainModule.TabStop = false;
        this.pictureBox_mainModule.Click += new System.EventHandler(this.pictureBox_mainModule_Click);
        // 
        // pictureBox_ms_scan
        // 
        this.pictureBox_ms_scan.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_ms_scan.Image")));
        this.pictureBox_ms_scan.Location = new System.Drawing.Point(48, 90);
        this.pictureBox_ms_scan.Name = "pictureBox_ms_scan";
        this.pictureBox_ms_scan.Size = new System.Drawing.Size(50, 50);
        this.pictureBox_ms_scan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox_ms_scan.TabIndex = 41;
        this.pictureBox_ms_scan.TabStop = false;
        this.pictureBox_ms_scan.Visible = false;
        // 
        // DT_ModuleSelector
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(330, 240);
        this.Controls.Add(this.pictureBox_ms_scan);
        this.Controls.Add(this.labelEthernetModulesFound);
        this.Controls.Add(this.pictureBox_arrow_up);
        this.Controls.Add(this.pictureBox_mainModule);
        this.Controls.Add(this.btn_debug);
        this.Controls.Add(this.button_FindAndAddEthernetModules);
        this.Controls.Add(this.button_RescanAllModules);
        this.Controls.Add(this.listBox_modules);
        this.Controls.Add(this.groupBox_border);
        this.Controls.Add(this.label_moduleHeadline);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "DT_ModuleSelector";
        this.Text = "DT_MainModule";
        this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DT_ModuleSelector_MouseClick);
        this.MouseLeave += new System.EventHandler(this.DT_ModuleSelector_MouseLeave);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_arrow_up)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_enc_none)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_enc_admin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_enc_user)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_arrow_down)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_info)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_status_error)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_status_ok)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_status_bootloader)).EndInit();
        this.groupBox_border.ResumeLayout(false);
        this.groupBox_border.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mainModule)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ms_scan)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.PictureBox pictureBox_mainModule;
    public System.Windows.Forms.ListBox listBox_modules;
    private System.Windows.Forms.Label label_moduleHeadline;
    private System.Windows.Forms.PictureBox pictureBox_arrow_down;
    public System.Windows.Forms.Button button_RescanAllModules;
    private System.Windows.Forms.PictureBox pictureBox_info;
    private System.Windows.Forms.PictureBox pictureBox_status_ok;
    private System.Windows.Forms.PictureBox pictureBox_arrow_up;
    private System.Windows.Forms.PictureBox pictureBox_status_bootloader;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Button btn_debug;
    private System.Windows.Forms.GroupBox groupBox_border;
    public System.Windows.Forms.Label label_moduleStatus;
    private System.Windows.Forms.ToolTip toolTip_listBox_modules;
    private System.Windows.Forms.PictureBox pictureBox_status_error;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip_moduleList;
    public System.Windows.Forms.Label label_moduleVersion;
    private System.Windows.Forms.Button button_FindAndAddEthernetModules;
    private System.Windows.Forms.Label labelEthernetModulesFound;
    private System.Windows.Forms.PictureBox pictureBox_enc_admin;
    private System.Windows.Forms.PictureBox pictureBox_enc_none;
    private System.Windows.Forms.PictureBox pictureBox_enc_user;
    private System.Windows.Forms.PictureBox pictureBox_ms_scan;
}
