namespace BASIQ1
{
    partial class FormConfigETH0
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigETH0));
            this.dataGridView_eth_devs = new System.Windows.Forms.DataGridView();
            this.tabControl_configETH = new FormConfigETH0.TabControlHideTabs();
            this.tabPage_scan = new System.Windows.Forms.TabPage();
            this.groupBox_bc_config = new System.Windows.Forms.GroupBox();
            this.textBox_bc_tcp_port = new System.Windows.Forms.TextBox();
            this.label_bc_tcp_port = new System.Windows.Forms.Label();
            this.label_bc_boardname = new System.Windows.Forms.Label();
            this.label_bc_net_mask = new System.Windows.Forms.Label();
            this.label_bc_ip_addr = new System.Windows.Forms.Label();
            this.checkBox_dhcp = new System.Windows.Forms.CheckBox();
            this.textBox_bc_boardname = new System.Windows.Forms.TextBox();
            this.textBox_bc_net_mask = new System.Windows.Forms.TextBox();
            this.textBox_bc_std_gtw = new System.Windows.Forms.TextBox();
            this.textBox_bc_ip_addr = new System.Windows.Forms.TextBox();
            this.label_bc_std_gtw = new System.Windows.Forms.Label();
            this.tabPage_config = new System.Windows.Forms.TabPage();
            this.panel_network_cfg = new System.Windows.Forms.Panel();
            this.label_module = new System.Windows.Forms.Label();
            this.checkBox_hostname = new System.Windows.Forms.CheckBox();
            this.comboBox_module = new System.Windows.Forms.ComboBox();
            this.label_ipaddr = new System.Windows.Forms.Label();
            this.textBox_enc_pw = new System.Windows.Forms.TextBox();
            this.label_timeout = new System.Windows.Forms.Label();
            this.label_enc_pw = new System.Windows.Forms.Label();
            this.label_port = new System.Windows.Forms.Label();
            this.label_enc_mode = new System.Windows.Forms.Label();
            this.checkBox_enabled = new System.Windows.Forms.CheckBox();
            this.comboBox_enc_mode = new System.Windows.Forms.ComboBox();
            this.textBox_ipaddr = new System.Windows.Forms.TextBox();
            this.textBox_port = new System.Windows.Forms.TextBox();
            this.textBox_timeout = new System.Windows.Forms.TextBox();
            this.label_config_error = new System.Windows.Forms.Label();
            this.tabPage_intern = new System.Windows.Forms.TabPage();
            this.button_dip_test = new System.Windows.Forms.Button();
            this.button_show_device_config = new System.Windows.Forms.Button();
            this.button_identify_0 = new System.Windows.Forms.Button();
            this.button_identify_10 = new System.Windows.Forms.Button();
            this.button_identify_5 = new System.Windows.Forms.Button();
            this.groupBox_connection_type = new System.Windows.Forms.GroupBox();
            this.radioButton_tcp = new System.Windows.Forms.RadioButton();
            this.radioButton_udp = new System.Windows.Forms.RadioButton();
            this.tabPage_ionames = new System.Windows.Forms.TabPage();
            this.panel_io_names = new System.Windows.Forms.Panel();
            this.label_range = new System.Windows.Forms.Label();
            this.label_names_b = new System.Windows.Forms.Label();
            this.comboBox_ChannelArea = new System.Windows.Forms.ComboBox();
            this.label_channels_b = new System.Windows.Forms.Label();
            this.comboBox_io_type = new System.Windows.Forms.ComboBox();
            this.label_line_2 = new System.Windows.Forms.Label();
            this.label_Namearea = new System.Windows.Forms.Label();
            this.label_names_a = new System.Windows.Forms.Label();
            this.tb_ch_name_0 = new System.Windows.Forms.TextBox();
            this.label_channels_a = new System.Windows.Forms.Label();
            this.tb_ch_name_7 = new System.Windows.Forms.TextBox();
            this.label_Name0 = new System.Windows.Forms.Label();
            this.tb_ch_name_1 = new System.Windows.Forms.TextBox();
            this.label_Name2 = new System.Windows.Forms.Label();
            this.tb_ch_name_6 = new System.Windows.Forms.TextBox();
            this.label_Name1 = new System.Windows.Forms.Label();
            this.tb_ch_name_2 = new System.Windows.Forms.TextBox();
            this.label_Name3 = new System.Windows.Forms.Label();
            this.tb_ch_name_5 = new System.Windows.Forms.TextBox();
            this.label_Name4 = new System.Windows.Forms.Label();
            this.tb_ch_name_3 = new System.Windows.Forms.TextBox();
            this.label_Name5 = new System.Windows.Forms.Label();
            this.tb_ch_name_4 = new System.Windows.Forms.TextBox();
            this.label_Name6 = new System.Windows.Forms.Label();
            this.label_Name7 = new System.Windows.Forms.Label();
            this.pictureBox_scan = new System.Windows.Forms.PictureBox();
            this.label_header = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_eth_devs)).BeginInit();
            this.tabControl_configETH.SuspendLayout();
            this.tabPage_scan.SuspendLayout();
            this.groupBox_bc_config.SuspendLayout();
            this.tabPage_config.SuspendLayout();
            this.panel_network_cfg.SuspendLayout();
            this.tabPage_intern.SuspendLayout();
            this.groupBox_connection_type.SuspendLayout();
            this.tabPage_ionames.SuspendLayout();
            this.panel_io_names.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_scan)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_eth_devs
            // 
            this.dataGridView_eth_devs.Location = new System.Drawing.Point(12, 6);
            this.dataGridView_eth_devs.Name = "dataGridView_eth_devs";
            this.dataGridView_eth_devs.Size = new System.Drawing.Size(515, 265);
            this.dataGridView_eth_devs.TabIndex = 0;
            this.dataGridView_eth_devs.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_eth_devs_CellMouseUp);
            this.dataGridView_eth_devs.Sorted += new System.EventHandler(this.dataGridView_eth_devs_Sorted);
            this.dataGridView_eth_devs.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_eth_devs_CellClick);
            // 
            // tabControl_configETH
            // 
            this.tabControl_configETH.Controls.Add(this.tabPage_scan);
            this.tabControl_configETH.Controls.Add(this.tabPage_config);
            this.tabControl_configETH.Controls.Add(this.tabPage_intern);
            this.tabControl_configETH.Controls.Add(this.tabPage_ionames);
            this.tabControl_configETH.Location = new System.Drawing.Point(0, 31);
            this.tabControl_configETH.Name = "tabControl_configETH";
            this.tabControl_configETH.SelectedIndex = 0;
            this.tabControl_configETH.Size = new System.Drawing.Size(930, 298);
            this.tabControl_configETH.TabIndex = 9;
            this.tabControl_configETH.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_scan
            // 
            this.tabPage_scan.Controls.Add(this.groupBox_bc_config);
            this.tabPage_scan.Controls.Add(this.dataGridView_eth_devs);
            this.tabPage_scan.Location = new System.Drawing.Point(4, 22);
            this.tabPage_scan.Name = "tabPage_scan";
            this.tabPage_scan.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_scan.Size = new System.Drawing.Size(922, 272);
            this.tabPage_scan.TabIndex = 0;
            this.tabPage_scan.Text = "Scan ETH";
            this.tabPage_scan.UseVisualStyleBackColor = true;
            // 
            // groupBox_bc_config
            // 
            this.groupBox_bc_config.BackColor = System.Drawing.Color.White;
            this.groupBox_bc_config.Controls.Add(this.textBox_bc_tcp_port);
            this.groupBox_bc_config.Controls.Add(this.label_bc_tcp_port);
            this.groupBox_bc_config.Controls.Add(this.label_bc_boardname);
            this.groupBox_bc_config.Controls.Add(this.label_bc_net_mask);
            this.groupBox_bc_config.Controls.Add(this.label_bc_ip_addr);
            this.groupBox_bc_config.Controls.Add(this.checkBox_dhcp);
            this.groupBox_bc_config.Controls.Add(this.textBox_bc_boardname);
            this.groupBox_bc_config.Controls.Add(this.textBox_bc_net_mask);
            this.groupBox_bc_config.Controls.Add(this.textBox_bc_std_gtw);
            this.groupBox_bc_config.Controls.Add(this.textBox_bc_ip_addr);
            this.groupBox_bc_config.Controls.Add(this.label_bc_std_gtw);
            this.groupBox_bc_config.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_bc_config.Location = new System.Drawing.Point(548, 6);
            this.groupBox_bc_config.Name = "groupBox_bc_config";
            this.groupBox_bc_config.Size = new System.Drawing.Size(368, 265);
            this.groupBox_bc_config.TabIndex = 91;
            this.groupBox_bc_config.TabStop = false;
            this.groupBox_bc_config.Text = "Aktuelle Produkt Konfiguration";
            // 
            // textBox_bc_tcp_port
            // 
            this.textBox_bc_tcp_port.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_bc_tcp_port.Location = new System.Drawing.Point(138, 198);
            this.textBox_bc_tcp_port.Name = "textBox_bc_tcp_port";
            this.textBox_bc_tcp_port.Size = new System.Drawing.Size(131, 26);
            this.textBox_bc_tcp_port.TabIndex = 90;
            this.textBox_bc_tcp_port.TextChanged += new System.EventHandler(this.module_config_changed);
            // 
            // label_bc_tcp_port
            // 
            this.label_bc_tcp_port.AutoSize = true;
            this.label_bc_tcp_port.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_bc_tcp_port.Location = new System.Drawing.Point(6, 201);
            this.label_bc_tcp_port.Name = "label_bc_tcp_port";
            this.label_bc_tcp_port.Size = new System.Drawing.Size(77, 19);
            this.label_bc_tcp_port.TabIndex = 89;
            this.label_bc_tcp_port.Text = "TCP-Port";
            // 
            // label_bc_boardname
            // 
            this.label_bc_boardname.AutoSize = true;
            this.label_bc_boardname.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_bc_boardname.Location = new System.Drawing.Point(6, 29);
            this.label_bc_boardname.Name = "label_bc_boardname";
            this.label_bc_boardname.Size = new System.Drawing.Size(100, 19);
            this.label_bc_boardname.TabIndex = 79;
            this.label_bc_boardname.Text = "Board Name";
            // 
            // label_bc_net_mask
            // 
            this.label_bc_net_mask.AutoSize = true;
            this.label_bc_net_mask.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_bc_net_mask.Location = new System.Drawing.Point(6, 131);
            this.label_bc_net_mask.Name = "label_bc_net_mask";
            this.label_bc_net_mask.Size = new System.Drawing.Size(88, 19);
            this.label_bc_net_mask.TabIndex = 80;
            this.label_bc_net_mask.Text = "Netzmaske";
            // 
            // label_bc_ip_addr
            // 
            this.label_bc_ip_addr.AutoSize = true;
            this.label_bc_ip_addr.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_bc_ip_addr.Location = new System.Drawing.Point(6, 96);
            this.label_bc_ip_addr.Name = "label_bc_ip_addr";
            this.label_bc_ip_addr.Size = new System.Drawing.Size(91, 19);
            this.label_bc_ip_addr.TabIndex = 81;
            this.label_bc_ip_addr.Text = "IP-Adresse";
            // 
            // checkBox_dhcp
            // 
            this.checkBox_dhcp.AutoSize = true;
            this.checkBox_dhcp.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_dhcp.Location = new System.Drawing.Point(10, 61);
            this.checkBox_dhcp.Name = "checkBox_dhcp";
            this.checkBox_dhcp.Size = new System.Drawing.Size(336, 23);
            this.checkBox_dhcp.TabIndex = 88;
            this.checkBox_dhcp.Text = "IP-Adresse automatisch beziehen (DHCP)";
            this.checkBox_dhcp.UseVisualStyleBackColor = true;
            this.checkBox_dhcp.CheckedChanged += new System.EventHandler(this.checkBox_dhcp_CheckedChanged);
            // 
            // textBox_bc_boardname
            // 
            this.textBox_bc_boardname.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_bc_boardname.Location = new System.Drawing.Point(138, 26);
            this.textBox_bc_boardname.Name = "textBox_bc_boardname";
            this.textBox_bc_boardname.Size = new System.Drawing.Size(215, 26);
            this.textBox_bc_boardname.TabIndex = 82;
            this.textBox_bc_boardname.TextChanged += new System.EventHandler(this.module_config_changed);
            // 
            // textBox_bc_net_mask
            // 
            this.textBox_bc_net_mask.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_bc_net_mask.Location = new System.Drawing.Point(138, 128);
            this.textBox_bc_net_mask.Name = "textBox_bc_net_mask";
            this.textBox_bc_net_mask.Size = new System.Drawing.Size(131, 26);
            this.textBox_bc_net_mask.TabIndex = 83;
            this.textBox_bc_net_mask.TextChanged += new System.EventHandler(this.module_config_changed);
            // 
            // textBox_bc_std_gtw
            // 
            this.textBox_bc_std_gtw.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_bc_std_gtw.Location = new System.Drawing.Point(138, 163);
            this.textBox_bc_std_gtw.Name = "textBox_bc_std_gtw";
            this.textBox_bc_std_gtw.Size = new System.Drawing.Size(131, 26);
            this.textBox_bc_std_gtw.TabIndex = 86;
            this.textBox_bc_std_gtw.TextChanged += new System.EventHandler(this.module_config_changed);
            // 
            // textBox_bc_ip_addr
            // 
            this.textBox_bc_ip_addr.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_bc_ip_addr.Location = new System.Drawing.Point(138, 93);
            this.textBox_bc_ip_addr.Name = "textBox_bc_ip_addr";
            this.textBox_bc_ip_addr.Size = new System.Drawing.Size(131, 26);
            this.textBox_bc_ip_addr.TabIndex = 84;
            this.textBox_bc_ip_addr.TextChanged += new System.EventHandler(this.module_config_changed);
            // 
            // label_bc_std_gtw
            // 
            this.label_bc_std_gtw.AutoSize = true;
            this.label_bc_std_gtw.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_bc_std_gtw.Location = new System.Drawing.Point(6, 166);
            this.label_bc_std_gtw.Name = "label_bc_std_gtw";
            this.label_bc_std_gtw.Size = new System.Drawing.Size(107, 19);
            this.label_bc_std_gtw.TabIndex = 85;
            this.label_bc_std_gtw.Text = "Std.-Gateway";
            // 
            // tabPage_config
            // 
            this.tabPage_config.Controls.Add(this.panel_network_cfg);
            this.tabPage_config.Controls.Add(this.label_config_error);
            this.tabPage_config.Location = new System.Drawing.Point(4, 22);
            this.tabPage_config.Name = "tabPage_config";
            this.tabPage_config.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_config.Size = new System.Drawing.Size(922, 272);
            this.tabPage_config.TabIndex = 1;
            this.tabPage_config.Text = "Konfiguration";
            this.tabPage_config.UseVisualStyleBackColor = true;
            // 
            // panel_network_cfg
            // 
            this.panel_network_cfg.Controls.Add(this.label_module);
            this.panel_network_cfg.Controls.Add(this.checkBox_hostname);
            this.panel_network_cfg.Controls.Add(this.comboBox_module);
            this.panel_network_cfg.Controls.Add(this.label_ipaddr);
            this.panel_network_cfg.Controls.Add(this.textBox_enc_pw);
            this.panel_network_cfg.Controls.Add(this.label_timeout);
            this.panel_network_cfg.Controls.Add(this.label_enc_pw);
            this.panel_network_cfg.Controls.Add(this.label_port);
            this.panel_network_cfg.Controls.Add(this.label_enc_mode);
            this.panel_network_cfg.Controls.Add(this.checkBox_enabled);
            this.panel_network_cfg.Controls.Add(this.comboBox_enc_mode);
            this.panel_network_cfg.Controls.Add(this.textBox_ipaddr);
            this.panel_network_cfg.Controls.Add(this.textBox_port);
            this.panel_network_cfg.Controls.Add(this.textBox_timeout);
            this.panel_network_cfg.Location = new System.Drawing.Point(10, 16);
            this.panel_network_cfg.Name = "panel_network_cfg";
            this.panel_network_cfg.Size = new System.Drawing.Size(889, 214);
            this.panel_network_cfg.TabIndex = 85;
            // 
            // label_module
            // 
            this.label_module.AutoSize = true;
            this.label_module.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_module.Location = new System.Drawing.Point(2, 5);
            this.label_module.Name = "label_module";
            this.label_module.Size = new System.Drawing.Size(116, 19);
            this.label_module.TabIndex = 68;
            this.label_module.Text = "Modul Auswahl";
            // 
            // checkBox_hostname
            // 
            this.checkBox_hostname.AutoSize = true;
            this.checkBox_hostname.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_hostname.Location = new System.Drawing.Point(130, 46);
            this.checkBox_hostname.Name = "checkBox_hostname";
            this.checkBox_hostname.Size = new System.Drawing.Size(183, 23);
            this.checkBox_hostname.TabIndex = 84;
            this.checkBox_hostname.Text = "Hostname verwenden";
            this.checkBox_hostname.UseVisualStyleBackColor = true;
            this.checkBox_hostname.CheckedChanged += new System.EventHandler(this.checkBox_hostname_CheckedChanged);
            // 
            // comboBox_module
            // 
            this.comboBox_module.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_module.Font = new System.Drawing.Font("Arial", 12.25F);
            this.comboBox_module.FormattingEnabled = true;
            this.comboBox_module.Location = new System.Drawing.Point(130, 2);
            this.comboBox_module.Name = "comboBox_module";
            this.comboBox_module.Size = new System.Drawing.Size(175, 26);
            this.comboBox_module.TabIndex = 65;
            this.comboBox_module.SelectedIndexChanged += new System.EventHandler(this.GUIClickEventETHModuleNrChanged);
            // 
            // label_ipaddr
            // 
            this.label_ipaddr.AutoSize = true;
            this.label_ipaddr.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_ipaddr.Location = new System.Drawing.Point(2, 92);
            this.label_ipaddr.Name = "label_ipaddr";
            this.label_ipaddr.Size = new System.Drawing.Size(89, 19);
            this.label_ipaddr.TabIndex = 69;
            this.label_ipaddr.Text = "IP Adresse";
            // 
            // textBox_enc_pw
            // 
            this.textBox_enc_pw.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_enc_pw.Location = new System.Drawing.Point(452, 127);
            this.textBox_enc_pw.Name = "textBox_enc_pw";
            this.textBox_enc_pw.PasswordChar = '*';
            this.textBox_enc_pw.Size = new System.Drawing.Size(141, 26);
            this.textBox_enc_pw.TabIndex = 82;
            this.textBox_enc_pw.TextChanged += new System.EventHandler(this.textBox_enc_pw_TextChanged);
            // 
            // label_timeout
            // 
            this.label_timeout.AutoSize = true;
            this.label_timeout.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_timeout.Location = new System.Drawing.Point(2, 167);
            this.label_timeout.Name = "label_timeout";
            this.label_timeout.Size = new System.Drawing.Size(119, 19);
            this.label_timeout.TabIndex = 70;
            this.label_timeout.Text = "Timeout [msec]";
            // 
            // label_enc_pw
            // 
            this.label_enc_pw.AutoSize = true;
            this.label_enc_pw.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_enc_pw.Location = new System.Drawing.Point(317, 130);
            this.label_enc_pw.Name = "label_enc_pw";
            this.label_enc_pw.Size = new System.Drawing.Size(75, 19);
            this.label_enc_pw.TabIndex = 81;
            this.label_enc_pw.Text = "Passwort";
            // 
            // label_port
            // 
            this.label_port.AutoSize = true;
            this.label_port.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_port.Location = new System.Drawing.Point(2, 130);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(39, 19);
            this.label_port.TabIndex = 73;
            this.label_port.Text = "Port";
            // 
            // label_enc_mode
            // 
            this.label_enc_mode.AutoSize = true;
            this.label_enc_mode.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_enc_mode.Location = new System.Drawing.Point(317, 92);
            this.label_enc_mode.Name = "label_enc_mode";
            this.label_enc_mode.Size = new System.Drawing.Size(127, 19);
            this.label_enc_mode.TabIndex = 80;
            this.label_enc_mode.Text = "Verschlüsselung";
            // 
            // checkBox_enabled
            // 
            this.checkBox_enabled.AutoSize = true;
            this.checkBox_enabled.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_enabled.Location = new System.Drawing.Point(6, 46);
            this.checkBox_enabled.Name = "checkBox_enabled";
            this.checkBox_enabled.Size = new System.Drawing.Size(85, 23);
            this.checkBox_enabled.TabIndex = 74;
            this.checkBox_enabled.Text = "Aktiviert";
            this.checkBox_enabled.UseVisualStyleBackColor = true;
            this.checkBox_enabled.CheckedChanged += new System.EventHandler(this.checkBox_enabled_CheckedChanged);
            // 
            // comboBox_enc_mode
            // 
            this.comboBox_enc_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_enc_mode.Font = new System.Drawing.Font("Arial", 12.25F);
            this.comboBox_enc_mode.FormattingEnabled = true;
            this.comboBox_enc_mode.Location = new System.Drawing.Point(452, 89);
            this.comboBox_enc_mode.Name = "comboBox_enc_mode";
            this.comboBox_enc_mode.Size = new System.Drawing.Size(141, 26);
            this.comboBox_enc_mode.TabIndex = 79;
            this.comboBox_enc_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_enc_mode_SelectedIndexChanged);
            // 
            // textBox_ipaddr
            // 
            this.textBox_ipaddr.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ipaddr.Location = new System.Drawing.Point(130, 89);
            this.textBox_ipaddr.Name = "textBox_ipaddr";
            this.textBox_ipaddr.Size = new System.Drawing.Size(175, 26);
            this.textBox_ipaddr.TabIndex = 76;
            this.textBox_ipaddr.TextChanged += new System.EventHandler(this.textBox_ipaddr_TextChanged);
            // 
            // textBox_port
            // 
            this.textBox_port.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_port.Location = new System.Drawing.Point(130, 127);
            this.textBox_port.Name = "textBox_port";
            this.textBox_port.Size = new System.Drawing.Size(175, 26);
            this.textBox_port.TabIndex = 78;
            this.textBox_port.TextChanged += new System.EventHandler(this.textBox_port_TextChanged);
            // 
            // textBox_timeout
            // 
            this.textBox_timeout.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_timeout.Location = new System.Drawing.Point(130, 164);
            this.textBox_timeout.Name = "textBox_timeout";
            this.textBox_timeout.Size = new System.Drawing.Size(175, 26);
            this.textBox_timeout.TabIndex = 77;
            this.textBox_timeout.TextChanged += new System.EventHandler(this.textBox_timeout_TextChanged);
            // 
            // label_config_error
            // 
            this.label_config_error.AutoSize = true;
            this.label_config_error.Font = new System.Drawing.Font("Arial", 12.25F);
            this.label_config_error.ForeColor = System.Drawing.Color.Red;
            this.label_config_error.Location = new System.Drawing.Point(12, 215);
            this.label_config_error.Name = "label_config_error";
            this.label_config_error.Size = new System.Drawing.Size(0, 19);
            this.label_config_error.TabIndex = 83;
            // 
            // tabPage_intern
            // 
            this.tabPage_intern.Controls.Add(this.button_dip_test);
            this.tabPage_intern.Controls.Add(this.button_show_device_config);
            this.tabPage_intern.Controls.Add(this.button_identify_0);
            this.tabPage_intern.Controls.Add(this.button_identify_10);
            this.tabPage_intern.Controls.Add(this.button_identify_5);
            this.tabPage_intern.Controls.Add(this.groupBox_connection_type);
            this.tabPage_intern.Location = new System.Drawing.Point(4, 22);
            this.tabPage_intern.Name = "tabPage_intern";
            this.tabPage_intern.Size = new System.Drawing.Size(922, 272);
            this.tabPage_intern.TabIndex = 2;
            this.tabPage_intern.Text = "tabPage3";
            this.tabPage_intern.UseVisualStyleBackColor = true;
            // 
            // button_dip_test
            // 
            this.button_dip_test.Location = new System.Drawing.Point(506, 97);
            this.button_dip_test.Name = "button_dip_test";
            this.button_dip_test.Size = new System.Drawing.Size(71, 23);
            this.button_dip_test.TabIndex = 15;
            this.button_dip_test.Text = "DIP Test";
            this.button_dip_test.Click += new System.EventHandler(this.button_dip_test_Click);
            this.button_dip_test.UseVisualStyleBackColor = true;
            // 
            // button_show_device_config
            // 
            this.button_show_device_config.Location = new System.Drawing.Point(346, 184);
            this.button_show_device_config.Name = "button_show_device_config";
            this.button_show_device_config.Size = new System.Drawing.Size(154, 23);
            this.button_show_device_config.TabIndex = 14;
            this.button_show_device_config.Text = "Show Device Config";
            this.button_show_device_config.UseVisualStyleBackColor = true;
            this.button_show_device_config.Click += new System.EventHandler(this.button_show_device_config_Click);
            // 
            // button_identify_0
            // 
            this.button_identify_0.Location = new System.Drawing.Point(346, 155);
            this.button_identify_0.Name = "button_identify_0";
            this.button_identify_0.Size = new System.Drawing.Size(154, 23);
            this.button_identify_0.TabIndex = 13;
            this.button_identify_0.Text = "Identify (0, 0, 0)";
            this.button_identify_0.UseVisualStyleBackColor = true;
            this.button_identify_0.Click += new System.EventHandler(this.button_identify_0_Click);
            // 
            // button_identify_10
            // 
            this.button_identify_10.Location = new System.Drawing.Point(346, 97);
            this.button_identify_10.Name = "button_identify_10";
            this.button_identify_10.Size = new System.Drawing.Size(154, 23);
            this.button_identify_10.TabIndex = 10;
            this.button_identify_10.Text = "Identify (10, 1000, 1000)";
            this.button_identify_10.UseVisualStyleBackColor = true;
            this.button_identify_10.Click += new System.EventHandler(this.button_identify_10_Click);
            // 
            // button_identify_5
            // 
            this.button_identify_5.Location = new System.Drawing.Point(346, 126);
            this.button_identify_5.Name = "button_identify_5";
            this.button_identify_5.Size = new System.Drawing.Size(154, 23);
            this.button_identify_5.TabIndex = 12;
            this.button_identify_5.Text = "Identify (5, 500, 500)";
            this.button_identify_5.UseVisualStyleBackColor = true;
            this.button_identify_5.Click += new System.EventHandler(this.button_identify_5_Click);
            // 
            // groupBox_connection_type
            // 
            this.groupBox_connection_type.Controls.Add(this.radioButton_tcp);
            this.groupBox_connection_type.Controls.Add(this.radioButton_udp);
            this.groupBox_connection_type.Location = new System.Drawing.Point(346, 20);
            this.groupBox_connection_type.Name = "groupBox_connection_type";
            this.groupBox_connection_type.Size = new System.Drawing.Size(122, 71);
            this.groupBox_connection_type.TabIndex = 11;
            this.groupBox_connection_type.TabStop = false;
            this.groupBox_connection_type.Text = "Connection Type";
            // 
            // radioButton_tcp
            // 
            this.radioButton_tcp.AutoSize = true;
            this.radioButton_tcp.Location = new System.Drawing.Point(7, 44);
            this.radioButton_tcp.Name = "radioButton_tcp";
            this.radioButton_tcp.Size = new System.Drawing.Size(46, 17);
            this.radioButton_tcp.TabIndex = 1;
            this.radioButton_tcp.Text = "TCP";
            this.radioButton_tcp.UseVisualStyleBackColor = true;
            this.radioButton_tcp.CheckedChanged += new System.EventHandler(this.radioButton_tcp_CheckedChanged);
            // 
            // radioButton_udp
            // 
            this.radioButton_udp.AutoSize = true;
            this.radioButton_udp.Location = new System.Drawing.Point(7, 20);
            this.radioButton_udp.Name = "radioButton_udp";
            this.radioButton_udp.Size = new System.Drawing.Size(48, 17);
            this.radioButton_udp.TabIndex = 0;
            this.radioButton_udp.Text = "UDP";
            this.radioButton_udp.UseVisualStyleBackColor = true;
            this.radioButton_udp.CheckedChanged += new System.EventHandler(this.radioButton_udp_CheckedChanged);
            // 
            // tabPage_ionames
            // 
            this.tabPage_ionames.Controls.Add(this.panel_io_names);
            this.tabPage_ionames.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ionames.Name = "tabPage_ionames";
            this.tabPage_ionames.Size = new System.Drawing.Size(922, 272);
            this.tabPage_ionames.TabIndex = 3;
            this.tabPage_ionames.Text = "I/O Names";
            this.tabPage_ionames.UseVisualStyleBackColor = true;
            // 
            // panel_io_names
            // 
            this.panel_io_names.Controls.Add(this.label_range);
            this.panel_io_names.Controls.Add(this.label_names_b);
            this.panel_io_names.Controls.Add(this.comboBox_ChannelArea);
            this.panel_io_names.Controls.Add(this.label_channels_b);
            this.panel_io_names.Controls.Add(this.comboBox_io_type);
            this.panel_io_names.Controls.Add(this.label_line_2);
            this.panel_io_names.Controls.Add(this.label_Namearea);
            this.panel_io_names.Controls.Add(this.label_names_a);
            this.panel_io_names.Controls.Add(this.tb_ch_name_0);
            this.panel_io_names.Controls.Add(this.label_channels_a);
            this.panel_io_names.Controls.Add(this.tb_ch_name_7);
            this.panel_io_names.Controls.Add(this.label_Name0);
            this.panel_io_names.Controls.Add(this.tb_ch_name_1);
            this.panel_io_names.Controls.Add(this.label_Name2);
            this.panel_io_names.Controls.Add(this.tb_ch_name_6);
            this.panel_io_names.Controls.Add(this.label_Name1);
            this.panel_io_names.Controls.Add(this.tb_ch_name_2);
            this.panel_io_names.Controls.Add(this.label_Name3);
            this.panel_io_names.Controls.Add(this.tb_ch_name_5);
            this.panel_io_names.Controls.Add(this.label_Name4);
            this.panel_io_names.Controls.Add(this.tb_ch_name_3);
            this.panel_io_names.Controls.Add(this.label_Name5);
            this.panel_io_names.Controls.Add(this.tb_ch_name_4);
            this.panel_io_names.Controls.Add(this.label_Name6);
            this.panel_io_names.Controls.Add(this.label_Name7);
            this.panel_io_names.Location = new System.Drawing.Point(10, 16);
            this.panel_io_names.Name = "panel_io_names";
            this.panel_io_names.Size = new System.Drawing.Size(657, 231);
            this.panel_io_names.TabIndex = 288;
            // 
            // label_range
            // 
            this.label_range.AutoSize = true;
            this.label_range.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_range.Location = new System.Drawing.Point(2, 5);
            this.label_range.Name = "label_range";
            this.label_range.Size = new System.Drawing.Size(117, 19);
            this.label_range.TabIndex = 248;
            this.label_range.Text = "Select I/O type";
            // 
            // label_names_b
            // 
            this.label_names_b.AutoSize = true;
            this.label_names_b.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_names_b.Location = new System.Drawing.Point(460, 58);
            this.label_names_b.Name = "label_names_b";
            this.label_names_b.Size = new System.Drawing.Size(51, 19);
            this.label_names_b.TabIndex = 287;
            this.label_names_b.Text = "Name";
            // 
            // comboBox_ChannelArea
            // 
            this.comboBox_ChannelArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ChannelArea.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ChannelArea.FormattingEnabled = true;
            this.comboBox_ChannelArea.Location = new System.Drawing.Point(475, 2);
            this.comboBox_ChannelArea.Name = "comboBox_ChannelArea";
            this.comboBox_ChannelArea.Size = new System.Drawing.Size(141, 26);
            this.comboBox_ChannelArea.TabIndex = 249;
            this.comboBox_ChannelArea.SelectedIndexChanged += new System.EventHandler(this.comboBox_ChannelArea_SelectedIndexChanged);
            // 
            // label_channels_b
            // 
            this.label_channels_b.AutoSize = true;
            this.label_channels_b.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_channels_b.Location = new System.Drawing.Point(362, 58);
            this.label_channels_b.Name = "label_channels_b";
            this.label_channels_b.Size = new System.Drawing.Size(69, 19);
            this.label_channels_b.TabIndex = 286;
            this.label_channels_b.Text = "Channel";
            // 
            // comboBox_io_type
            // 
            this.comboBox_io_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_io_type.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_io_type.FormattingEnabled = true;
            this.comboBox_io_type.Location = new System.Drawing.Point(135, 2);
            this.comboBox_io_type.Name = "comboBox_io_type";
            this.comboBox_io_type.Size = new System.Drawing.Size(170, 26);
            this.comboBox_io_type.TabIndex = 247;
            this.comboBox_io_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_io_type_SelectedIndexChanged);
            // 
            // label_line_2
            // 
            this.label_line_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_line_2.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_line_2.Location = new System.Drawing.Point(2, 44);
            this.label_line_2.Name = "label_line_2";
            this.label_line_2.Size = new System.Drawing.Size(622, 2);
            this.label_line_2.TabIndex = 285;
            // 
            // label_Namearea
            // 
            this.label_Namearea.AutoSize = true;
            this.label_Namearea.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Namearea.Location = new System.Drawing.Point(362, 5);
            this.label_Namearea.Name = "label_Namearea";
            this.label_Namearea.Size = new System.Drawing.Size(107, 19);
            this.label_Namearea.TabIndex = 250;
            this.label_Namearea.Text = "Channel area";
            // 
            // label_names_a
            // 
            this.label_names_a.AutoSize = true;
            this.label_names_a.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_names_a.Location = new System.Drawing.Point(100, 58);
            this.label_names_a.Name = "label_names_a";
            this.label_names_a.Size = new System.Drawing.Size(51, 19);
            this.label_names_a.TabIndex = 284;
            this.label_names_a.Text = "Name";
            // 
            // tb_ch_name_0
            // 
            this.tb_ch_name_0.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ch_name_0.Location = new System.Drawing.Point(102, 84);
            this.tb_ch_name_0.MaxLength = 16;
            this.tb_ch_name_0.Name = "tb_ch_name_0";
            this.tb_ch_name_0.Size = new System.Drawing.Size(160, 26);
            this.tb_ch_name_0.TabIndex = 263;
            this.tb_ch_name_0.Text = "0";
            // 
            // label_channels_a
            // 
            this.label_channels_a.AutoSize = true;
            this.label_channels_a.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_channels_a.Location = new System.Drawing.Point(2, 58);
            this.label_channels_a.Name = "label_channels_a";
            this.label_channels_a.Size = new System.Drawing.Size(69, 19);
            this.label_channels_a.TabIndex = 283;
            this.label_channels_a.Text = "Channel";
            // 
            // tb_ch_name_7
            // 
            this.tb_ch_name_7.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ch_name_7.Location = new System.Drawing.Point(462, 189);
            this.tb_ch_name_7.MaxLength = 16;
            this.tb_ch_name_7.Name = "tb_ch_name_7";
            this.tb_ch_name_7.Size = new System.Drawing.Size(160, 26);
            this.tb_ch_name_7.TabIndex = 262;
            this.tb_ch_name_7.Text = "0";
            // 
            // label_Name0
            // 
            this.label_Name0.AutoSize = true;
            this.label_Name0.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name0.Location = new System.Drawing.Point(2, 87);
            this.label_Name0.Name = "label_Name0";
            this.label_Name0.Size = new System.Drawing.Size(55, 19);
            this.label_Name0.TabIndex = 251;
            this.label_Name0.Text = "CH 01";
            // 
            // tb_ch_name_1
            // 
            this.tb_ch_name_1.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ch_name_1.Location = new System.Drawing.Point(102, 119);
            this.tb_ch_name_1.MaxLength = 16;
            this.tb_ch_name_1.Name = "tb_ch_name_1";
            this.tb_ch_name_1.Size = new System.Drawing.Size(160, 26);
            this.tb_ch_name_1.TabIndex = 264;
            this.tb_ch_name_1.Text = "0";
            // 
            // label_Name2
            // 
            this.label_Name2.AutoSize = true;
            this.label_Name2.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name2.Location = new System.Drawing.Point(2, 157);
            this.label_Name2.Name = "label_Name2";
            this.label_Name2.Size = new System.Drawing.Size(55, 19);
            this.label_Name2.TabIndex = 252;
            this.label_Name2.Text = "CH 03";
            // 
            // tb_ch_name_6
            // 
            this.tb_ch_name_6.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ch_name_6.Location = new System.Drawing.Point(462, 154);
            this.tb_ch_name_6.MaxLength = 16;
            this.tb_ch_name_6.Name = "tb_ch_name_6";
            this.tb_ch_name_6.Size = new System.Drawing.Size(160, 26);
            this.tb_ch_name_6.TabIndex = 261;
            this.tb_ch_name_6.Text = "0";
            // 
            // label_Name1
            // 
            this.label_Name1.AutoSize = true;
            this.label_Name1.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name1.Location = new System.Drawing.Point(2, 122);
            this.label_Name1.Name = "label_Name1";
            this.label_Name1.Size = new System.Drawing.Size(55, 19);
            this.label_Name1.TabIndex = 253;
            this.label_Name1.Text = "CH 02";
            // 
            // tb_ch_name_2
            // 
            this.tb_ch_name_2.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ch_name_2.Location = new System.Drawing.Point(102, 154);
            this.tb_ch_name_2.MaxLength = 16;
            this.tb_ch_name_2.Name = "tb_ch_name_2";
            this.tb_ch_name_2.Size = new System.Drawing.Size(160, 26);
            this.tb_ch_name_2.TabIndex = 265;
            this.tb_ch_name_2.Text = "0";
            // 
            // label_Name3
            // 
            this.label_Name3.AutoSize = true;
            this.label_Name3.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name3.Location = new System.Drawing.Point(2, 192);
            this.label_Name3.Name = "label_Name3";
            this.label_Name3.Size = new System.Drawing.Size(55, 19);
            this.label_Name3.TabIndex = 254;
            this.label_Name3.Text = "CH 04";
            // 
            // tb_ch_name_5
            // 
            this.tb_ch_name_5.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ch_name_5.Location = new System.Drawing.Point(462, 119);
            this.tb_ch_name_5.MaxLength = 16;
            this.tb_ch_name_5.Name = "tb_ch_name_5";
            this.tb_ch_name_5.Size = new System.Drawing.Size(160, 26);
            this.tb_ch_name_5.TabIndex = 260;
            this.tb_ch_name_5.Text = "0";
            // 
            // label_Name4
            // 
            this.label_Name4.AutoSize = true;
            this.label_Name4.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name4.Location = new System.Drawing.Point(362, 87);
            this.label_Name4.Name = "label_Name4";
            this.label_Name4.Size = new System.Drawing.Size(55, 19);
            this.label_Name4.TabIndex = 255;
            this.label_Name4.Text = "CH 05";
            // 
            // tb_ch_name_3
            // 
            this.tb_ch_name_3.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ch_name_3.Location = new System.Drawing.Point(102, 189);
            this.tb_ch_name_3.MaxLength = 16;
            this.tb_ch_name_3.Name = "tb_ch_name_3";
            this.tb_ch_name_3.Size = new System.Drawing.Size(160, 26);
            this.tb_ch_name_3.TabIndex = 266;
            this.tb_ch_name_3.Text = "0";
            // 
            // label_Name5
            // 
            this.label_Name5.AutoSize = true;
            this.label_Name5.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name5.Location = new System.Drawing.Point(362, 122);
            this.label_Name5.Name = "label_Name5";
            this.label_Name5.Size = new System.Drawing.Size(55, 19);
            this.label_Name5.TabIndex = 256;
            this.label_Name5.Text = "CH 06";
            // 
            // tb_ch_name_4
            // 
            this.tb_ch_name_4.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ch_name_4.Location = new System.Drawing.Point(462, 84);
            this.tb_ch_name_4.MaxLength = 16;
            this.tb_ch_name_4.Name = "tb_ch_name_4";
            this.tb_ch_name_4.Size = new System.Drawing.Size(160, 26);
            this.tb_ch_name_4.TabIndex = 259;
            this.tb_ch_name_4.Text = "0";
            // 
            // label_Name6
            // 
            this.label_Name6.AutoSize = true;
            this.label_Name6.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name6.Location = new System.Drawing.Point(362, 157);
            this.label_Name6.Name = "label_Name6";
            this.label_Name6.Size = new System.Drawing.Size(55, 19);
            this.label_Name6.TabIndex = 257;
            this.label_Name6.Text = "CH 07";
            // 
            // label_Name7
            // 
            this.label_Name7.AutoSize = true;
            this.label_Name7.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name7.Location = new System.Drawing.Point(362, 192);
            this.label_Name7.Name = "label_Name7";
            this.label_Name7.Size = new System.Drawing.Size(55, 19);
            this.label_Name7.TabIndex = 258;
            this.label_Name7.Text = "CH 08";
            // 
            // pictureBox_scan
            // 
            this.pictureBox_scan.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_scan.Image")));
            this.pictureBox_scan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox_scan.Location = new System.Drawing.Point(350, 120);
            this.pictureBox_scan.Name = "pictureBox_scan";
            this.pictureBox_scan.Size = new System.Drawing.Size(49, 50);
            this.pictureBox_scan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_scan.TabIndex = 56;
            this.pictureBox_scan.TabStop = false;
            // 
            // label_header
            // 
            this.label_header.AutoSize = true;
            this.label_header.Font = new System.Drawing.Font("Arial", 12.25F, System.Drawing.FontStyle.Bold);
            this.label_header.Location = new System.Drawing.Point(10, 9);
            this.label_header.Name = "label_header";
            this.label_header.Size = new System.Drawing.Size(0, 19);
            this.label_header.TabIndex = 82;
            // 
            // FormConfigETH0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 310);
            this.Controls.Add(this.label_header);
            this.Controls.Add(this.pictureBox_scan);
            this.Controls.Add(this.tabControl_configETH);
            this.Name = "FormConfigETH0";
            this.Text = "FormConfigETH0";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_eth_devs)).EndInit();
            this.tabControl_configETH.ResumeLayout(false);
            this.tabPage_scan.ResumeLayout(false);
            this.groupBox_bc_config.ResumeLayout(false);
            this.groupBox_bc_config.PerformLayout();
            this.tabPage_config.ResumeLayout(false);
            this.tabPage_config.PerformLayout();
            this.panel_network_cfg.ResumeLayout(false);
            this.panel_network_cfg.PerformLayout();
            this.tabPage_intern.ResumeLayout(false);
            this.groupBox_connection_type.ResumeLayout(false);
            this.groupBox_connection_type.PerformLayout();
            this.tabPage_ionames.ResumeLayout(false);
            this.panel_io_names.ResumeLayout(false);
            this.panel_io_names.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_scan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.DataGridView dataGridView_eth_devs;
        public TabControlHideTabs tabControl_configETH;
        public System.Windows.Forms.TabPage tabPage_scan;
        public System.Windows.Forms.TabPage tabPage_config;
        public System.Windows.Forms.Label label_timeout;
        public System.Windows.Forms.Label label_ipaddr;
        public System.Windows.Forms.Label label_module;
        public System.Windows.Forms.ComboBox comboBox_module;
        public System.Windows.Forms.Label label_port;
        public System.Windows.Forms.CheckBox checkBox_enabled;
        public System.Windows.Forms.TextBox textBox_port;
        public System.Windows.Forms.TextBox textBox_timeout;
        public System.Windows.Forms.TextBox textBox_ipaddr;
        public System.Windows.Forms.TextBox textBox_bc_std_gtw;
        public System.Windows.Forms.Label label_bc_std_gtw;
        public System.Windows.Forms.TextBox textBox_bc_ip_addr;
        public System.Windows.Forms.TextBox textBox_bc_net_mask;
        public System.Windows.Forms.TextBox textBox_bc_boardname;
        public System.Windows.Forms.Label label_bc_ip_addr;
        public System.Windows.Forms.Label label_bc_net_mask;
        public System.Windows.Forms.Label label_bc_boardname;
        private System.Windows.Forms.TabPage tabPage_intern;
        public System.Windows.Forms.Button button_dip_test;
        public System.Windows.Forms.Button button_show_device_config;
        public System.Windows.Forms.Button button_identify_0;
        public System.Windows.Forms.Button button_identify_10;
        public System.Windows.Forms.Button button_identify_5;
        public System.Windows.Forms.GroupBox groupBox_connection_type;
        public System.Windows.Forms.RadioButton radioButton_tcp;
        public System.Windows.Forms.RadioButton radioButton_udp;
        public System.Windows.Forms.CheckBox checkBox_dhcp;
        public System.Windows.Forms.TextBox textBox_enc_pw;
        public System.Windows.Forms.Label label_enc_pw;
        public System.Windows.Forms.Label label_enc_mode;
        public System.Windows.Forms.ComboBox comboBox_enc_mode;
        public System.Windows.Forms.Label label_config_error;
        public System.Windows.Forms.CheckBox checkBox_hostname;
        public System.Windows.Forms.PictureBox pictureBox_scan;
        public System.Windows.Forms.GroupBox groupBox_bc_config;
        public System.Windows.Forms.Label label_header;
        public System.Windows.Forms.Panel panel_network_cfg;
        public System.Windows.Forms.Label label_line_2;
        public System.Windows.Forms.Label label_names_a;
        public System.Windows.Forms.Label label_channels_a;
        public System.Windows.Forms.Label label_Name0;
        public System.Windows.Forms.Label label_Name2;
        public System.Windows.Forms.Label label_Name1;
        public System.Windows.Forms.Label label_Name3;
        public System.Windows.Forms.Label label_Name4;
        public System.Windows.Forms.Label label_Name5;
        public System.Windows.Forms.Label label_Name6;
        public System.Windows.Forms.Label label_Name7;
        public System.Windows.Forms.TextBox tb_ch_name_4;
        public System.Windows.Forms.TextBox tb_ch_name_3;
        public System.Windows.Forms.TextBox tb_ch_name_5;
        public System.Windows.Forms.TextBox tb_ch_name_2;
        public System.Windows.Forms.TextBox tb_ch_name_6;
        public System.Windows.Forms.TextBox tb_ch_name_1;
        public System.Windows.Forms.TextBox tb_ch_name_7;
        public System.Windows.Forms.TextBox tb_ch_name_0;
        public System.Windows.Forms.Label label_range;
        public System.Windows.Forms.Label label_Namearea;
        public System.Windows.Forms.ComboBox comboBox_io_type;
        public System.Windows.Forms.ComboBox comboBox_ChannelArea;
        public System.Windows.Forms.Label label_names_b;
        public System.Windows.Forms.Label label_channels_b;
        public System.Windows.Forms.TabPage tabPage_ionames;
        public System.Windows.Forms.Panel panel_io_names;
        public System.Windows.Forms.TextBox textBox_bc_tcp_port;
        public System.Windows.Forms.Label label_bc_tcp_port;

        [System.ComponentModel.Designer(typeof(System.Windows.Forms.TabControl))]
        public class TabControlHideTabs : System.Windows.Forms.TabControl
        {
            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                if (m.Msg == 0x1328 && !this.DesignMode) m.Result = (System.IntPtr)1;
                else base.WndProc(ref m);
            }
        }
    }
}
