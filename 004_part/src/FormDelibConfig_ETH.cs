/*
 * Configures how the DeLib driver reaches one Ethernet module, and in an extended lower area finds
 * modules on the network by broadcast and rewrites their network settings. In the standard view,
 * port, timeout, host, enabled flag and encryption settings for one module number are read from a
 * registry sub key reported by the driver, edited and validated. They are then written back, with
 * a copy of the stored values kept to detect unsaved edits. In the scan view a worker thread
 * fetches the MAC list, builds one BC_Configuration per address and lists them; selecting an entry
 * reads further parameters on another thread. Writing sends the changed values by broadcast, asks
 * the module to apply them and rescans. Worker threads reach controls through Invoke or
 * DT_FormUtils.ThreadInvoke, and the scan result array is shared between those threads and the
 * form's event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using DeLib;

/// <summary>
/// Derives from FormDelibConfig, from which the unqualified members used here come: currentConfig,
/// registryConfig, moduleID, moduleName, scanModulesThread, the message texts, the size and range
/// constants, CompareConfig, TestCommunication and CheckListBoxEmptyItemIsSelected.
/// </summary>
public class FormDelibConfig_ETH : FormDelibConfig
{
    /// <summary>
    /// Shown by SetConfigurationByBC after a static setup was written to a module whose DIP-switch
    /// flag is set; the write has already been sent when this appears, so it is a notice and
    /// changes no result.
    /// </summary>
    public const string MSG_WARNING_DHCP_DIP_SWITCH = "Current DIP-Switch configuration uses always DHCP.\n" +
                                                      "DHCP setting via broadcast will be ignored!\n" +
                                                      "Please check DIP-Switch 1 on the module!";
    /// <summary>
    /// Action codes passed to ErrorMessageHandler, where they only choose the verb in the message
    /// text; a value outside these four gives the default wording.
    /// </summary>
    public static class ProgAction
    {
        public const uint GET_DISPLAY_CONFIG = 1;
        public const uint GET_EXTENDED_CONFIG = 2;
        public const uint SET_CONFIG = 3;
        /// <summary>
        /// Used for the evnolio_bc_eth0_config step that WriteNewValues sends after all parameter
        /// writes have succeeded.
        /// </summary>
        public const uint UPDATE_CONFIG = 4;
    }
    /// <summary>
    /// Per-module record from one broadcast scan: ScanModules creates one per MAC,
    /// GetDisplayConfigByBC fills the fields for the list, GetExtendedConfigByBC fills the rest on
    /// selection, and WriteNewValues edits a copy that is compared with the original.
    /// </summary>
    public class BC_Configuration
    {
        public string mac_addr_new;
        /// <summary>
        /// Raw MAC string from the MAC list; it is the address passed to the broadcast get and set
        /// calls for this module.
        /// </summary>
        public string mac_addr;
        /// <summary>
        /// Readable form produced by dt_convert_string_to_mac_addr_string, used in the list lines,
        /// the info window title and error messages.
        /// </summary>
        public string mac_addr_formated;
        public string ip_addr;
        public string board_name;

        /// <summary>
        /// First receives the module ID text read from the module, then is replaced by the name the
        /// driver returns for that ID; set to empty when the text does not convert to a number.
        /// </summary>
        public string mod_name;
        /// <summary>
        /// Parsed from the ID text in mod_name; 0 marks an unknown module, which makes the Use
        /// handler skip the module-type question.
        /// </summary>
        public UInt32 mod_id;

        /// <summary>
        /// Set when bit 0 of byte 14 of the TCP config block is clear; together with a static setup
        /// it triggers the DIP-switch warning after a write.
        /// </summary>
        public bool dhcp_dip_switch;

        /// <summary>
        /// Filled only by GetExtendedConfigByBC; until then it is null and the More Info button
        /// shows its fallback text.
        /// </summary>
        public string info_string;

        /// <summary>
        /// Set by ScanModules after the display read whether or not that read reported an error.
        /// </summary>
        public bool display_config_is_init = false;
        /// <summary>
        /// Receives the raw BCM_PARAM_CURRENT_TCP_CONFIG bytes; GetDisplayConfigByBC reads an IP
        /// from the start and the single bytes 13, 14, 18 and 19.
        /// </summary>
        public byte[] current_tcp_cfg = new byte[128];

        /// <summary>
        /// True only when the combined TCP block was read and the module ID is not 8; it decides
        /// whether a DHCP mode is written and whether the DHCP box is shown.
        /// </summary>
        public bool dhcp_supported = false;
        /// <summary>
        /// Set from byte 13 of the TCP block; GetCurrentConfigFromForm overwrites it from the
        /// checkbox only for DHCP-capable modules.
        /// </summary>
        public bool dhcp = false;
        /// <summary>
        /// Set once GetExtendedConfigByBC succeeds, so a later selection of the same entry reuses
        /// the stored values instead of asking the module again.
        /// </summary>
        public bool extended_config_is_init = false;
        public string net_mask;
        public string gateway;

        public string dns_server;

        /// <summary>
        /// True when byte 18 equals 1 and bit 0 of byte 19 is set; used only in the WP column of
        /// the list text.
        /// </summary>
        public bool write_protection = false;
    }
    /// <summary>
    /// Designer-created controls; the upper group edits the registry entry of the selected module
    /// number, the controls with scan in their name sit in the lower find-and-configure area.
    /// </summary>
    private System.Windows.Forms.Button btn_eth_config_close;
    private System.Windows.Forms.Button btn_eth_test_communication;
    private System.Windows.Forms.Button btn_eth_save_config;
    private System.Windows.Forms.Button btn_eth_save_config_close;
    private System.Windows.Forms.TextBox tb_eth_hostname;
    private System.Windows.Forms.ComboBox cob_eth_module_selector;
    private System.Windows.Forms.CheckBox chb_eth_is_enabled;
    private System.Windows.Forms.Label lbl_ip_addr;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox tb_eth_port;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox tb_eth_timeout;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.ListBox lb_eth_scan;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox tb_eth_scan_board_name;
    private System.Windows.Forms.TextBox tb_eth_scan_ip_addr;
    private System.Windows.Forms.TextBox tb_eth_scan_netmask;
    private System.Windows.Forms.TextBox tb_eth_scan_gateway;
    private System.Windows.Forms.Button btn_eth_find_and_configure;
    private System.Windows.Forms.Button btn_eth_scan_scan;
    private System.Windows.Forms.Button btn_eth_scan_write_new_value;
    private System.Windows.Forms.Button btn_eth_scan_use_config;
    private System.Windows.Forms.ComboBox cob_eth_scan_module_selector;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label lbl_eth_header;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lbl_mac_addr;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.TextBox tb_mac0;
    private System.Windows.Forms.TextBox tb_mac1;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.TextBox tb_mac2;
    private System.Windows.Forms.Label lbl_mac_addr_last_3b;
    private System.Windows.Forms.Panel panel_mac_addr;
    /// <summary>
    /// Hidden at start; ExtendedFormEnableDisable shows it with the scan inputs and the Use handler
    /// hides it when a scanned setup is taken over.
    /// </summary>
    private System.Windows.Forms.PictureBox pb_eth_arrow;
    private System.Windows.Forms.CheckBox cb_eth_hostname;
    private System.Windows.Forms.Button btn_eth_more_info;
    /// <summary>
    /// Hidden until a selected module reports DHCP support; its state enables or disables the IP,
    /// mask and gateway boxes of the scan area.
    /// </summary>
    private System.Windows.Forms.CheckBox cb_eth_scan_dhcp;
    private System.Windows.Forms.Button btn_debug_test;
    private System.Windows.Forms.Label label2;
    /// <summary>
    /// The selected index is stored directly as the encryption type: 0 None, 1 Normal, 2 Admin; any
    /// index other than 0 enables the password box.
    /// </summary>
    private System.Windows.Forms.ComboBox cob_eth_encryption_mode;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox tb_eth_encryption_password;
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

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDelibConfig_ETH));
        this.btn_eth_config_close = new System.Windows.Forms.Button();
        this.btn_eth_test_communication = new System.Windows.Forms.Button();
        this.btn_eth_save_config = new System.Windows.Forms.Button();
        this.btn_eth_save_config_close = new System.Windows.Forms.Button();
        this.tb_eth_hostname = new System.Windows.Forms.TextBox();
        this.cob_eth_module_selector = new System.Windows.Forms.ComboBox();
        this.chb_eth_is_enabled = new System.Windows.Forms.CheckBox();
        this.lbl_ip_addr = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.tb_eth_port = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.tb_eth_timeout = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.Label();
        this.lb_eth_scan = new System.Windows.Forms.ListBox();
        this.label4 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.tb_eth_scan_board_name = new System.Windows.Forms.TextBox();
        this.tb_eth_scan_ip_addr = new System.Windows.Forms.TextBox();
        this.tb_eth_scan_netmask = new System.Windows.Forms.TextBox();
        this.tb_eth_scan_gateway = new System.Windows.Forms.TextBox();
        this.btn_eth_find_and_configure = new System.Windows.Forms.Button();
        this.btn_eth_scan_scan = new System.Windows.Forms.Button();
        this.btn_eth_scan_write_new_value = new System.Windows.Forms.Button();
        this.btn_eth_scan_use_config = new System.Windows.Forms.Button();
        this.cob_eth_scan_module_selector = new System.Windows.Forms.ComboBox();
        this.label11 = new System.Windows.Forms.Label();
        this.lbl_eth_header = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.panel4 = new System.Windows.Forms.Panel();
        this.panel3 = new System.Windows.Forms.Panel();
        this.panel2 = new System.Windows.Forms.Panel();
        this.label13 = new System.Windows.Forms.Label();
        this.label14 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.panel1 = new System.Windows.Forms.Panel();
        this.lbl_mac_addr = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.tb_mac0 = new System.Windows.Forms.TextBox();
        this.tb_mac1 = new System.Windows.Forms.TextBox();
        this.label10 = new System.Windows.Forms.Label();
        this.tb_mac2 = new System.Windows.Forms.TextBox();
        this.lbl_mac_addr_last_3b = new System.Windows.Forms.Label();
        this.panel_mac_addr = new System.Windows.Forms.Panel();
        this.pb_eth_arrow = new System.Windows.Forms.PictureBox();
        this.cb_eth_hostname = new System.Windows.Forms.CheckBox();
        this.btn_eth_more_info = new System.Windows.Forms.Button();
        this.cb_eth_scan_dhcp = new System.Windows.Forms.CheckBox();
        this.btn_debug_test = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.cob_eth_encryption_mode = new System.Windows.Forms.ComboBox();
        this.label3 = new System.Windows.Forms.Label();
        this.tb_eth_encryption_password = new System.Windows.Forms.TextBox();
        this.panel_mac_addr.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pb_eth_arrow)).BeginInit();
        this.SuspendLayout();
        // 
        // btn_eth_config_close
        // 
        this.btn_eth_config_close.Location = new System.Drawing.Point(384, 314);
        this.btn_eth_config_close.Name = "btn_eth_config_close";
        this.btn_eth_config_close.Size = new System.Drawing.Size(75, 23);
        this.btn_eth_config_close.TabIndex = 25;
        this.btn_eth_config_close.Text = "Close";
        this.btn_eth_config_close.UseVisualStyleBackColor = true;
        this.btn_eth_config_close.Click += new System.EventHandler(this.GUICLICK_btn_eth_config_close_Click);
        // 
        // btn_eth_test_communication
        // 
        this.btn_eth_test_communication.Location = new System.Drawing.Point(12, 314);
        this.btn_eth_test_communication.Name = "btn_eth_test_communication";
        this.btn_eth_test_communication.Size = new System.Drawing.Size(115, 23);
        this.btn_eth_test_communication.TabIndex = 24;
        this.btn_eth_test_communication.Text = "Test Communcation";
        this.btn_eth_test_communication.UseVisualStyleBackColor = true;
        this.btn_eth_test_communication.Click += new System.EventHandler(this.GUICLICK_btn_eth_test_communication_Click);
        // 
        // btn_eth_save_config
        // 
        this.btn_eth_save_config.Location = new System.Drawing.Point(12, 244);
        this.btn_eth_save_config.Name = "btn_eth_save_config";
        this.btn_eth_save_config.Size = new System.Drawing.Size(115, 23);
        this.btn_eth_save_config.TabIndex = 23;
        this.btn_eth_save_config.Text = "Save Configuration";
        this.btn_eth_save_config.UseVisualStyleBackColor = true;
        this.btn_eth_save_config.Click += new System.EventHandler(this.GUICLICK_btn_eth_save_config_Click);
        // 
        // btn_eth_save_config_close
        // 
        this.btn_eth_save_config_close.Location = new System.Drawing.Point(465, 314);
        this.btn_eth_save_config_close.Name = "btn_eth_save_config_close";
        this.btn_eth_save_config_close.Size = new System.Drawing.Size(112, 23);
        this.btn_eth_save_config_close.TabIndex = 22;
        this.btn_eth_save_config_close.Text = "Save Config + Close";
        this.btn_eth_save_config_close.UseVisualStyleBackColor = true;
        this.btn_eth_save_config_close.Click += new System.EventHandler(this.GUICLICK_btn_eth_save_config_close_Click);
        // 
        // tb_eth_hostname
        // 
        this.tb_eth_hostname.Location = new System.Drawing.Point(145, 107);
        this.tb_eth_hostname.Name = "tb_eth_hostname";
        this.tb_eth_hostname.Size = new System.Drawing.Size(100, 20);
        this.tb_eth_hostname.TabIndex = 21;
        // 
        // cob_eth_module_selector
        // 
        this.cob_eth_module_selector.FormattingEnabled = true;
        this.cob_eth_module_selector.Location = new System.Drawing.Point(145, 77);
        this.cob_eth_module_selector.Name = "cob_eth_module_selector";
        this.cob_eth_module_selector.Size = new System.Drawing.Size(100, 21);
        this.cob_eth_module_selector.TabIndex = 19;
        this.cob_eth_module_selector.SelectedIndexChanged += new System.EventHandler(this.GUICLICK_cob_eth_module_selector_SelectedIndexChanged);
        // 
        // chb_eth_is_enabled
        // 
        this.chb_eth_is_enabled.AutoSize = true;
        this.chb_eth_is_enabled.Location = new System.Drawing.Point(284, 79);
        this.chb_eth_is_enabled.Name = "chb_eth_is_enabled";
        this.chb_eth_is_enabled.Size = new System.Drawing.Size(65, 17);
        this.chb_eth_is_enabled.TabIndex = 18;
        this.chb_eth_is_enabled.Text = "Enabled";
        this.chb_eth_is_enabled.UseVisualStyleBackColor = true;
        this.chb_eth_is_enabled.CheckedChanged += new System.EventHandler(this.chb_eth_is_enabled_CheckedChanged);
        // 
        // lbl_ip_addr
        // 
        this.lbl_ip_addr.AutoSize = true;
        this.lbl_ip_addr.Location = new System.Drawing.Point(12, 110);
        this.lbl_ip_addr.Name = "lbl_ip_addr";
        this.lbl_ip_addr.Size = new System.Drawing.Size(58, 13);
        this.lbl_ip_addr.TabIndex = 16;
        this.lbl_ip_addr.Text = "IP-Address";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 80);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(75, 13);
        this.label1.TabIndex = 14;
        this.label1.Text = "Select Module";
        // 
        // tb_eth_port
        // 
        this.tb_eth_port.Location = new System.Drawing.Point(391, 107);
        this.tb_eth_port.Name = "tb_eth_port";
        this.tb_eth_port.Size = new System.Drawing.Size(112, 20);
        this.tb_eth_port.TabIndex = 27;
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(281, 110);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(79, 13);
        this.label5.TabIndex = 26;
        this.label5.Text = "Port (0=default)";
        // 
        // tb_eth_timeout
        // 
        this.tb_eth_timeout.Location = new System.Drawing.Point(145, 137);
        this.tb_eth_timeout.Name = "tb_eth_timeout";
        this.tb_eth_timeout.Size = new System.Drawing.Size(100, 20);
        this.tb_eth_timeout.TabIndex = 29;
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(12, 140);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(116, 13);
        this.label6.TabIndex = 28;
        this.label6.Text = "Timeout (5000=default)";
        // 
        // lb_eth_scan
        // 
        this.lb_eth_scan.FormattingEnabled = true;
        this.lb_eth_scan.Location = new System.Drawing.Point(12, 390);
        this.lb_eth_scan.Name = "lb_eth_scan";
        this.lb_eth_scan.Size = new System.Drawing.Size(565, 95);
        this.lb_eth_scan.TabIndex = 30;
        this.lb_eth_scan.SelectedIndexChanged += new System.EventHandler(this.GUICLLICK_lb_eth_scan_SelectedIndexChanged);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(12, 500);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(66, 13);
        this.label4.TabIndex = 31;
        this.label4.Text = "Board-Name";
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(12, 530);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(58, 13);
        this.label7.TabIndex = 32;
        this.label7.Text = "IP-Address";
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(224, 530);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(53, 13);
        this.label8.TabIndex = 33;
        this.label8.Text = "Net-Mask";
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(12, 560);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(71, 13);
        this.label9.TabIndex = 34;
        this.label9.Text = "Std.-Gateway";
        // 
        // tb_eth_scan_board_name
        // 
        this.tb_eth_scan_board_name.Location = new System.Drawing.Point(101, 497);
        this.tb_eth_scan_board_name.Name = "tb_eth_scan_board_name";
        this.tb_eth_scan_board_name.Size = new System.Drawing.Size(300, 20);
        this.tb_eth_scan_board_name.TabIndex = 36;
        // 
        // tb_eth_scan_ip_addr
        // 
        this.tb_eth_scan_ip_addr.Location = new System.Drawing.Point(101, 527);
        this.tb_eth_scan_ip_addr.Name = "tb_eth_scan_ip_addr";
        this.tb_eth_scan_ip_addr.Size = new System.Drawing.Size(100, 20);
        this.tb_eth_scan_ip_addr.TabIndex = 37;
        // 
        // tb_eth_scan_netmask
        // 
        this.tb_eth_scan_netmask.Location = new System.Drawing.Point(301, 527);
        this.tb_eth_scan_netmask.Name = "tb_eth_scan_netmask";
        this.tb_eth_scan_netmask.Size = new System.Drawing.Size(100, 20);
        this.tb_eth_scan_netmask.TabIndex = 38;
        // 
        // tb_eth_scan_gateway
        // 
        this.tb_eth_scan_gateway.Location = new System.Drawing.Point(101, 557);
        this.tb_eth_scan_gateway.Name = "tb_eth_scan_gateway";
        this.tb_eth_scan_gateway.Size = new System.Drawing.Size(100, 20);
        this.tb_eth_scan_gateway.TabIndex = 39;
        // 
        // btn_eth_find_and_configure
        // 
        this.btn_eth_find_and_configure.Location = new System.Drawing.Point(15, 165);
        this.btn_eth_find_and_configure.Name = "btn_eth_find_and_configure";
        this.btn_eth_find_and_configure.Size = new System.Drawing.Size(230, 23);
        this.btn_eth_find_and_configure.TabIndex = 41;
        this.btn_eth_find_and_configure.Text = "Find and Configure";
        this.btn_eth_find_and_configure.UseVisualStyleBackColor = true;
        this.btn_eth_find_and_configure.Click += new System.EventHandler(this.GUICLICK_btn_eth_find_and_configure_Click);
        // 
        // btn_eth_scan_scan
        // 
        this.btn_eth_scan_scan.Location = new System.Drawing.Point(509, 495);
        this.btn_eth_scan_scan.Name = "btn_eth_scan_scan";
        this.btn_eth_scan_scan.Size = new System.Drawing.Size(68, 23);
        this.btn_eth_scan_scan.TabIndex = 42;
        this.btn_eth_scan_scan.Text = "Scan";
        this.btn_eth_scan_scan.UseVisualStyleBackColor = true;
        this.btn_eth_scan_scan.Click += new System.EventHandler(this.GUICLICK_btn_eth_scan_scan_Click);
        // 
        // btn_eth_scan_write_new_value
        // 
        this.btn_eth_scan_write_new_value.Location = new System.Drawing.Point(12, 590);
        this.btn_eth_scan_write_new_value.Name = "btn_eth_scan_write_new_value";
        this.btn_eth_scan_write_new_value.Size = new System.Drawing.Size(126, 23);
        this.btn_eth_scan_write_new_value.TabIndex = 43;
        this.btn_eth_scan_write_new_value.Text = "Write new Values";
        this.btn_eth_scan_write_new_value.UseVisualStyleBackColor = true;
        this.btn_eth_scan_write_new_value.Click += new System.EventHandler(this.GUICLICK_btn_eth_scan_write_new_value_Click);
        // 
        // btn_eth_scan_use_config
        // 
        this.btn_eth_scan_use_config.Location = new System.Drawing.Point(509, 588);
        this.btn_eth_scan_use_config.Name = "btn_eth_scan_use_config";
        this.btn_eth_scan_use_config.Size = new System.Drawing.Size(68, 27);
        this.btn_eth_scan_use_config.TabIndex = 44;
        this.btn_eth_scan_use_config.Text = "Use";
        this.btn_eth_scan_use_config.UseVisualStyleBackColor = true;
        this.btn_eth_scan_use_config.Click += new System.EventHandler(this.GUICLICK_btn_eth_scan_use_config_Click);
        // 
        // cob_eth_scan_module_selector
        // 
        this.cob_eth_scan_module_selector.FormattingEnabled = true;
        this.cob_eth_scan_module_selector.Location = new System.Drawing.Point(410, 592);
        this.cob_eth_scan_module_selector.Name = "cob_eth_scan_module_selector";
        this.cob_eth_scan_module_selector.Size = new System.Drawing.Size(93, 21);
        this.cob_eth_scan_module_selector.TabIndex = 45;
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Location = new System.Drawing.Point(260, 595);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(141, 13);
        this.label11.TabIndex = 46;
        this.label11.Text = "Use current Configuration as";
        // 
        // lbl_eth_header
        // 
        this.lbl_eth_header.AutoSize = true;
        this.lbl_eth_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_eth_header.Location = new System.Drawing.Point(12, 10);
        this.lbl_eth_header.Name = "lbl_eth_header";
        this.lbl_eth_header.Size = new System.Drawing.Size(0, 13);
        this.lbl_eth_header.TabIndex = 48;
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label12.Location = new System.Drawing.Point(12, 360);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(114, 13);
        this.label12.TabIndex = 49;
        this.label12.Text = "Find and Configure";
        // 
        // panel4
        // 
        this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel4.Location = new System.Drawing.Point(12, 279);
        this.panel4.Name = "panel4";
        this.panel4.Size = new System.Drawing.Size(562, 1);
        this.panel4.TabIndex = 63;
        // 
        // panel3
        // 
        this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel3.Location = new System.Drawing.Point(12, 209);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(562, 1);
        this.panel3.TabIndex = 62;
        // 
        // panel2
        // 
        this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel2.Location = new System.Drawing.Point(15, 46);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(562, 1);
        this.panel2.TabIndex = 61;
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label13.Location = new System.Drawing.Point(12, 284);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(136, 13);
        this.label13.TabIndex = 60;
        this.label13.Text = "3. Test Communication";
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label14.Location = new System.Drawing.Point(12, 214);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(130, 13);
        this.label14.TabIndex = 59;
        this.label14.Text = "2. Save Configuration";
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label15.Location = new System.Drawing.Point(12, 50);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(121, 13);
        this.label15.TabIndex = 58;
        this.label15.Text = "1. Configure Module";
        // 
        // panel1
        // 
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel1.Location = new System.Drawing.Point(12, 356);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(562, 2);
        this.panel1.TabIndex = 64;
        // 
        // lbl_mac_addr
        // 
        this.lbl_mac_addr.AutoSize = true;
        this.lbl_mac_addr.Location = new System.Drawing.Point(3, 10);
        this.lbl_mac_addr.Name = "lbl_mac_addr";
        this.lbl_mac_addr.Size = new System.Drawing.Size(30, 13);
        this.lbl_mac_addr.TabIndex = 65;
        this.lbl_mac_addr.Text = "MAC";
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.Location = new System.Drawing.Point(115, 10);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(10, 13);
        this.label16.TabIndex = 68;
        this.label16.Text = ":";
        // 
        // tb_mac0
        // 
        this.tb_mac0.Location = new System.Drawing.Point(92, 7);
        this.tb_mac0.MaxLength = 2;
        this.tb_mac0.Name = "tb_mac0";
        this.tb_mac0.Size = new System.Drawing.Size(23, 20);
        this.tb_mac0.TabIndex = 67;
        // 
        // tb_mac1
        // 
        this.tb_mac1.Location = new System.Drawing.Point(125, 7);
        this.tb_mac1.MaxLength = 2;
        this.tb_mac1.Name = "tb_mac1";
        this.tb_mac1.Size = new System.Drawing.Size(23, 20);
        this.tb_mac1.TabIndex = 69;
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Location = new System.Drawing.Point(148, 10);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(10, 13);
        this.label10.TabIndex = 70;
        this.label10.Text = ":";
        // 
        // tb_mac2
        // 
        this.tb_mac2.Location = new System.Drawing.Point(158, 7);
        this.tb_mac2.MaxLength = 2;
        this.tb_mac2.Name = "tb_mac2";
        this.tb_mac2.Size = new System.Drawing.Size(23, 20);
        this.tb_mac2.TabIndex = 71;
        // 
        // lbl_mac_addr_last_3b
        // 
        this.lbl_mac_addr_last_3b.AutoSize = true;
        this.lbl_mac_addr_last_3b.Location = new System.Drawing.Point(37, 10);
        this.lbl_mac_addr_last_3b.Name = "lbl_mac_addr_last_3b";
        this.lbl_mac_addr_last_3b.Size = new System.Drawing.Size(55, 13);
        this.lbl_mac_addr_last_3b.TabIndex = 79;
        this.lbl_mac_addr_last_3b.Text = "00:C0:D5:";
        // 
        // panel_mac_addr
        // 
        this.panel_mac_addr.Controls.Add(this.lbl_mac_addr);
        this.panel_mac_addr.Controls.Add(this.lbl_mac_addr_last_3b);
        this.panel_mac_addr.Controls.Add(this.tb_mac0);
        this.panel_mac_addr.Controls.Add(this.tb_mac2);
        this.panel_mac_addr.Controls.Add(this.label16);
        this.panel_mac_addr.Controls.Add(this.label10);
        this.panel_mac_addr.Controls.Add(this.tb_mac1);
        this.panel_mac_addr.Location = new System.Drawing.Point(407, 550);
        this.panel_mac_addr.Name = "panel_mac_addr";
        this.panel_mac_addr.Size = new System.Drawing.Size(187, 33);
        this.panel_mac_addr.TabIndex = 80;
        this.panel_mac_addr.Visible = false;
        // 
        // pb_eth_arrow
        // 
        this.pb_eth_arrow.Image = ((System.Drawing.Image)(resources.GetObject("pb_eth_arrow.Image")));
        this.pb_eth_arrow.Location = new System.Drawing.Point(509, 94);
        this.pb_eth_arrow.Name = "pb_eth_arrow";
        this.pb_eth_arrow.Size = new System.Drawing.Size(89, 510);
        this.pb_eth_arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pb_eth_arrow.TabIndex = 81;
        this.pb_eth_arrow.TabStop = false;
        this.pb_eth_arrow.Visible = false;
        // 
        // cb_eth_hostname
        // 
        this.cb_eth_hostname.AutoSize = true;
        this.cb_eth_hostname.Location = new System.Drawing.Point(391, 79);
        this.cb_eth_hostname.Name = "cb_eth_hostname";
        this.cb_eth_hostname.Size = new System.Drawing.Size(96, 17);
        this.cb_eth_hostname.TabIndex = 82;
        this.cb_eth_hostname.Text = "Use Hostname";
        this.cb_eth_hostname.UseVisualStyleBackColor = true;
        this.cb_eth_hostname.CheckedChanged += new System.EventHandler(this.GUICLICK_cb_eth_hostname_CheckedChanged);
        // 
        // btn_eth_more_info
        // 
        this.btn_eth_more_info.Location = new System.Drawing.Point(326, 555);
        this.btn_eth_more_info.Name = "btn_eth_more_info";
        this.btn_eth_more_info.Size = new System.Drawing.Size(75, 23);
        this.btn_eth_more_info.TabIndex = 83;
        this.btn_eth_more_info.Text = "More Info";
        this.btn_eth_more_info.UseVisualStyleBackColor = true;
        this.btn_eth_more_info.Click += new System.EventHandler(this.GUICLICK_btn_eth_more_info_Click);
        // 
        // cb_eth_scan_dhcp
        // 
        this.cb_eth_scan_dhcp.AutoSize = true;
        this.cb_eth_scan_dhcp.Location = new System.Drawing.Point(227, 559);
        this.cb_eth_scan_dhcp.Name = "cb_eth_scan_dhcp";
        this.cb_eth_scan_dhcp.Size = new System.Drawing.Size(56, 17);
        this.cb_eth_scan_dhcp.TabIndex = 84;
        this.cb_eth_scan_dhcp.Text = "DHCP";
        this.cb_eth_scan_dhcp.UseVisualStyleBackColor = true;
        this.cb_eth_scan_dhcp.Visible = false;
        this.cb_eth_scan_dhcp.CheckedChanged += new System.EventHandler(this.GUICLICK_cb_eth_scan_dhcp_CheckedChanged);
        // 
        // btn_debug_test
        // 
        this.btn_debug_test.Location = new System.Drawing.Point(144, 590);
        this.btn_debug_test.Name = "btn_debug_test";
        this.btn_debug_test.Size = new System.Drawing.Size(100, 23);
        this.btn_debug_test.TabIndex = 85;
        this.btn_debug_test.Text = "Identify Module";
        this.btn_debug_test.UseVisualStyleBackColor = true;
        this.btn_debug_test.Visible = false;
        this.btn_debug_test.Click += new System.EventHandler(this.GUICLICK_btn_debug_test_Click);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(281, 140);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(87, 13);
        this.label2.TabIndex = 86;
        this.label2.Text = "Encryption Mode";
        // 
        // cob_eth_encryption_mode
        // 
        this.cob_eth_encryption_mode.FormattingEnabled = true;
        this.cob_eth_encryption_mode.Items.AddRange(new object[] {
            "None",
            "Normal Encryption",
            "Admin Encryption"});
        this.cob_eth_encryption_mode.Location = new System.Drawing.Point(391, 137);
        this.cob_eth_encryption_mode.Name = "cob_eth_encryption_mode";
        this.cob_eth_encryption_mode.Size = new System.Drawing.Size(112, 21);
        this.cob_eth_encryption_mode.TabIndex = 87;
        this.cob_eth_encryption_mode.SelectedIndexChanged += new System.EventHandler(this.GUICLICK_cob_eth_encryption_mode_SelectedIndexChanged);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(281, 170);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(106, 13);
        this.label3.TabIndex = 88;
        this.label3.Text = "Encryption Password";
        // 
        // tb_eth_encryption_password
        // 
        this.tb_eth_encryption_password.Location = new System.Drawing.Point(391, 167);
        this.tb_eth_encryption_password.Name = "tb_eth_encryption_password";
        this.tb_eth_encryption_password.Size = new System.Drawing.Size(112, 20);
        this.tb_eth_encryption_password.TabIndex = 89;
        // 
        // FormDelibConfig_ETH
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.ClientSize = new System.Drawing.Size(609, 630);
        this.Controls.Add(this.tb_eth_encryption_password);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.cob_eth_encryption_mode);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.btn_debug_test);
        this.Controls.Add(this.cb_eth_scan_dhcp);
        this.Controls.Add(this.btn_eth_more_info);
        this.Controls.Add(this.cb_eth_hostname);
        this.Controls.Add(this.panel_mac_addr);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.panel4);
        this.Controls.Add(this.panel3);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.label13);
        this.Controls.Add(this.label14);
        this.Controls.Add(this.label15);
        this.Controls.Add(this.label12);
        this.Controls.Add(this.lbl_eth_header);
        this.Controls.Add(this.label11);
        this.Controls.Add(this.cob_eth_scan_module_selector);
        this.Controls.Add(this.btn_eth_scan_use_config);
        this.Controls.Add(this.btn_eth_scan_write_new_value);
        this.Controls.Add(this.btn_eth_scan_scan);
        this.Controls.Add(this.btn_eth_find_and_configure);
        this.Controls.Add(this.tb_eth_scan_gateway);
        this.Controls.Add(this.tb_eth_scan_netmask);
        this.Controls.Add(this.tb_eth_scan_ip_addr);
        this.Controls.Add(this.tb_eth_scan_board_name);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.label8);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.lb_eth_scan);
        this.Controls.Add(this.tb_eth_timeout);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.tb_eth_port);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.btn_eth_config_close);
        this.Controls.Add(this.btn_eth_test_communication);
        this.Controls.Add(this.btn_eth_save_config);
        this.Controls.Add(this.btn_eth_save_config_close);
        this.Controls.Add(this.tb_eth_hostname);
        this.Controls.Add(this.cob_eth_module_selector);
        this.Controls.Add(this.chb_eth_is_enabled);
        this.Controls.Add(this.lbl_ip_addr);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.pb_eth_arrow);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "FormDelibConfig_ETH";
        this.Text = "Form2";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDelibConfig_ETH_FormClosing);
        this.panel_mac_addr.ResumeLayout(false);
        this.panel_mac_addr.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pb_eth_arrow)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// Scan results in list order: ScanModules adds one list line per element, so
    /// lb_eth_scan.SelectedIndex is used as the array index by the selection, write, use, info and
    /// identify code.
    /// </summary>
    public FormDelibConfig_ETH.BC_Configuration[] bcConfiguration;
    /// <summary>
    /// Only the latest write thread is kept; a second click starts another thread alongside the
    /// first.
    /// </summary>
    private Thread ethWriteNewValuesThread;
    /// <summary>
    /// Replaced by every ScanModules and ScanModulesDetailed run; FormClosing ends the instance
    /// stored last.
    /// </summary>
    private ButtonBlink ethScanButtonBlink;
    /// <summary>
    /// Class constructor
    /// </summary>
    /// <param name="module_id"></param>
    /// <param name="module_nr"></param>
    /// <param name="isWindow"></param>
    public FormDelibConfig_ETH(UInt32 module_id, UInt32 module_nr, Boolean isWindow)
        : base()
    {
        // Controls must exist before FormInit, since it fills the combo boxes and may start the
        // scan thread that invokes on them.
        InitializeComponent();
        //Mono runs Invoke on a control without window handle in the calling thread: create the
        //handles of the hidden controls that the scan threads show here, in the form's thread
        IntPtr handle = pb_eth_arrow.Handle;
        handle = cb_eth_scan_dhcp.Handle;
        // Runs the normal or scan start-up chosen by the two arguments; see FormInit for the
        // CMD_SCAN_ETH rule.
        FormInit(module_id, module_nr);

        // Embedded use hides the two buttons that close the form; as a separate window the border
        // is set to FixedSingle, which stops the user resizing it.
        if (!isWindow)
        {
            btn_eth_config_close.Visible = false;
            btn_eth_save_config_close.Visible = false;
        }
        else
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
    } //Constructor

    /// <summary>
    /// Initialise the current object.
    /// </summary>
    /// <param name="module_id"></param>
    /// <param name="module_nr"></param>
    public void FormInit(UInt32 module_id, UInt32 module_nr)
    {
        // Both config objects are recreated on every call, so a later call from the Use handler
        // drops the stored and edited values until LoadConfig fills them again.
        int i;
        // Twenty bytes receive the module name from the driver; ConvertByteArrayToString turns
        // them into text.
        byte[] buffer = new byte[20];
        String cmd_str = "";

        currentConfig = new FormDelibConfig.Configuration();
        registryConfig = new FormDelibConfig.Configuration();

        //In this case we will open the form for a normal configuration
        if ((module_id != CMD_SCAN_ETH) && (module_nr != CMD_SCAN_ETH))
        {
            // Normal mode needs both arguments to differ from CMD_SCAN_ETH; either one equal to it
            // opens the form straight into scan mode.
            moduleID = module_id;

            //Get the module name for the specified ID
            if (DeLibNETExtended.DapiInternCommand(DELIB_TYPES.GET_MODULENAME, cmd_str, cmd_str, buffer, (UInt32)buffer.Length, ref moduleID) != 0)
            {
                // On failure the name becomes XXX so that the title and the selector entries can
                // still be built.
                System.Windows.Forms.MessageBox.Show("Error while getting Module-Name for Module-ID = " + moduleID);
                moduleName = "XXX";
            }
            else
            {
                moduleName = DT_ConvertUtils.ConvertByteArrayToString(buffer, (UInt32)buffer.Length);
            }
            DELIB_UTILITIES.IsError();

            this.Text = "Configuration " + moduleName;

            cob_eth_module_selector.Items.Clear();
            // Sixteen entries per selector, entry i standing for module number i, so SelectedIndex
            // is used as the module number; a module_nr above 15 makes the assignment below throw
            // ArgumentOutOfRangeException.
            for (i = 0; i != 16; i++)
            {
                cob_eth_module_selector.Items.Add(moduleName + "(" + i + ")");
            }
            // Clearing the items left the index at -1, so this assignment changes it and raises
            // SelectedIndexChanged, whose handler runs LoadConfig for this module number.
            cob_eth_module_selector.SelectedIndex = (int)module_nr;

            cob_eth_scan_module_selector.Items.Clear();
            for (i = 0; i != 16; i++)
            {
                cob_eth_scan_module_selector.Items.Add(moduleName + "(" + i + ")");
            }
            cob_eth_scan_module_selector.SelectedIndex = 0;

            // The standard height hides the scan area below the separator; the extended height
            // used for scanning shows it.
            this.ClientSize = new System.Drawing.Size(FormDelibConfig.CONFIG_FORM_WIDTH, FormDelibConfig.CONFIG_FORM_HEIGHT_ETH_STD);
            lbl_eth_header.Text = this.Text;
        }
        else //In this case we will open the form for a scan operation
        {
            // In scan mode neither moduleID nor the registry values nor the selector entries are
            // set here; the scan thread starts at once so the form opens without waiting for the
            // network.
            this.ClientSize = new System.Drawing.Size(FormDelibConfig.CONFIG_FORM_WIDTH, FormDelibConfig.CONFIG_FORM_HEIGHT_ETH_EXT);
            //Create a thread for the scan-operation otherwise the GUI will block
            scanModulesThread = new Thread(ScanModules);
            scanModulesThread.Start();
        }
    } //FormInit

    /// <summary>
    /// Reads the values from the form and saves them to an object
    /// </summary>
    /// <returns></returns>
    private void GetCurrentConfig()
    {
        UInt32.TryParse(tb_eth_port.Text, out currentConfig.port);      //empty or invalid = 0
        // TryParse leaves 0 in the field on failure, so an empty or invalid timeout is also stored
        // as 0.
        UInt32.TryParse(tb_eth_timeout.Text, out currentConfig.timeout);
        currentConfig.hostname = tb_eth_hostname.Text;
        // The flag is stored as a word, 1 or 0, matching the Enabled value that LoadConfig reads
        // back.
        if (chb_eth_is_enabled.Checked)
            currentConfig.enabled = 1;
        else
            currentConfig.enabled = 0;
        // With no selection the index is -1, and Convert.ToUInt32 throws OverflowException on a
        // negative value.
        currentConfig.encryption_type = Convert.ToUInt32(cob_eth_encryption_mode.SelectedIndex);
        currentConfig.encryption_password = tb_eth_encryption_password.Text;
    }

    /// <summary>
    /// Checks if the input values are valid
    /// </summary>
    /// <returns></returns>
    private UInt32 CheckValuesAreValid()
    {
        // Returns 1 at the first failing field and 0 when all pass; the host box is checked as a
        // hostname or as an IP address depending on the Use Hostname checkbox.
        if (cb_eth_hostname.Checked)
        {
            if (DT_StringUtils.dt_check_string_is_hostname(tb_eth_hostname.Text) != 0)
            {
                return 1;
            }
        }
        else
        {
            if (DT_StringUtils.dt_check_string_is_ip(tb_eth_hostname.Text) != 0)
            {
                return 1;
            }
        }

        // Timeout text is checked against the bounds 5 and ETH_TIMEOUT_MAX.
        if (DT_StringUtils.dt_check_string_is_valid_numeric(tb_eth_timeout.Text, 5, ETH_TIMEOUT_MAX) != 0)
        {
            return 1;
        }

        // The port is rejected only if both tests fail; 0 passes the second test whatever the
        // range is, so it is always accepted as the default.
        if ((DT_StringUtils.dt_check_string_is_valid_numeric(tb_eth_port.Text, ETH_PORT_MIN, ETH_PORT_MAX) != 0) &&
            (DT_StringUtils.dt_check_string_is_valid_numeric(tb_eth_port.Text, 0, 0) != 0))
            //Check if value is between min/max value or just 0 (=default)
        {
            return 1;
        }
        return 0;
    } //CheckValuesAreValid

    /// <summary>
    /// Checks if the enabled checkbox ios checked or not and activates or deactivates
    /// input fields.
    /// </summary>
    private void CheckEnabledIsEnabled()
    {
        // Disabling also disables the password box; enabling leaves that choice to
        // CheckEncryptionPasswordIsNeeded, so the password box follows the encryption mode.
        if (chb_eth_is_enabled.Checked)
        {
            tb_eth_hostname.Enabled = true;
            tb_eth_port.Enabled = true;
            tb_eth_timeout.Enabled = true;
            cb_eth_hostname.Enabled = true;
            cob_eth_encryption_mode.Enabled = true;
            CheckEncryptionPasswordIsNeeded();
        }
        else
        {
            tb_eth_hostname.Enabled = false;
            tb_eth_port.Enabled = false;
            tb_eth_timeout.Enabled = false;
            cb_eth_hostname.Enabled = false;
            cob_eth_encryption_mode.Enabled = false;
            tb_eth_encryption_password.Enabled = false;
        }
    } //CheckEnabledIsEnabled

    /// <summary>
    /// Checks if the current config is already saved
    /// </summary>
    /// <returns>0 = Current settings are saved</returns>
    private UInt32 CheckConfigIsSaved()
    {
        //Get current values
        GetCurrentConfig();
        // GetCurrentConfig first overwrites currentConfig from the controls, so this check also
        // refreshes it; any non-zero CompareConfig result is reported as unsaved.
        if (CompareConfig(registryConfig, currentConfig) != 0)
        {
            return 1;
        }
        return 0;
    } //CheckConfigIsSaved

    /// <summary>
    /// Loads the current config from registry and shows it in the configuration form
    /// </summary>
    /// <param name="moduleNr"></param>
    private void LoadConfig(UInt32 moduleNr)
    {
        // The driver reports the registry sub key for moduleID; each value name gets the module
        // number appended, for example Port3 for module 3.
        byte[] key_buf = new byte[256];
        DeLibNETExtended.DapiInternCommand(DELIB_TYPES.GET_REGISTRY_SUB_KEY, "", "", key_buf, (UInt32)key_buf.Length, ref moduleID);
        String key = DT_ConvertUtils.ConvertByteArrayToString(key_buf, (UInt32)key_buf.Length);
        // Each missing or unreadable value falls back to a default in both the control and
        // registryConfig, so an untouched form compares as saved: port 9912, timeout 5000,
        // disabled, empty host, no encryption, empty password.
        if (DT_RegistryFunctions.dt_registry_read_word(key, "Port" + moduleNr, ref registryConfig.port) != 0)
        {
            tb_eth_port.Text = Convert.ToString(9912);
            registryConfig.port = 9912;
        }
        else
        {
            tb_eth_port.Text = System.Convert.ToString(registryConfig.port);
        }

        if (DT_RegistryFunctions.dt_registry_read_word(key, "Timeout" + moduleNr, ref registryConfig.timeout) != 0)
        {
            tb_eth_timeout.Text = Convert.ToString(5000);
            registryConfig.timeout = 5000;
        }
        else
        {
            tb_eth_timeout.Text = System.Convert.ToString(registryConfig.timeout);
        }

        if (DT_RegistryFunctions.dt_registry_read_word(key, "Enabled" + moduleNr, ref registryConfig.enabled) != 0)
        {
            chb_eth_is_enabled.Checked = false;
            registryConfig.enabled = 0;
        }
        else
        {
            // Only the stored value 1 ticks the box; any other number leaves it unticked.
            if (registryConfig.enabled == 1)
                chb_eth_is_enabled.Checked = true;
            else
                chb_eth_is_enabled.Checked = false;
        }

        if (DT_RegistryFunctions.dt_registry_read_string(key, "Hostname" + moduleNr, ref registryConfig.hostname) != 0)
        {
            tb_eth_hostname.Text = "";
            registryConfig.hostname = "";
            cb_eth_hostname.Checked = false;
        }
        else
        {
            tb_eth_hostname.Text = registryConfig.hostname;
            // A stored host that fails the IP check is taken as a hostname and ticks Use Hostname,
            // which also relabels the field through its CheckedChanged handler.
            if (DT_StringUtils.dt_check_string_is_ip(tb_eth_hostname.Text) != 0)
            {
                cb_eth_hostname.Checked = true;
            }
            else
            {
                cb_eth_hostname.Checked = false;
            }
        }

        if (DT_RegistryFunctions.dt_registry_read_word(key, "EncryptionType" + moduleNr, ref registryConfig.encryption_type) != 0)
        {
            cob_eth_encryption_mode.SelectedIndex = 0;  //No password needed
            registryConfig.encryption_type = 0;
        }
        else
        {
            // Setting the index raises the encryption handler; a stored type outside 0 to 2 makes
            // the assignment throw ArgumentOutOfRangeException.
            cob_eth_encryption_mode.SelectedIndex = (int)registryConfig.encryption_type;
        }

        if (DT_RegistryFunctions.dt_registry_read_string(key, "EncryptionPassword" + moduleNr, ref registryConfig.encryption_password) != 0)
        {
            tb_eth_encryption_password.Text = "";
            registryConfig.encryption_password = "";
        }
        else
        {
            tb_eth_encryption_password.Text = registryConfig.encryption_password;
        }

        // Run after all values are set, so the enabled states follow the loaded flag and
        // encryption mode.
        CheckEnabledIsEnabled();
        CheckEncryptionPasswordIsNeeded();
    } //LoadConfig

    /// <summary>
    /// Check if a password is needed to execute the current action and
    /// enables oder disables a text-field in the form.
    /// </summary>
    public void CheckEncryptionPasswordIsNeeded()
    {
        bool newStatus;

        //Check if an encryption password is needed
        newStatus = (cob_eth_encryption_mode.SelectedIndex != 0);
        tb_eth_encryption_password.Enabled = newStatus;
    } //CheckEncryptionPasswordIsNeeded

    /// <summary>
    /// Saves the configuration
    /// </summary>
    private void SaveConfig()
    {
        // All six values are written even if one fails; failures are gathered in this flag so the
        // user gets a single message.
        bool error = false;
        uint moduleNr;

        //used to read the config path
        byte[] key_buf = new byte[256];
        // Same registry sub key lookup as LoadConfig, so the values land under the names
        // LoadConfig reads.
        DeLibNETExtended.DapiInternCommand(DELIB_TYPES.GET_REGISTRY_SUB_KEY, "", "", key_buf, (UInt32)key_buf.Length, ref moduleID);
        String key = DT_ConvertUtils.ConvertByteArrayToString(key_buf, (UInt32)key_buf.Length);

        //Get input values
        moduleNr = (uint)cob_eth_module_selector.SelectedIndex;

        //Check input
        if (CheckValuesAreValid() != 0)
        {
            // Invalid input shows a message and writes nothing; registryConfig stays unchanged, so
            // the form still counts as unsaved afterwards.
            System.Windows.Forms.MessageBox.Show(MSG_ERROR_VALUE_INVALID);
        }
        else
        {
            //Get current values
            GetCurrentConfig();

            //Write values to registry at the path we get earlier
            if (DT_RegistryFunctions.dt_registry_write_word(key, "Port" + moduleNr, currentConfig.port) != 0)
            {
                error = true;
            }

            if (DT_RegistryFunctions.dt_registry_write_word(key, "Enabled" + moduleNr, currentConfig.enabled) != 0)
            {
                error = true;
            }
            if (DT_RegistryFunctions.dt_registry_write_word(key, "Timeout" + moduleNr, currentConfig.timeout) != 0)
            {
                error = true;
            }
            if (DT_RegistryFunctions.dt_registry_write_string(key, "Hostname" + moduleNr, currentConfig.hostname) != 0)
            {
                error = true;
            }

            if (DT_RegistryFunctions.dt_registry_write_word(key, "EncryptionType" + moduleNr, currentConfig.encryption_type) != 0)
            {
                error = true;
            }
            if (DT_RegistryFunctions.dt_registry_write_string(key, "EncryptionPassword" + moduleNr, currentConfig.encryption_password) != 0)
            {
                error = true;
            }

            if (error)
            {
                System.Windows.Forms.MessageBox.Show(MSG_ERROR_SAVE_CONFIG);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Configuration has been saved successfully!");
            }

            // Runs after success and after a write error alike, making the edited values the new
            // reference for CheckConfigIsSaved.
            CopyCurrentConfigToRegistryConfig(registryConfig, currentConfig);
        }
    } //SaveConfig

    #region GUI-Events

    /// <summary>
    /// Button "Test Communication" clicked
    /// Opens the module by using the current information in the configuration form.
    /// If the form-input-values are differnt to the registry-values the
    /// user will be asked to save the new configuration
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_btn_eth_test_communication_Click(object sender, EventArgs e)
    {
        uint moduleNr;
        // The test runs whether or not the user saves; it receives only moduleID and the selected
        // module number.
        if (CheckConfigIsSaved() != 0)
        {
            System.Windows.Forms.DialogResult askRes;

            askRes = System.Windows.Forms.MessageBox.Show(MSG_WARNING_VALUE_NOT_SAVED,
                                                          "Warning",
                                                          System.Windows.Forms.MessageBoxButtons.YesNo);
            if (askRes == System.Windows.Forms.DialogResult.Yes)
            {
                SaveConfig();
            }
        }

        moduleNr = (uint)cob_eth_module_selector.SelectedIndex;


        // Any non-zero result from TestCommunication is reported as a failed open.
        if (TestCommunication(moduleID, moduleNr) != 0)
        {
            System.Windows.Forms.MessageBox.Show("Module could not be opened");
        }
    } //GUICLICK_btn_eth_test_communication_Click

    /// <summary>
    /// Button "Save configuration" clicked
    /// Saves the current configuration
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_btn_eth_save_config_Click(object sender, EventArgs e)
    {
        SaveConfig();
    } //GUICLICK_btn_eth_save_config_Click

    /// <summary>
    ///  
    ///  "Save configuration and Close" clicket
    ///  Saves the current configurtion value and closes the configuration form

    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_btn_eth_save_config_close_Click(object sender, EventArgs e)
    {
        // The form closes even when validation failed; in that case registryConfig was not
        // updated, so FormClosing asks about unsaved values again.
        SaveConfig();
        this.Close();
    } //GUICLICK_btn_eth_save_config_close_Click

    /// <summary>
    /// The selected index of the cob_eth_module_selector was change
    /// Loads the config for the new selected module
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_cob_eth_module_selector_SelectedIndexChanged(object sender, EventArgs e)
    {
        uint moduleNr;
        // The index is the module number, so entry 2 loads the values named Port2, Timeout2 and so
        // on.
        moduleNr = (uint)cob_eth_module_selector.SelectedIndex;

        LoadConfig(moduleNr);
    } //GUICLICK_cob_eth_module_selector_SelectedIndexChanged

    /// <summary>
    /// Button "Close" was clicked
    /// The form is closed; FormClosing asks if the configuration was not saved.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_btn_eth_config_close_Click(object sender, EventArgs e)
    {
        this.Close();
    } //GUICLICK_btn_eth_config_close_Click

    /// <summary>
    /// The enabled check-box was clicked
    /// Checks if the checkbox is checked or not and updates the inputs fields
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chb_eth_is_enabled_CheckedChanged(object sender, EventArgs e)
    {
        CheckEnabledIsEnabled();
    } //chb_eth_is_enabled_CheckedChanged

    /// <summary>
    /// The button "Find and Configure" was clicked
    /// The form changes to a new display off all connected module over the
    /// whole network will be shown. It starts a new
    /// thread for scanning to prevent a blocking GUI while
    /// scanning the network.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_btn_eth_find_and_configure_Click(object sender, EventArgs e)
    {
        //Increase Form size
        this.ClientSize = new System.Drawing.Size(FormDelibConfig.CONFIG_FORM_WIDTH, FormDelibConfig.CONFIG_FORM_HEIGHT_ETH_EXT);
        // Each click starts a new scan thread; scanModulesThread holds only the most recent one.
        scanModulesThread = new Thread(ScanModules);
        scanModulesThread.Start();
    } //GUICLICK_btn_eth_find_and_configure_Click

    #region scan form
    /// <summary>
    /// Checks the input values in the scan form are valid IPs
    /// </summary>
    private UInt32 CheckScanValuesAreValid()
    {
        // IP, mask and gateway must all pass the IP check, also when DHCP is ticked and those
        // boxes are disabled.
        if (DT_StringUtils.dt_check_string_is_ip(tb_eth_scan_ip_addr.Text) != 0)
            return 1;
        else if (DT_StringUtils.dt_check_string_is_ip(tb_eth_scan_netmask.Text) != 0)
            return 1;
        else if (DT_StringUtils.dt_check_string_is_ip(tb_eth_scan_gateway.Text) != 0)
            return 1;
        else
            return 0;
    } //CheckScanValuesAreValid

    /// <summary>
    /// Copies the current values from the ethernet-scan form 
    /// to the given-parameter object
    /// </summary>
    /// <param name="config"></param>
    public void GetCurrentConfigFromForm(ref FormDelibConfig_ETH.BC_Configuration config)
    {
        // Only the four text fields and, for DHCP-capable modules, the DHCP flag are taken from
        // the form; all other fields keep the values of the copied scan record.
        config.board_name = tb_eth_scan_board_name.Text;
        config.ip_addr = tb_eth_scan_ip_addr.Text;
        config.net_mask = tb_eth_scan_netmask.Text;
        config.gateway = tb_eth_scan_gateway.Text;

        // For modules without DHCP support the flag keeps its scanned value, and
        // SetConfigurationByBC ignores it for them anyway.
        if (config.dhcp_supported)
        {
            config.dhcp = cb_eth_scan_dhcp.Checked;
        }
    } //GetCurrentConfigFromForm

    /// <summary>
    /// Fills the ethernet-scan form with the given configuration information.
    /// If no dhcp-support is needed the input fields are disabled. DHCP check-box
    /// will be hidden.
    /// 
    /// This function can be run on the form thread directly because all operations are done
    /// in the thread context of the form
    /// </summary>
    /// <param name="config"></param>
    public void FillFormFromBCConfig(BC_Configuration config)
    {
        // Each setter runs on the control's thread through Invoke, which is what lets
        // ScanModulesDetailed call this from its worker thread.
        tb_eth_scan_board_name.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_board_name.Text = config.board_name; }));
        tb_eth_scan_ip_addr.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_ip_addr.Text = config.ip_addr; }));
        tb_eth_scan_netmask.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_netmask.Text = config.net_mask; }));
        tb_eth_scan_gateway.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_gateway.Text = config.gateway; }));

        // Visibility is set before the checked state; the scanned DHCP flag is loaded into the box
        // even when the box stays hidden.
        DT_FormUtils.ThreadInvoke(cb_eth_scan_dhcp, () => cb_eth_scan_dhcp.Visible = config.dhcp_supported);
        DT_FormUtils.ThreadInvoke(cb_eth_scan_dhcp, () => cb_eth_scan_dhcp.Checked = config.dhcp);

        //Disable inputs if DHCP is activated and supported
        GUICLICK_cb_eth_scan_dhcp_CheckedChanged(new object(), new EventArgs());
        
    } //FillFormFromBCConfig

    /// <summary>
    /// Loads the display configuration of all modules which
    /// are in the broadcast configuration form.
    /// </summary>
    /// <param name="config"></param>
    /// <returns></returns>
    public UInt32 GetDisplayConfigByBC(BC_Configuration config)
    {
        // Returns 1 after a message when the board name, the module ID or, on the fallback path,
        // the IP cannot be read; otherwise 0, also when turning the ID into a name fails.
        UInt32 delib_error;
        const UInt32 prog_action = ProgAction.GET_DISPLAY_CONFIG;

        // Results are written through ref into the passed record's fields, so the caller's array
        // element is updated in place.
        if ((delib_error = DT_BCFunctions.evnolio_bc_get_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_BOARD_NAME, ref config.board_name)) != 0)
        {
            ErrorMessageHandler(delib_error, prog_action, config, "Board-Name");
            return 1;
        }
        if ((delib_error = DT_BCFunctions.evnolio_bc_get_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_MODULE_ID, ref config.mod_name)) != 0)
        {
            ErrorMessageHandler(delib_error, prog_action, config, "Module-ID");
            return 1;
        }

        // A successful read of the combined TCP block is what marks DHCP as supported; if it
        // returns non-zero, only the IP is fetched by the single-parameter call below.
        if (DT_BCFunctions.evnolio_bc_get_byte_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_CURRENT_TCP_CONFIG, ref config.current_tcp_cfg) == 0)
        {
            //FORMAT BCM_PARAM_CURRENT_TCP_CONFIG - Tested with UDP-8-OUTX
            //[0-3] {MAC_ADDR} ETH:IP-adr-32bit "xxx"
            //[4-7] {MAC_ADDR} ETH:net-mask-32bit "xxx"
            //[8-11] {MAC_ADDR}ETH: gateway-32bit
            //[12-13] {MAC_ADDR} ETH: UDP Server Port [dec]
            //[14-15] {MAC_ADDR} ETH: Config-Mode
            //[16-17] {MAC_ADDR} ETH: TCP Server Port [dec]
            //[18-19] {MAC_ADDR} ETH: Hardware Write Protection
            //[20-23] {MAC_ADDR} ETH: MAC(2 bytes) + device type
            config.ip_addr = DT_ConvertUtils.Convert4BytesToIPString(config.current_tcp_cfg, 1);
            config.dhcp_supported = true;

            //If the DIP Setting [14] is 0x00 then DHCP is always off because DIP is enabled!
            if ((config.current_tcp_cfg[14] & 0x01) == 0)
            {
                // For example byte 14 = 0x02 has bit 0 clear and sets the flag, 0x03 does not.
                config.dhcp_dip_switch = true;
            }

            //DHCP
            if (config.current_tcp_cfg[13] == 1)
            {
                // Only the exact value 1 in byte 13 means DHCP; this method only ever sets these
                // flags to true, relying on the fresh record's false defaults.
                config.dhcp = true;
            }

            //Write protection
            if (config.current_tcp_cfg[18] == 1)
            {
                // Both conditions must hold: byte 18 = 1 with byte 19 = 0x03 gives write
                // protection, byte 18 = 1 with byte 19 = 0x02 does not.
                if ((config.current_tcp_cfg[19] & 0x01) == 1)
                {
                    config.write_protection = true;
                }
            }
        }
        else//If the function is not available use single-BC functions
        {
            if ((delib_error = DT_BCFunctions.evnolio_bc_get_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_IP, ref config.ip_addr)) != 0)
            {
                ErrorMessageHandler(delib_error, prog_action, config, "IP-Address");
                return 1;
            }
        }

        //We assume that the list of module IDs will be continued in the future
        // This will help us to identify a module and maybe enable DHCP functions.
        try
        {
            // mod_name still holds the ID text read from the module; a non-numeric text throws and
            // the catch resets ID, name and DHCP support.
            config.mod_id = Convert.ToUInt32(config.mod_name);
            byte[] buffer = new byte[256];

            // The driver turns the numeric ID into a readable name, which replaces the ID text
            // shown in the list and in messages.
            DeLibNETExtended.DapiInternCommand(DELIB_TYPES.GET_MODULENAME, "", "", buffer, (UInt32)buffer.Length, ref config.mod_id);
            config.mod_name = DT_ConvertUtils.ConvertByteArrayToString(buffer, (UInt32)buffer.Length);

            // ID 8 overrides the DHCP support found from the TCP block.
            if (config.mod_id == 8) //no DHCP UDP
            {
                config.dhcp_supported = false;
            }
        }
        catch (Exception)
        {
            config.mod_id = 0;
            config.mod_name = "";
            config.dhcp_supported = false;
        }

        return 0;
    } //GetDisplayConfigByBC

    /// <summary>
    /// Loads advanced informations of the selected module. Currently
    /// only the info-string
    /// </summary>
    /// <param name="config"></param>
    /// <returns></returns>
    public UInt32 GetExtendedConfigByBC(BC_Configuration config)
    {
        // Reads five parameters in order and stops at the first failure with a message and 1;
        // fields read before the failure stay updated, and IP and board name from the display read
        // are overwritten.
        UInt32 delib_error;
        const uint prog_action = ProgAction.GET_EXTENDED_CONFIG;

        if ((delib_error = DT_BCFunctions.evnolio_bc_get_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_IP, ref config.ip_addr)) != 0)
        {
            ErrorMessageHandler(delib_error, prog_action, config, "IP-Addresse");
            return 1;
        }
        if ((delib_error = DT_BCFunctions.evnolio_bc_get_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_BOARD_NAME, ref config.board_name)) != 0)
        {
            ErrorMessageHandler(delib_error, prog_action, config, "Board-Name");
            return 1;
        }
        if ((delib_error = DT_BCFunctions.evnolio_bc_get_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_NET_MASK, ref config.net_mask)) != 0)
        {
            ErrorMessageHandler(delib_error, prog_action, config, "Netmask");
            return 1;
        }
        if ((delib_error = DT_BCFunctions.evnolio_bc_get_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_GATEWAY, ref config.gateway)) != 0)
        {
            ErrorMessageHandler(delib_error, prog_action, config, "Gateway");
            return 1;
        }

        if ((delib_error = DT_BCFunctions.evnolio_bc_get_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_INFO_STRING, ref config.info_string)) != 0)
        {
            ErrorMessageHandler(delib_error, prog_action, config, "InfoString");
            return 1;
        }
        return 0;
    } //GetExtendedConfigByBC

    /// <summary>
    /// Sets the new configuration in the config-object to the BC-Object 
    /// </summary>
    /// <param name="config"></param>
    /// <returns></returns>
    public UInt32 SetConfigurationByBC(BC_Configuration config)
    {
        UInt32 delib_error;
        const uint prog_action = ProgAction.SET_CONFIG;

        // Board name is written first in every case; each later failure returns 1 after its
        // message, leaving the parameters written before it on the module.
        if ((delib_error = DT_BCFunctions.evnolio_bc_set_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_BOARD_NAME, config.board_name)) != 0)
        {
            ErrorMessageHandler(delib_error, prog_action, config, "Board-Name");
            return 1;
        }

        //DHCP is supported we need different commands
        if (config.dhcp_supported)
        {
            // The DHCP mode is sent as the text 1 or 0.
            if (config.dhcp)
            {
                //IP, Mask and Gateway are not needed because DHCP assign those
                if ((delib_error = DT_BCFunctions.evnolio_bc_set_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_DHCP_MODE, "1")) != 0)
                {
                    ErrorMessageHandler(delib_error, prog_action, config, "DHCP");
                    return 1;
                }
            }
            else
            {
                //Enable static IP by setting DHCP mode to 0
                if ((delib_error = DT_BCFunctions.evnolio_bc_set_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_DHCP_MODE, "0")) != 0)
                {
                    ErrorMessageHandler(delib_error, prog_action, config, "DHCP");
                    return 1;
                }

                // Static addresses are sent only after DHCP mode 0 was accepted.
                if ((delib_error = DT_BCFunctions.evnolio_bc_set_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_IP, config.ip_addr)) != 0)
                {
                    ErrorMessageHandler(delib_error, prog_action, config, "IP-Addresse");
                    return 1;
                }
                if ((delib_error = DT_BCFunctions.evnolio_bc_set_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_NET_MASK, config.net_mask)) != 0)
                {
                    ErrorMessageHandler(delib_error, prog_action, config, "Netmask");
                    return 1;
                }
                if ((delib_error = DT_BCFunctions.evnolio_bc_set_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_GATEWAY, config.gateway)) != 0)
                {
                    ErrorMessageHandler(delib_error, prog_action, config, "Gateway");
                    return 1;
                }
            }

            // The warning appears only after all writes succeeded and does not change the return
            // value.
            if(config.dhcp_dip_switch == true && config.dhcp != true)
            {
                MessageBox.Show(MSG_WARNING_DHCP_DIP_SWITCH, "Warning");
            }

        }
        else //Just use IP - if DHCP is not supported
        {
            // Modules without DHCP support get no DHCP mode parameter, only the three addresses.
            if ((delib_error = DT_BCFunctions.evnolio_bc_set_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_IP, config.ip_addr)) != 0)
            {
                ErrorMessageHandler(delib_error, prog_action, config, "IP-Addresse");
                return 1;
            }
            if ((delib_error = DT_BCFunctions.evnolio_bc_set_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_NET_MASK, config.net_mask)) != 0)
            {
                ErrorMessageHandler(delib_error, prog_action, config, "Netmask");
                return 1;
            }
            if ((delib_error = DT_BCFunctions.evnolio_bc_set_string_parameter(config.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_GATEWAY, config.gateway)) != 0)
            {
                ErrorMessageHandler(delib_error, prog_action, config, "Gateway");
                return 1;
            }
        }
        return 0;

    } //SetConfigurationByBC


    /// <summary>
    /// The scan-form button "Scan" was clicked.
    /// A new thread is started to prevent a GUI-Blockade
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_btn_eth_scan_scan_Click(object sender, EventArgs e)
    {
        //Create a thread for the scan-operation otherwise the GUI will block
        scanModulesThread = new Thread(ScanModules);
        // Same thread start as the Find and Configure button; the scan runs while the form stays
        // responsive.
        scanModulesThread.Start();
    } //GUICLICK_btn_eth_scan_scan_Click

        /// <summary>
        /// Scans for Module and fills the results in the ListBox
        /// </summary>
    public void ScanModules()
    {
        String[] macAddresses;
        UInt32 module_count;
        int i;

        // Runs on a worker thread, reaching controls only through Invoke or ThreadInvoke;
        // exceptions end the scan and are discarded.
        try
        {
            // The scan button shows a blinking Scanning state until End is called.
            ethScanButtonBlink = new ButtonBlink(btn_eth_scan_scan, "Scanning");
            ethScanButtonBlink.Start();

            // Clearing and disabling the detail inputs first keeps the write and use buttons off
            // while the list and the array are rebuilt.
            ExtFormReset();
            ExtendedFormEnableDisable(false);

            //Get all MAC-Addresses form connected modules
            module_count = 0;

            // Clearing the list also resets its selection to -1, which the selection handler
            // ignores.
            lb_eth_scan.Invoke(new System.Windows.Forms.MethodInvoker(delegate { lb_eth_scan.Items.Clear(); })); //Clear List

            // Only a result of 1 ends the scan here, with the button stopped and the list left
            // empty.
            if (DT_BCFunctions.evnolio_bc_get_mac_list(out macAddresses, ref module_count) == 1)
            {
                ethScanButtonBlink.End();
                return;
            }
            //Add all found modules to an object in which we save the configuration of the module in a later step.
            bcConfiguration = new BC_Configuration[module_count];
            // The loop runs module_count times; with a count of 0 no line is added and the list
            // stays empty.
            for (i = 0; i != module_count; i++)
            {
                bcConfiguration[i] = new BC_Configuration();
                //Add MAC-Address to BC Object
                bcConfiguration[i].mac_addr = macAddresses[i];
                DT_StringUtils.dt_convert_string_to_mac_addr_string(bcConfiguration[i].mac_addr, ref bcConfiguration[i].mac_addr_formated);
                //Get the display Configuration on behalf of the new MAC address
                GetDisplayConfigByBC(bcConfiguration[i]);
                //Mark this module as initialised
                bcConfiguration[i].display_config_is_init = true;

                //Check if DHCP should be shown
                String ip_dhcp;
                // The DHCP label needs both support and the flag; a module with byte 13 = 1 but ID
                // 8 is listed with IP:.
                if (bcConfiguration[i].dhcp_supported && bcConfiguration[i].dhcp)
                {
                    ip_dhcp = "DHCP: ";
                }
                else
                {
                    ip_dhcp = "IP: ";
                }

                //Add module name "(x)"
                String mod_name;
                // The bracketed name is left out when empty, as after a failed ID conversion.
                if (bcConfiguration[i].mod_name != "")
                    mod_name = " (" + bcConfiguration[i].mod_name + ")";
                else
                    mod_name = "";

                // Entries not using DHCP get an extra tab before the board name column.
                if (!bcConfiguration[i].dhcp)
                {
                    mod_name = mod_name + "\t";
                }

                // Each line holds MAC, write-protection flag, DHCP or IP address with optional
                // name, and board name; it is added as the i-th line, which ties list position i
                // to bcConfiguration[i].
                DT_FormUtils.ThreadInvoke(lb_eth_scan,
                                          () =>
                                          lb_eth_scan.Items.Add("MAC: " + bcConfiguration[i].mac_addr_formated + 
                                                                "\t- WP: " + bcConfiguration[i].write_protection + 
                                                                "\t- " + ip_dhcp + bcConfiguration[i].ip_addr + mod_name + 
                                                                "\t- Board-Name: " + bcConfiguration[i].board_name));
            }

            ethScanButtonBlink.End();
        }
        catch (Exception)
        {
        }
    } //ScanModules

    /// <summary>
    /// The scan-form item of listbox "lb_eth_scan" was changed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLLICK_lb_eth_scan_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (lb_eth_scan.SelectedIndex == -1) return;    //list cleared by a rescan
        //Create a thread for the scan-operation otherwise the GUI will block
        scanModulesThread = new Thread(ScanModulesDetailed);
        scanModulesThread.Start();
    } //GUICLLICK_lb_eth_scan_SelectedIndexChanged

    /// <summary>
    /// Gets the index of hide list of scanned modules and
    /// shows rhe extended informations in the explorer form.
    /// </summary>
    public void ScanModulesDetailed()
    {
        try
        {
            // The selection is read once through Invoke and used for the whole run, so a change of
            // selection meanwhile starts its own thread.
            int index = 0;

            // A non-zero result from the base check ends the run before the button starts
            // blinking.
            if (CheckListBoxEmptyItemIsSelected(lb_eth_scan) != 0) return;

            ethScanButtonBlink = new ButtonBlink(btn_eth_scan_scan, "Scanning");
            ethScanButtonBlink.Start();
             //Get the selected previous selected

            lb_eth_scan.Invoke(new System.Windows.Forms.MethodInvoker(delegate { index = lb_eth_scan.SelectedIndex; }));

            //New module was found - get ist current configuration
            if (!bcConfiguration[index].extended_config_is_init)
            {
                // A failed read (1) leaves the init flag false so the next selection tries again;
                // the form is still filled with what the record holds.
                if (GetExtendedConfigByBC(bcConfiguration[index]) != 1)
                {
                    bcConfiguration[index].extended_config_is_init = true;
                }
            }
            FillFormFromBCConfig(bcConfiguration[index]);

            ethScanButtonBlink.End();
            // Inputs are enabled only after the fields are filled, which also reapplies the DHCP
            // lock to the address boxes.
            ExtendedFormEnableDisable(true);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Writes the new values set in the scan form to the new selected module
    /// </summary>
    public void WriteNewValues()
    {
        UInt32 recfg_res;
        BC_Configuration tmpConfig;
        // Runs on its own thread; the list selection is fetched through Invoke, as the other
        // worker methods do.
        int index = 0;

        tmpConfig = new BC_Configuration();

        //Get the previous selected module index
        lb_eth_scan.Invoke(new System.Windows.Forms.MethodInvoker(delegate { index = lb_eth_scan.SelectedIndex; }));

        if (CheckScanValuesAreValid() != 0)
        {
            System.Windows.Forms.MessageBox.Show(MSG_ERROR_VALUE_INVALID);
        }
        else
        {
            // The record is copied so the form values go into a separate object while the scan
            // result stays unchanged for the comparison that follows.
            tmpConfig = (FormDelibConfig_ETH.BC_Configuration)DT_ClassUtils.CopyObject(bcConfiguration[index]);
            GetCurrentConfigFromForm(ref tmpConfig);
            //check if current values are different to bc-values

            if (!DT_ClassUtils.CompareObject(tmpConfig, bcConfiguration[index]))
            {
                //Set the configuration from the scan-form
                if (SetConfigurationByBC(tmpConfig) != 0)
                {
                    // SetConfigurationByBC has already shown its message; no apply step is sent
                    // after a failed parameter write.
                    return;
                }
                //Update the configuration on the module 
                if ((recfg_res = DT_BCFunctions.evnolio_bc_eth0_config(tmpConfig.mac_addr)) != 0)
                {
                    // The apply step is sent only after every parameter write succeeded; a failure
                    // is reported as an update error with the UPDATE_CONFIG wording.
                    ErrorMessageHandler(recfg_res, ProgAction.UPDATE_CONFIG, tmpConfig, "Update");
                    return;
                }

                // The rescan that follows runs on this write thread, replacing bcConfiguration and
                // clearing the list and its selection.
                System.Windows.Forms.MessageBox.Show("Configuration has been saved successfully!");
                //Rescan all modules
                ScanModules();
            }
            else
            {
                // Nothing is sent when the form values equal the scanned record field by field.
                System.Windows.Forms.MessageBox.Show(MSG_WARNING_BC_VALUE_NOT_CHANGED);
            }
        }
    } //WriteNewValues

    /// <summary>
    /// The scan-form button "Write New Values" was clicked
    /// A new thread is started to prevent a GUI-Blockade
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_btn_eth_scan_write_new_value_Click(object sender, EventArgs e)
    {
        ethWriteNewValuesThread = new Thread(WriteNewValues);
        ethWriteNewValuesThread.Start();
    } //GUICLICK_btn_eth_scan_write_new_value_Click

    /// <summary>
    /// The scan-form button "Use this configuration" was clicked
    /// The selected module in the scan form will be used to configure the 
    /// currenty effected module in the form to ETH in future.
    /// If module-ids are different the user will be informed and has the change to cancel the action.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_btn_eth_scan_use_config_Click(object sender, EventArgs e)
    {
        int mac_index, cob_index;
        String ask_message;
        Boolean vid_mismatch = false;
        DialogResult res_get_new_module;

        // The scan entry picks the record; the lower combo index becomes the module number that
        // the setup is stored under.
        mac_index = lb_eth_scan.SelectedIndex;
        cob_index = cob_eth_scan_module_selector.SelectedIndex;
        //Check if module name / id matches with actual module id - this may caused errors
        if (bcConfiguration[mac_index].mod_id != 0)
        {
            // Only a known module ID that differs from moduleID raises the question; for an
            // unknown ID of 0 the values are taken over without asking.
            if (bcConfiguration[mac_index].mod_id != moduleID)
            {
                ask_message = "You try to configure a \"" + bcConfiguration[mac_index].mod_name +
                              "\" module as \"" + cob_eth_scan_module_selector.Items[cob_index] +
                              "\"\n";

                ask_message = ask_message + "Do you want to configure this module as \"" + bcConfiguration[mac_index].mod_name + "(" + cob_index + ")" + "\" instead?";
                res_get_new_module = System.Windows.Forms.MessageBox.Show(ask_message, "Warning", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (res_get_new_module == System.Windows.Forms.DialogResult.Yes)
                {
                    // Yes reinitialises the form for the scanned module's ID, rebuilding title and
                    // selectors and resetting both config objects before the values below are
                    // filled in.
                    FormInit(bcConfiguration[mac_index].mod_id, (uint)cob_index);
                    this.Refresh();
                }
                else
                {
                    // No cancels the whole action and leaves the upper fields unchanged.
                    vid_mismatch = true;
                }
            }
        }

        if (!vid_mismatch)
        {
            // Selecting the number loads that slot's registry values through the selection
            // handler; the lines below then overwrite them in the controls without saving.
            cob_eth_module_selector.SelectedIndex = cob_index;
            chb_eth_is_enabled.Checked = true;

            // DHCP modules are addressed by their board name as hostname, static ones by their
            // scanned IP.
            if (bcConfiguration[mac_index].dhcp)
            {
                tb_eth_hostname.Text = bcConfiguration[mac_index].board_name;
                cb_eth_hostname.Checked = true;
            }
            else
            {
                tb_eth_hostname.Text = bcConfiguration[mac_index].ip_addr;
            }

            tb_eth_port.Text = Convert.ToString(0);     //0 = Standard port
            tb_eth_timeout.Text = Convert.ToString(5000);  //5000 = Standard Timeout

            // Shrinks back to the standard view; the taken-over values count as unsaved until the
            // user saves.
            this.ClientSize = new System.Drawing.Size(FormDelibConfig.CONFIG_FORM_WIDTH, FormDelibConfig.CONFIG_FORM_HEIGHT_ETH_STD);
            pb_eth_arrow.Invoke(new System.Windows.Forms.MethodInvoker(delegate { pb_eth_arrow.Visible = false; }));
        }
    } //GUICLICK_btn_eth_scan_use_config_Click

    /// <summary>
    /// Enables or disables the scan detail inputs and buttons from any thread and shows or hides
    /// the arrow with them; when enabling, a ticked DHCP box then disables the address boxes again.
    /// </summary>
    public void ExtendedFormEnableDisable(bool enabled)
    {
        //Save hide the non thread fields
        tb_eth_scan_board_name.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_board_name.Enabled = enabled; }));
        tb_eth_scan_gateway.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_gateway.Enabled = enabled; }));
        tb_eth_scan_ip_addr.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_ip_addr.Enabled = enabled; }));
        tb_eth_scan_netmask.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_netmask.Enabled = enabled; }));
        btn_eth_scan_write_new_value.Invoke(new System.Windows.Forms.MethodInvoker(delegate { btn_eth_scan_write_new_value.Enabled = enabled; }));
        cob_eth_scan_module_selector.Invoke(new System.Windows.Forms.MethodInvoker(delegate { cob_eth_scan_module_selector.Enabled = enabled; }));
        btn_eth_scan_use_config.Invoke(new System.Windows.Forms.MethodInvoker(delegate { btn_eth_scan_use_config.Enabled = enabled; }));
        btn_eth_more_info.Invoke(new System.Windows.Forms.MethodInvoker(delegate { btn_eth_more_info.Enabled = enabled; }));
        pb_eth_arrow.Invoke(new System.Windows.Forms.MethodInvoker(delegate { pb_eth_arrow.Visible = enabled; }));

        if (enabled) 
        {
            GUICLICK_cb_eth_scan_dhcp_CheckedChanged(new object(), new EventArgs());
        }
    }

    /// <summary>
    /// Empties the four scan text boxes through Invoke; the DHCP checkbox, its state and its
    /// visibility are left as they were.
    /// </summary>
    public void ExtFormReset()
    {
        tb_eth_scan_board_name.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_board_name.Text = ""; }));
        tb_eth_scan_gateway.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_gateway.Text = ""; }));
        tb_eth_scan_ip_addr.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_ip_addr.Text = ""; }));
        tb_eth_scan_netmask.Invoke(new System.Windows.Forms.MethodInvoker(delegate { tb_eth_scan_netmask.Text = ""; }));
    }

    /// <summary>
    /// Form was closed.
    /// Ends a running button-blink-thread and checks if the new config was
    /// saved. If not the user will be informed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormDelibConfig_ETH_FormClosing(object sender, FormClosingEventArgs e)
    {
        // The blink helper is null when no scan ran, so End is wrapped in a try whose catch
        // ignores the exception.
        try
        {
            ethScanButtonBlink.End();
        }
        catch (Exception)
        {

        }

        // The question offers only Yes or No and e.Cancel is never set, so the form closes in both
        // cases.
        if (CheckConfigIsSaved() != 0)
        {
            System.Windows.Forms.DialogResult askRes;

            askRes = System.Windows.Forms.MessageBox.Show(MSG_WARNING_VALUE_NOT_SAVED,
                                                          "Warning",
                                                          System.Windows.Forms.MessageBoxButtons.YesNo);
            if (askRes == System.Windows.Forms.DialogResult.Yes)
            {
                SaveConfig();
            }
        }
    } //FormDelibConfig_ETH_FormClosing


    /// <summary>
    /// The hostname or dhcp check-box has change the state
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_cb_eth_hostname_CheckedChanged(object sender, EventArgs e)
    {
        // Only the label changes here; CheckValuesAreValid reads the same checkbox to choose the
        // hostname or IP check.
        if (cb_eth_hostname.Checked)
        {
            lbl_ip_addr.Text = "Hostname";
        }
        else
        {
            lbl_ip_addr.Text = "IP-Address";
        }
    } //GUICLICK_cb_eth_hostname_CheckedChanged

    #region "More information button"

    /// <summary>
    /// Button "more information" was clicked.
    /// Shows the info string of an selected module in a new window
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_btn_eth_more_info_Click(object sender, EventArgs e)
    {
        int index;
        String form_title;
        // The info string exists only after the entry was opened in detail; before that it is null
        // and the fallback text is shown.
        if (CheckListBoxEmptyItemIsSelected(lb_eth_scan) != 0)
        {
            return;
        }

        index = lb_eth_scan.SelectedIndex;
        form_title = "Info [" + bcConfiguration[index].mac_addr_formated + "]";
        if (String.IsNullOrEmpty(bcConfiguration[index].info_string))
        {
            System.Windows.Forms.MessageBox.Show("Device has no further information!", @form_title);
        }
        else
        {
            System.Windows.Forms.MessageBox.Show(bcConfiguration[index].info_string, form_title);
        }
    } //GUICLICK_btn_eth_more_info_Click

    /// <summary>
    /// Disables inputs of ip, netmask and gate-way if the DHCP checkbox is check.
    /// This input-fields should not have any values if DHCP is used. All values
    /// of a DHCP configration will be ignored.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_cb_eth_scan_dhcp_CheckedChanged(object sender, EventArgs e)
    {
        // The state is read once, then applied to the three boxes through ThreadInvoke, which lets
        // worker threads call this handler too.
        var isChecked = cb_eth_scan_dhcp.Checked;
        DT_FormUtils.ThreadInvoke(tb_eth_scan_ip_addr, () => tb_eth_scan_ip_addr.Enabled = !isChecked);
        DT_FormUtils.ThreadInvoke(tb_eth_scan_netmask, () => tb_eth_scan_netmask.Enabled = !isChecked);
        DT_FormUtils.ThreadInvoke(tb_eth_scan_gateway, () => tb_eth_scan_gateway.Enabled = !isChecked);
    } //GUICLICK_cb_eth_scan_dhcp_CheckedChanged
    #endregion

    #endregion
    #endregion

    /// <summary>
    /// Button "Identify Module" was clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_btn_debug_test_Click(object sender, EventArgs e)
    {
        BC_Configuration tmp;
        int index;
        String val = "";

        index = lb_eth_scan.SelectedIndex;
        tmp = bcConfiguration[index];
        // Reads the encryption mode parameter of the selected scan entry by broadcast into val.
        DT_BCFunctions.evnolio_bc_get_string_parameter(tmp.mac_addr, DT_BCFunctions.BCMParameters.BCM_PARAM_TCP_ENCRYPT_MODE, ref val);
    }

    /// <summary>
    /// Encryption Mode Combobox has changed
    /// Check status of mode and enable/disable password input
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GUICLICK_cob_eth_encryption_mode_SelectedIndexChanged(object sender, EventArgs e)
    {
        CheckEncryptionPasswordIsNeeded();
    } //GUICLICK_cob_eth_encryption_mode_SelectedIndexChanged

    /// <summary>
    /// Shows an error message for a failed broadcast action on a module
    /// </summary>
    /// <param name="delib_error_code"></param>
    /// <param name="prog_action"></param>
    /// <param name="config"></param>
    /// <param name="parameter"></param>
    public void ErrorMessageHandler(UInt32 delib_error_code, UInt32 prog_action, BC_Configuration config, String parameter)
    {
        // Builds one message from the action verb, formatted MAC, module name, parameter label and
        // hex error code; for example code 26 appears as 0x1A.
        String action_text;
        String error_description = "";

        switch (prog_action)
        {
            case ProgAction.GET_DISPLAY_CONFIG:
                action_text = "getting display configuration from";
                break;
            case ProgAction.GET_EXTENDED_CONFIG:
                action_text = "getting extended configuration from";
                break;
            case ProgAction.SET_CONFIG:
                action_text = "setting new configuration to";
                break;
            case ProgAction.UPDATE_CONFIG:
                action_text = "updating configuration on";
                break;
            default:
                action_text = "doing unknown action on";
                break;
        }

        // An empty name is replaced on the passed record itself, so the record keeps unknown as
        // its name afterwards.
        if (String.IsNullOrEmpty(config.mod_name))
        {
            config.mod_name = "unknown";
        }

        // Called from worker threads as well, so the box opens on whichever thread reported the
        // error.
        System.Windows.Forms.MessageBox.Show("Error while " + action_text + " MAC " + config.mac_addr_formated + " (" + config.mod_name + ")\n" +
                                             "Parameter = " + parameter + "\n" +
                                             "Error Code = 0x" + delib_error_code.ToString("X") + "\n" +
                                             "Descripton = " + error_description,
                                             "DELIB-Error",
                                             System.Windows.Forms.MessageBoxButtons.OK,
                                             System.Windows.Forms.MessageBoxIcon.Exclamation,
                                             System.Windows.Forms.MessageBoxDefaultButton.Button1);
    } //ErrorMessageHandler
}
