partial class FormMain
{
    /// <summary>
    /// 
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Designer components are released only when disposing explicitly.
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
        this.menuStrip1 = new System.Windows.Forms.MenuStrip();
        this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.transfereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.loadFromModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.saveToModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.diagnosticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.cANStatisitcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.onlineDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.label1 = new System.Windows.Forms.Label();
        this.lbl_general_overview = new System.Windows.Forms.Label();
        this.btn_general_edit = new System.Windows.Forms.Button();
        this.btn_tx0_edit = new System.Windows.Forms.Button();
        this.lbl_tx0_overview = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.btn_tx1_edit = new System.Windows.Forms.Button();
        this.lbl_tx1_overview = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.btn_tx3_edit = new System.Windows.Forms.Button();
        this.lbl_tx3_overview = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.btn_tx2_edit = new System.Windows.Forms.Button();
        this.lbl_tx2_overview = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.btn_rx3_edit = new System.Windows.Forms.Button();
        this.lbl_rx3_overview = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.btn_rx2_edit = new System.Windows.Forms.Button();
        this.lbl_rx2_overview = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.btn_rx1_edit = new System.Windows.Forms.Button();
        this.lbl_rx1_overview = new System.Windows.Forms.Label();
        this.label14 = new System.Windows.Forms.Label();
        this.btn_rx0_edit = new System.Windows.Forms.Button();
        this.lbl_rx0_overview = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.btn_io_edit = new System.Windows.Forms.Button();
        this.lbl_io_overview0 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.lbl_io_overview1 = new System.Windows.Forms.Label();
        this.lbl_io_overview2 = new System.Windows.Forms.Label();
        this.lbl_io_overview3 = new System.Windows.Forms.Label();
        this.gp_tx = new System.Windows.Forms.GroupBox();
        this.gp_general = new System.Windows.Forms.GroupBox();
        this.lbl_general_can_mode = new System.Windows.Forms.Label();
        this.gp_no_config = new System.Windows.Forms.GroupBox();
        this.btn_load_config_file = new System.Windows.Forms.Button();
        this.btn_new_config = new System.Windows.Forms.Button();
        this.btn_load_config_module = new System.Windows.Forms.Button();
        this.gp_rx = new System.Windows.Forms.GroupBox();
        this.gp_io = new System.Windows.Forms.GroupBox();
        this.comboBox_write_mode = new System.Windows.Forms.ComboBox();
        this.label_write_mode = new System.Windows.Forms.Label();
        this.menuStrip1.SuspendLayout();
        this.gp_tx.SuspendLayout();
        this.gp_general.SuspendLayout();
        this.gp_no_config.SuspendLayout();
        this.gp_rx.SuspendLayout();
        this.gp_io.SuspendLayout();
        this.SuspendLayout();
        // 
        // menuStrip1
        // 
        this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.transfereToolStripMenuItem,
            this.diagnosticToolStripMenuItem,
            this.helpToolStripMenuItem});
        this.menuStrip1.Location = new System.Drawing.Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new System.Drawing.Size(984, 24);
        this.menuStrip1.TabIndex = 1;
        this.menuStrip1.Text = "menuStrip1";
        // 
        // fileToolStripMenuItem
        // 
        this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.closeToolStripMenuItem});
        this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
        this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
        this.fileToolStripMenuItem.Text = "File";
        // 
        // newToolStripMenuItem
        // 
        this.newToolStripMenuItem.Name = "newToolStripMenuItem";
        this.newToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
        this.newToolStripMenuItem.Text = "New";
        this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
        // 
        // loadToolStripMenuItem
        // 
        this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
        this.loadToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
        this.loadToolStripMenuItem.Text = "Load";
        this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
        // 
        // saveToolStripMenuItem
        // 
        this.saveToolStripMenuItem.Enabled = false;
        this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
        this.saveToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
        this.saveToolStripMenuItem.Text = "Save";
        this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
        // 
        // saveAsToolStripMenuItem
        // 
        this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
        this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
        this.saveAsToolStripMenuItem.Text = "Save As";
        this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
        // 
        // closeToolStripMenuItem
        // 
        this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
        this.closeToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
        this.closeToolStripMenuItem.Text = "Close";
        this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
        // 
        // transfereToolStripMenuItem
        // 
        this.transfereToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFromModuleToolStripMenuItem,
            this.saveToModuleToolStripMenuItem});
        this.transfereToolStripMenuItem.Name = "transfereToolStripMenuItem";
        this.transfereToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
        this.transfereToolStripMenuItem.Text = "Transfer";
        // 
        // loadFromModuleToolStripMenuItem
        // 
        this.loadFromModuleToolStripMenuItem.Name = "loadFromModuleToolStripMenuItem";
        this.loadFromModuleToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
        this.loadFromModuleToolStripMenuItem.Text = "Load from Module";
        this.loadFromModuleToolStripMenuItem.Click += new System.EventHandler(this.loadFromModuleToolStripMenuItem_Click);
        // 
        // saveToModuleToolStripMenuItem
        // 
        this.saveToModuleToolStripMenuItem.Name = "saveToModuleToolStripMenuItem";
        this.saveToModuleToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
        this.saveToModuleToolStripMenuItem.Text = "Save to Module";
        this.saveToModuleToolStripMenuItem.Click += new System.EventHandler(this.saveToModuleToolStripMenuItem_Click);
        // 
        // diagnosticToolStripMenuItem
        // 
        this.diagnosticToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cANStatisitcToolStripMenuItem});
        this.diagnosticToolStripMenuItem.Name = "diagnosticToolStripMenuItem";
        this.diagnosticToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
        this.diagnosticToolStripMenuItem.Text = "Diagnostic";
        // 
        // cANStatisitcToolStripMenuItem
        // 
        this.cANStatisitcToolStripMenuItem.Name = "cANStatisitcToolStripMenuItem";
        this.cANStatisitcToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
        this.cANStatisitcToolStripMenuItem.Text = "CAN Statistic";
        this.cANStatisitcToolStripMenuItem.Click += new System.EventHandler(this.cANStatisitcToolStripMenuItem_Click);
        // 
        // helpToolStripMenuItem
        // 
        this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.onlineDocumentationToolStripMenuItem});
        this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
        this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
        this.helpToolStripMenuItem.Text = "Help";
        // 
        // aboutToolStripMenuItem
        // 
        this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
        this.aboutToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
        this.aboutToolStripMenuItem.Text = "About";
        this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
        // 
        // onlineDocumentationToolStripMenuItem
        // 
        this.onlineDocumentationToolStripMenuItem.Enabled = false;
        this.onlineDocumentationToolStripMenuItem.Name = "onlineDocumentationToolStripMenuItem";
        this.onlineDocumentationToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
        this.onlineDocumentationToolStripMenuItem.Text = "Online Documentation";
        this.onlineDocumentationToolStripMenuItem.Click += new System.EventHandler(this.onlineDocumentationToolStripMenuItem_Click);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.Location = new System.Drawing.Point(6, 20);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(44, 13);
        this.label1.TabIndex = 2;
        this.label1.Text = "General";
        // 
        // lbl_general_overview
        // 
        this.lbl_general_overview.AutoSize = true;
        this.lbl_general_overview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_general_overview.Location = new System.Drawing.Point(85, 20);
        this.lbl_general_overview.Name = "lbl_general_overview";
        this.lbl_general_overview.Size = new System.Drawing.Size(10, 13);
        this.lbl_general_overview.TabIndex = 3;
        this.lbl_general_overview.Text = "-";
        // 
        // btn_general_edit
        // 
        this.btn_general_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_general_edit.Location = new System.Drawing.Point(328, 15);
        this.btn_general_edit.Name = "btn_general_edit";
        this.btn_general_edit.Size = new System.Drawing.Size(75, 23);
        this.btn_general_edit.TabIndex = 5;
        this.btn_general_edit.Text = "Edit";
        this.btn_general_edit.UseVisualStyleBackColor = true;
        this.btn_general_edit.Click += new System.EventHandler(this.btn_general_edit_Click);
        // 
        // btn_tx0_edit
        // 
        this.btn_tx0_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_tx0_edit.Location = new System.Drawing.Point(328, 15);
        this.btn_tx0_edit.Name = "btn_tx0_edit";
        this.btn_tx0_edit.Size = new System.Drawing.Size(75, 23);
        this.btn_tx0_edit.TabIndex = 10;
        this.btn_tx0_edit.Text = "Edit";
        this.btn_tx0_edit.UseVisualStyleBackColor = true;
        this.btn_tx0_edit.Click += new System.EventHandler(this.btn_tx0_edit_Click);
        // 
        // lbl_tx0_overview
        // 
        this.lbl_tx0_overview.AutoSize = true;
        this.lbl_tx0_overview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_tx0_overview.Location = new System.Drawing.Point(85, 20);
        this.lbl_tx0_overview.Name = "lbl_tx0_overview";
        this.lbl_tx0_overview.Size = new System.Drawing.Size(10, 13);
        this.lbl_tx0_overview.TabIndex = 9;
        this.lbl_tx0_overview.Text = "-";
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label7.Location = new System.Drawing.Point(6, 20);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(30, 13);
        this.label7.TabIndex = 8;
        this.label7.Text = "TX-1";
        // 
        // btn_tx1_edit
        // 
        this.btn_tx1_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_tx1_edit.Location = new System.Drawing.Point(328, 45);
        this.btn_tx1_edit.Name = "btn_tx1_edit";
        this.btn_tx1_edit.Size = new System.Drawing.Size(75, 23);
        this.btn_tx1_edit.TabIndex = 13;
        this.btn_tx1_edit.Text = "Edit";
        this.btn_tx1_edit.UseVisualStyleBackColor = true;
        this.btn_tx1_edit.Click += new System.EventHandler(this.btn_tx1_edit_Click);
        // 
        // lbl_tx1_overview
        // 
        this.lbl_tx1_overview.AutoSize = true;
        this.lbl_tx1_overview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_tx1_overview.Location = new System.Drawing.Point(85, 50);
        this.lbl_tx1_overview.Name = "lbl_tx1_overview";
        this.lbl_tx1_overview.Size = new System.Drawing.Size(10, 13);
        this.lbl_tx1_overview.TabIndex = 12;
        this.lbl_tx1_overview.Text = "-";
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label8.Location = new System.Drawing.Point(6, 50);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(30, 13);
        this.label8.TabIndex = 11;
        this.label8.Text = "TX-2";
        // 
        // btn_tx3_edit
        // 
        this.btn_tx3_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_tx3_edit.Location = new System.Drawing.Point(328, 105);
        this.btn_tx3_edit.Name = "btn_tx3_edit";
        this.btn_tx3_edit.Size = new System.Drawing.Size(75, 23);
        this.btn_tx3_edit.TabIndex = 19;
        this.btn_tx3_edit.Text = "Edit";
        this.btn_tx3_edit.UseVisualStyleBackColor = true;
        this.btn_tx3_edit.Click += new System.EventHandler(this.btn_tx3_edit_Click);
        // 
        // lbl_tx3_overview
        // 
        this.lbl_tx3_overview.AutoSize = true;
        this.lbl_tx3_overview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_tx3_overview.Location = new System.Drawing.Point(85, 110);
        this.lbl_tx3_overview.Name = "lbl_tx3_overview";
        this.lbl_tx3_overview.Size = new System.Drawing.Size(10, 13);
        this.lbl_tx3_overview.TabIndex = 18;
        this.lbl_tx3_overview.Text = "-";
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label9.Location = new System.Drawing.Point(6, 110);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(30, 13);
        this.label9.TabIndex = 17;
        this.label9.Text = "TX-4";
        // 
        // btn_tx2_edit
        // 
        this.btn_tx2_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_tx2_edit.Location = new System.Drawing.Point(328, 75);
        this.btn_tx2_edit.Name = "btn_tx2_edit";
        this.btn_tx2_edit.Size = new System.Drawing.Size(75, 23);
        this.btn_tx2_edit.TabIndex = 16;
        this.btn_tx2_edit.Text = "Edit";
        this.btn_tx2_edit.UseVisualStyleBackColor = true;
        this.btn_tx2_edit.Click += new System.EventHandler(this.btn_tx2_edit_Click);
        // 
        // lbl_tx2_overview
        // 
        this.lbl_tx2_overview.AutoSize = true;
        this.lbl_tx2_overview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_tx2_overview.Location = new System.Drawing.Point(85, 80);
        this.lbl_tx2_overview.Name = "lbl_tx2_overview";
        this.lbl_tx2_overview.Size = new System.Drawing.Size(10, 13);
        this.lbl_tx2_overview.TabIndex = 15;
        this.lbl_tx2_overview.Text = "-";
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label11.Location = new System.Drawing.Point(6, 80);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(30, 13);
        this.label11.TabIndex = 14;
        this.label11.Text = "TX-3";
        // 
        // btn_rx3_edit
        // 
        this.btn_rx3_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_rx3_edit.Location = new System.Drawing.Point(328, 105);
        this.btn_rx3_edit.Name = "btn_rx3_edit";
        this.btn_rx3_edit.Size = new System.Drawing.Size(75, 23);
        this.btn_rx3_edit.TabIndex = 32;
        this.btn_rx3_edit.Text = "Edit";
        this.btn_rx3_edit.UseVisualStyleBackColor = true;
        this.btn_rx3_edit.Click += new System.EventHandler(this.btn_rx3_edit_Click);
        // 
        // lbl_rx3_overview
        // 
        this.lbl_rx3_overview.AutoSize = true;
        this.lbl_rx3_overview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_rx3_overview.Location = new System.Drawing.Point(85, 110);
        this.lbl_rx3_overview.Name = "lbl_rx3_overview";
        this.lbl_rx3_overview.Size = new System.Drawing.Size(10, 13);
        this.lbl_rx3_overview.TabIndex = 31;
        this.lbl_rx3_overview.Text = "-";
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label6.Location = new System.Drawing.Point(6, 110);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(31, 13);
        this.label6.TabIndex = 30;
        this.label6.Text = "RX-4";
        // 
        // btn_rx2_edit
        // 
        this.btn_rx2_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_rx2_edit.Location = new System.Drawing.Point(328, 75);
        this.btn_rx2_edit.Name = "btn_rx2_edit";
        this.btn_rx2_edit.Size = new System.Drawing.Size(75, 23);
        this.btn_rx2_edit.TabIndex = 29;
        this.btn_rx2_edit.Text = "Edit";
        this.btn_rx2_edit.UseVisualStyleBackColor = true;
        this.btn_rx2_edit.Click += new System.EventHandler(this.btn_rx2_edit_Click);
        // 
        // lbl_rx2_overview
        // 
        this.lbl_rx2_overview.AutoSize = true;
        this.lbl_rx2_overview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_rx2_overview.Location = new System.Drawing.Point(85, 80);
        this.lbl_rx2_overview.Name = "lbl_rx2_overview";
        this.lbl_rx2_overview.Size = new System.Drawing.Size(10, 13);
        this.lbl_rx2_overview.TabIndex = 28;
        this.lbl_rx2_overview.Text = "-";
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label12.Location = new System.Drawing.Point(6, 80);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(31, 13);
        this.label12.TabIndex = 27;
        this.label12.Text = "RX-3";
        // 
        // btn_rx1_edit
        // 
        this.btn_rx1_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_rx1_edit.Location = new System.Drawing.Point(328, 45);
        this.btn_rx1_edit.Name = "btn_rx1_edit";
        this.btn_rx1_edit.Size = new System.Drawing.Size(75, 23);
        this.btn_rx1_edit.TabIndex = 26;
        this.btn_rx1_edit.Text = "Edit";
        this.btn_rx1_edit.UseVisualStyleBackColor = true;
        this.btn_rx1_edit.Click += new System.EventHandler(this.btn_rx1_edit_Click);
        // 
        // lbl_rx1_overview
        // 
        this.lbl_rx1_overview.AutoSize = true;
        this.lbl_rx1_overview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_rx1_overview.Location = new System.Drawing.Point(85, 50);
        this.lbl_rx1_overview.Name = "lbl_rx1_overview";
        this.lbl_rx1_overview.Size = new System.Drawing.Size(10, 13);
        this.lbl_rx1_overview.TabIndex = 25;
        this.lbl_rx1_overview.Text = "-";
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label14.Location = new System.Drawing.Point(6, 50);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(31, 13);
        this.label14.TabIndex = 24;
        this.label14.Text = "RX-2";
        // 
        // btn_rx0_edit
        // 
        this.btn_rx0_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_rx0_edit.Location = new System.Drawing.Point(328, 15);
        this.btn_rx0_edit.Name = "btn_rx0_edit";
        this.btn_rx0_edit.Size = new System.Drawing.Size(75, 23);
        this.btn_rx0_edit.TabIndex = 23;
        this.btn_rx0_edit.Text = "Edit";
        this.btn_rx0_edit.UseVisualStyleBackColor = true;
        this.btn_rx0_edit.Click += new System.EventHandler(this.btn_rx0_edit_Click);
        // 
        // lbl_rx0_overview
        // 
        this.lbl_rx0_overview.AutoSize = true;
        this.lbl_rx0_overview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_rx0_overview.Location = new System.Drawing.Point(85, 20);
        this.lbl_rx0_overview.Name = "lbl_rx0_overview";
        this.lbl_rx0_overview.Size = new System.Drawing.Size(10, 13);
        this.lbl_rx0_overview.TabIndex = 22;
        this.lbl_rx0_overview.Text = "-";
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label16.Location = new System.Drawing.Point(6, 20);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(31, 13);
        this.label16.TabIndex = 21;
        this.label16.Text = "RX-1";
        // 
        // btn_io_edit
        // 
        this.btn_io_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_io_edit.Location = new System.Drawing.Point(328, 15);
        this.btn_io_edit.Name = "btn_io_edit";
        this.btn_io_edit.Size = new System.Drawing.Size(75, 23);
        this.btn_io_edit.TabIndex = 35;
        this.btn_io_edit.Text = "Edit";
        this.btn_io_edit.UseVisualStyleBackColor = true;
        this.btn_io_edit.Click += new System.EventHandler(this.btn_io_edit_Click);
        // 
        // lbl_io_overview0
        // 
        this.lbl_io_overview0.AutoSize = true;
        this.lbl_io_overview0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_io_overview0.Location = new System.Drawing.Point(85, 20);
        this.lbl_io_overview0.Name = "lbl_io_overview0";
        this.lbl_io_overview0.Size = new System.Drawing.Size(10, 13);
        this.lbl_io_overview0.TabIndex = 34;
        this.lbl_io_overview0.Text = "-";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label4.Location = new System.Drawing.Point(6, 20);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(40, 13);
        this.label4.TabIndex = 33;
        this.label4.Text = "I/O Init";
        // 
        // lbl_io_overview1
        // 
        this.lbl_io_overview1.AutoSize = true;
        this.lbl_io_overview1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_io_overview1.Location = new System.Drawing.Point(85, 50);
        this.lbl_io_overview1.Name = "lbl_io_overview1";
        this.lbl_io_overview1.Size = new System.Drawing.Size(10, 13);
        this.lbl_io_overview1.TabIndex = 36;
        this.lbl_io_overview1.Text = "-";
        // 
        // lbl_io_overview2
        // 
        this.lbl_io_overview2.AutoSize = true;
        this.lbl_io_overview2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_io_overview2.Location = new System.Drawing.Point(85, 80);
        this.lbl_io_overview2.Name = "lbl_io_overview2";
        this.lbl_io_overview2.Size = new System.Drawing.Size(10, 13);
        this.lbl_io_overview2.TabIndex = 37;
        this.lbl_io_overview2.Text = "-";
        // 
        // lbl_io_overview3
        // 
        this.lbl_io_overview3.AutoSize = true;
        this.lbl_io_overview3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_io_overview3.Location = new System.Drawing.Point(85, 110);
        this.lbl_io_overview3.Name = "lbl_io_overview3";
        this.lbl_io_overview3.Size = new System.Drawing.Size(10, 13);
        this.lbl_io_overview3.TabIndex = 38;
        this.lbl_io_overview3.Text = "-";
        // 
        // gp_tx
        // 
        this.gp_tx.Controls.Add(this.label7);
        this.gp_tx.Controls.Add(this.lbl_tx0_overview);
        this.gp_tx.Controls.Add(this.btn_tx0_edit);
        this.gp_tx.Controls.Add(this.label8);
        this.gp_tx.Controls.Add(this.lbl_tx1_overview);
        this.gp_tx.Controls.Add(this.btn_tx1_edit);
        this.gp_tx.Controls.Add(this.label11);
        this.gp_tx.Controls.Add(this.lbl_tx2_overview);
        this.gp_tx.Controls.Add(this.btn_tx2_edit);
        this.gp_tx.Controls.Add(this.label9);
        this.gp_tx.Controls.Add(this.lbl_tx3_overview);
        this.gp_tx.Controls.Add(this.btn_tx3_edit);
        this.gp_tx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gp_tx.Location = new System.Drawing.Point(12, 345);
        this.gp_tx.Name = "gp_tx";
        this.gp_tx.Size = new System.Drawing.Size(436, 140);
        this.gp_tx.TabIndex = 39;
        this.gp_tx.TabStop = false;
        this.gp_tx.Text = "TX-Modes";
        // 
        // gp_general
        // 
        this.gp_general.Controls.Add(this.lbl_general_can_mode);
        this.gp_general.Controls.Add(this.label1);
        this.gp_general.Controls.Add(this.lbl_general_overview);
        this.gp_general.Controls.Add(this.btn_general_edit);
        this.gp_general.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gp_general.Location = new System.Drawing.Point(12, 113);
        this.gp_general.Name = "gp_general";
        this.gp_general.Size = new System.Drawing.Size(436, 80);
        this.gp_general.TabIndex = 40;
        this.gp_general.TabStop = false;
        this.gp_general.Text = "Configuration";
        // 
        // lbl_general_can_mode
        // 
        this.lbl_general_can_mode.AutoSize = true;
        this.lbl_general_can_mode.Location = new System.Drawing.Point(6, 50);
        this.lbl_general_can_mode.Name = "lbl_general_can_mode";
        this.lbl_general_can_mode.Size = new System.Drawing.Size(11, 13);
        this.lbl_general_can_mode.TabIndex = 43;
        this.lbl_general_can_mode.Text = "-";
        // 
        // gp_no_config
        // 
        this.gp_no_config.Controls.Add(this.btn_load_config_file);
        this.gp_no_config.Controls.Add(this.btn_new_config);
        this.gp_no_config.Controls.Add(this.btn_load_config_module);
        this.gp_no_config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gp_no_config.Location = new System.Drawing.Point(12, 113);
        this.gp_no_config.Name = "gp_no_config";
        this.gp_no_config.Size = new System.Drawing.Size(436, 65);
        this.gp_no_config.TabIndex = 47;
        this.gp_no_config.TabStop = false;
        this.gp_no_config.Text = "No configuration selected!";
        // 
        // btn_load_config_file
        // 
        this.btn_load_config_file.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_load_config_file.Location = new System.Drawing.Point(304, 31);
        this.btn_load_config_file.Name = "btn_load_config_file";
        this.btn_load_config_file.Size = new System.Drawing.Size(107, 23);
        this.btn_load_config_file.TabIndex = 44;
        this.btn_load_config_file.Text = "Load from file";
        this.btn_load_config_file.UseVisualStyleBackColor = true;
        this.btn_load_config_file.Click += new System.EventHandler(this.btn_load_config_file_Click);
        // 
        // btn_new_config
        // 
        this.btn_new_config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_new_config.Location = new System.Drawing.Point(24, 31);
        this.btn_new_config.Name = "btn_new_config";
        this.btn_new_config.Size = new System.Drawing.Size(107, 23);
        this.btn_new_config.TabIndex = 43;
        this.btn_new_config.Text = "Create new";
        this.btn_new_config.UseVisualStyleBackColor = true;
        this.btn_new_config.Click += new System.EventHandler(this.btn_new_config_Click);
        // 
        // btn_load_config_module
        // 
        this.btn_load_config_module.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btn_load_config_module.Location = new System.Drawing.Point(164, 31);
        this.btn_load_config_module.Name = "btn_load_config_module";
        this.btn_load_config_module.Size = new System.Drawing.Size(107, 23);
        this.btn_load_config_module.TabIndex = 45;
        this.btn_load_config_module.Text = "Load from module";
        this.btn_load_config_module.UseVisualStyleBackColor = true;
        this.btn_load_config_module.Click += new System.EventHandler(this.btn_load_config_module_Click);
        // 
        // gp_rx
        // 
        this.gp_rx.Controls.Add(this.label16);
        this.gp_rx.Controls.Add(this.lbl_rx0_overview);
        this.gp_rx.Controls.Add(this.btn_rx0_edit);
        this.gp_rx.Controls.Add(this.label14);
        this.gp_rx.Controls.Add(this.lbl_rx1_overview);
        this.gp_rx.Controls.Add(this.btn_rx1_edit);
        this.gp_rx.Controls.Add(this.label12);
        this.gp_rx.Controls.Add(this.lbl_rx2_overview);
        this.gp_rx.Controls.Add(this.btn_rx2_edit);
        this.gp_rx.Controls.Add(this.btn_rx3_edit);
        this.gp_rx.Controls.Add(this.label6);
        this.gp_rx.Controls.Add(this.lbl_rx3_overview);
        this.gp_rx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gp_rx.Location = new System.Drawing.Point(12, 495);
        this.gp_rx.Name = "gp_rx";
        this.gp_rx.Size = new System.Drawing.Size(436, 140);
        this.gp_rx.TabIndex = 41;
        this.gp_rx.TabStop = false;
        this.gp_rx.Text = "RX-Modes";
        // 
        // gp_io
        // 
        this.gp_io.Controls.Add(this.label4);
        this.gp_io.Controls.Add(this.btn_io_edit);
        this.gp_io.Controls.Add(this.lbl_io_overview1);
        this.gp_io.Controls.Add(this.lbl_io_overview3);
        this.gp_io.Controls.Add(this.lbl_io_overview0);
        this.gp_io.Controls.Add(this.lbl_io_overview2);
        this.gp_io.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gp_io.Location = new System.Drawing.Point(12, 199);
        this.gp_io.Name = "gp_io";
        this.gp_io.Size = new System.Drawing.Size(436, 140);
        this.gp_io.TabIndex = 42;
        this.gp_io.TabStop = false;
        this.gp_io.Text = "Initialization";
        // 
        // comboBox_write_mode
        // 
        this.comboBox_write_mode.FormattingEnabled = true;
        this.comboBox_write_mode.Items.AddRange(new object[] {
            "Modul-Neustart",
            "Live"});
        this.comboBox_write_mode.Location = new System.Drawing.Point(504, 130);
        this.comboBox_write_mode.Name = "comboBox_write_mode";
        this.comboBox_write_mode.Size = new System.Drawing.Size(121, 21);
        this.comboBox_write_mode.TabIndex = 48;
        // 
        // label_write_mode
        // 
        this.label_write_mode.AutoSize = true;
        this.label_write_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_write_mode.Location = new System.Drawing.Point(501, 113);
        this.label_write_mode.Name = "label_write_mode";
        this.label_write_mode.Size = new System.Drawing.Size(86, 13);
        this.label_write_mode.TabIndex = 49;
        this.label_write_mode.Text = "Schreibmodus";
        // 
        // FormMain
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(984, 652);
        this.Controls.Add(this.label_write_mode);
        this.Controls.Add(this.comboBox_write_mode);
        this.Controls.Add(this.gp_no_config);
        this.Controls.Add(this.gp_io);
        this.Controls.Add(this.gp_rx);
        this.Controls.Add(this.gp_general);
        this.Controls.Add(this.gp_tx);
        this.Controls.Add(this.menuStrip1);
        this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(2)))), ((int)(((byte)(32)))));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MainMenuStrip = this.menuStrip1;
        this.MaximizeBox = false;
        this.Name = "FormMain";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "CAN-Configuration-Utility";
        this.Load += new System.EventHandler(this.Form1_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.gp_tx.ResumeLayout(false);
        this.gp_tx.PerformLayout();
        this.gp_general.ResumeLayout(false);
        this.gp_general.PerformLayout();
        this.gp_no_config.ResumeLayout(false);
        this.gp_rx.ResumeLayout(false);
        this.gp_rx.PerformLayout();
        this.gp_io.ResumeLayout(false);
        this.gp_io.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// The overview labels must keep their names lbl_txN_overview and lbl_rxN_overview, because
    /// ConfigToForm finds them by name.
    /// </summary>
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem transfereToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem loadFromModuleToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveToModuleToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem diagnosticToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lbl_general_overview;
    private System.Windows.Forms.Button btn_general_edit;
    private System.Windows.Forms.Button btn_tx0_edit;
    private System.Windows.Forms.Label lbl_tx0_overview;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Button btn_tx1_edit;
    private System.Windows.Forms.Label lbl_tx1_overview;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Button btn_tx3_edit;
    private System.Windows.Forms.Label lbl_tx3_overview;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Button btn_tx2_edit;
    private System.Windows.Forms.Label lbl_tx2_overview;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Button btn_rx3_edit;
    private System.Windows.Forms.Label lbl_rx3_overview;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button btn_rx2_edit;
    private System.Windows.Forms.Label lbl_rx2_overview;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Button btn_rx1_edit;
    private System.Windows.Forms.Label lbl_rx1_overview;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Button btn_rx0_edit;
    private System.Windows.Forms.Label lbl_rx0_overview;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Button btn_io_edit;
    private System.Windows.Forms.Label lbl_io_overview0;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label lbl_io_overview1;
    private System.Windows.Forms.Label lbl_io_overview2;
    private System.Windows.Forms.Label lbl_io_overview3;
    private System.Windows.Forms.GroupBox gp_tx;
    private System.Windows.Forms.GroupBox gp_general;
    private System.Windows.Forms.GroupBox gp_rx;
    private System.Windows.Forms.GroupBox gp_io;
    private System.Windows.Forms.Label lbl_general_can_mode;
    private System.Windows.Forms.ToolStripMenuItem cANStatisitcToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem onlineDocumentationToolStripMenuItem;
    private System.Windows.Forms.Button btn_new_config;
    private System.Windows.Forms.Button btn_load_config_file;
    private System.Windows.Forms.Button btn_load_config_module;
    private System.Windows.Forms.GroupBox gp_no_config;
    /// <summary>
    /// The selected index, not the text, decides how the module takes over a new configuration.
    /// </summary>
    private System.Windows.Forms.ComboBox comboBox_write_mode;
    private System.Windows.Forms.Label label_write_mode;
}
