using System;
using System.Windows.Forms;
using DeLib;

/// <summary>
/// DELIB configuration of a serial module: COM port and retry count of module nr n in the
/// module's DELIB registry entry ("Enabled" + n, "Port" + n, "Retry" + n; port 0 = disabled).
/// FormDelibConfig_CAN uses the same form, a CAN module is connected by a COM port too.
/// </summary>
public class FormDelibConfig_SER : FormDelibConfig
{
    public const uint COM_PORT_MAX = 255;
    public const uint RETRY_DEFAULT = 5;

    private System.Windows.Forms.Label lbl_ser_header;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox cob_ser_module_selector;
    private System.Windows.Forms.ComboBox cob_ser_com_port;
    private System.Windows.Forms.ComboBox cob_ser_retry;
    private System.Windows.Forms.Button btn_ser_test_communication;
    private System.Windows.Forms.Button btn_ser_save_config;
    private System.Windows.Forms.Button btn_ser_config_close;
    private System.Windows.Forms.Button btn_ser_save_config_close;

    private void InitializeComponent()
    {
        this.lbl_ser_header = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.cob_ser_module_selector = new System.Windows.Forms.ComboBox();
        this.cob_ser_com_port = new System.Windows.Forms.ComboBox();
        this.cob_ser_retry = new System.Windows.Forms.ComboBox();
        this.btn_ser_test_communication = new System.Windows.Forms.Button();
        this.btn_ser_save_config = new System.Windows.Forms.Button();
        this.btn_ser_config_close = new System.Windows.Forms.Button();
        this.btn_ser_save_config_close = new System.Windows.Forms.Button();
        this.SuspendLayout();

        this.lbl_ser_header.AutoSize = true;
        this.lbl_ser_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this.lbl_ser_header.Location = new System.Drawing.Point(12, 10);

        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 48);
        this.label1.Text = "Select Module";
        this.cob_ser_module_selector.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cob_ser_module_selector.Location = new System.Drawing.Point(145, 45);
        this.cob_ser_module_selector.Size = new System.Drawing.Size(100, 21);
        this.cob_ser_module_selector.SelectedIndexChanged += new System.EventHandler(this.GUICLICK_cob_ser_module_selector_SelectedIndexChanged);

        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(12, 83);
        this.label2.Text = "COM-Port";
        this.cob_ser_com_port.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cob_ser_com_port.Location = new System.Drawing.Point(145, 80);
        this.cob_ser_com_port.Size = new System.Drawing.Size(100, 21);
        this.cob_ser_com_port.Items.Add("Disabled");
        for (uint i = 1; i <= COM_PORT_MAX; i++)
        {
            this.cob_ser_com_port.Items.Add("COM" + i);
        }
        this.cob_ser_com_port.SelectedIndexChanged += new System.EventHandler(this.GUICLICK_cob_ser_com_port_SelectedIndexChanged);

        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(281, 83);
        this.label3.Text = "Retry";
        this.cob_ser_retry.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cob_ser_retry.Location = new System.Drawing.Point(391, 80);
        this.cob_ser_retry.Size = new System.Drawing.Size(112, 21);
        for (uint i = 0; i <= RETRY_MAX; i++)
        {
            this.cob_ser_retry.Items.Add(i.ToString());
        }

        this.btn_ser_test_communication.Location = new System.Drawing.Point(12, 130);
        this.btn_ser_test_communication.Size = new System.Drawing.Size(115, 23);
        this.btn_ser_test_communication.Text = "Test Communcation";
        this.btn_ser_test_communication.Click += new System.EventHandler(this.GUICLICK_btn_ser_test_communication_Click);

        this.btn_ser_save_config.Location = new System.Drawing.Point(133, 130);
        this.btn_ser_save_config.Size = new System.Drawing.Size(115, 23);
        this.btn_ser_save_config.Text = "Save Configuration";
        this.btn_ser_save_config.Click += new System.EventHandler(this.GUICLICK_btn_ser_save_config_Click);

        this.btn_ser_config_close.Location = new System.Drawing.Point(384, 130);
        this.btn_ser_config_close.Size = new System.Drawing.Size(75, 23);
        this.btn_ser_config_close.Text = "Close";
        this.btn_ser_config_close.Click += new System.EventHandler(this.GUICLICK_btn_ser_config_close_Click);

        this.btn_ser_save_config_close.Location = new System.Drawing.Point(465, 130);
        this.btn_ser_save_config_close.Size = new System.Drawing.Size(112, 23);
        this.btn_ser_save_config_close.Text = "Save Config + Close";
        this.btn_ser_save_config_close.Click += new System.EventHandler(this.GUICLICK_btn_ser_save_config_close_Click);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.ClientSize = new System.Drawing.Size(FormDelibConfig.CONFIG_FORM_WIDTH, FormDelibConfig.CONFIG_FORM_HEIGHT_CAN_SER);
        this.Controls.AddRange(new Control[] { lbl_ser_header, label1, cob_ser_module_selector, label2, cob_ser_com_port, label3, cob_ser_retry,
                                               btn_ser_test_communication, btn_ser_save_config, btn_ser_config_close, btn_ser_save_config_close });
        this.Name = "FormDelibConfig_SER";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDelibConfig_SER_FormClosing);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Class constructor: loads the configuration of module nr module_nr
    /// </summary>
    public FormDelibConfig_SER(UInt32 module_id, UInt32 module_nr, Boolean isWindow)
        : base()
    {
        int i;
        byte[] buffer = new byte[20];

        InitializeComponent();
        currentConfig = new FormDelibConfig.Configuration();
        registryConfig = new FormDelibConfig.Configuration();
        moduleID = module_id;

        //Get the module name for the specified ID
        if (DeLibNETExtended.DapiInternCommand(DELIB_TYPES.GET_MODULENAME, "", "", buffer, (UInt32)buffer.Length, ref moduleID) != 0)
        {
            MessageBox.Show("Error while getting Module-Name for Module-ID = " + moduleID);
            moduleName = "XXX";
        }
        else
        {
            moduleName = DT_ConvertUtils.ConvertByteArrayToString(buffer, (UInt32)buffer.Length);
        }
        DELIB_UTILITIES.IsError();

        this.Text = "Configuration " + moduleName;
        lbl_ser_header.Text = this.Text;
        for (i = 0; i != MODULE_NR_MAX; i++)
        {
            cob_ser_module_selector.Items.Add(moduleName + "(" + i + ")");
        }
        cob_ser_module_selector.SelectedIndex = (int)module_nr;

        if (!isWindow)
        {
            btn_ser_config_close.Visible = false;
            btn_ser_save_config_close.Visible = false;
        }
        else
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
    }

    private String GetRegistryKey()
    {
        byte[] key_buf = new byte[256];
        DeLibNETExtended.DapiInternCommand(DELIB_TYPES.GET_REGISTRY_SUB_KEY, "", "", key_buf, (UInt32)key_buf.Length, ref moduleID);
        return DT_ConvertUtils.ConvertByteArrayToString(key_buf, (UInt32)key_buf.Length);
    }

    private void GetCurrentConfig()
    {
        currentConfig.port = (uint)cob_ser_com_port.SelectedIndex;
        currentConfig.enabled = (currentConfig.port != 0) ? 1u : 0u;
        currentConfig.retry = (uint)cob_ser_retry.SelectedIndex;
    }

    /// <summary>
    /// Loads the config of module nr moduleNr from the registry and shows it
    /// (not enabled = port 0, no retry value = 5)
    /// </summary>
    private void LoadConfig(UInt32 moduleNr)
    {
        String key = GetRegistryKey();

        if ((DT_RegistryFunctions.dt_registry_read_word(key, "Enabled" + moduleNr, ref registryConfig.enabled) != 0) ||
            (registryConfig.enabled == 0) ||
            (DT_RegistryFunctions.dt_registry_read_word(key, "Port" + moduleNr, ref registryConfig.port) != 0))
        {
            registryConfig.enabled = 0;
            registryConfig.port = 0;
        }
        if (DT_RegistryFunctions.dt_registry_read_word(key, "Retry" + moduleNr, ref registryConfig.retry) != 0)
        {
            registryConfig.retry = RETRY_DEFAULT;
        }
        cob_ser_com_port.SelectedIndex = (int)registryConfig.port;
        cob_ser_retry.SelectedIndex = (int)registryConfig.retry;
    }

    private void SaveConfig()
    {
        bool error = false;
        String key = GetRegistryKey();
        uint moduleNr = (uint)cob_ser_module_selector.SelectedIndex;

        GetCurrentConfig();
        if (DT_RegistryFunctions.dt_registry_write_word(key, "Enabled" + moduleNr, currentConfig.enabled) != 0)
            error = true;
        if (DT_RegistryFunctions.dt_registry_write_word(key, "Port" + moduleNr, currentConfig.port) != 0)
            error = true;
        if (DT_RegistryFunctions.dt_registry_write_word(key, "Retry" + moduleNr, currentConfig.retry) != 0)
            error = true;

        if (error)
        {
            MessageBox.Show(MSG_ERROR_SAVE_CONFIG);
        }
        else
        {
            MessageBox.Show(MSG_OK_SAVE_CONFIG);
        }
        CopyCurrentConfigToRegistryConfig(registryConfig, currentConfig);
    }

    /// <summary>
    /// Asks to save when the values in the form differ from the registry
    /// </summary>
    private void AskSaveConfig()
    {
        GetCurrentConfig();
        if (CompareConfig(registryConfig, currentConfig) != 0)
        {
            if (MessageBox.Show(MSG_WARNING_VALUE_NOT_SAVED, "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SaveConfig();
            }
        }
    }

    #region GUI-Events
    private void GUICLICK_cob_ser_module_selector_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadConfig((uint)cob_ser_module_selector.SelectedIndex);
    }

    private void GUICLICK_cob_ser_com_port_SelectedIndexChanged(object sender, EventArgs e)
    {
        //Retry is only used with a COM port
        cob_ser_retry.Enabled = (cob_ser_com_port.SelectedIndex != 0);
    }

    private void GUICLICK_btn_ser_test_communication_Click(object sender, EventArgs e)
    {
        AskSaveConfig();
        if (TestCommunication(moduleID, (uint)cob_ser_module_selector.SelectedIndex) != 0)
        {
            MessageBox.Show("Module could not be opened");
        }
    }

    private void GUICLICK_btn_ser_save_config_Click(object sender, EventArgs e)
    {
        SaveConfig();
    }

    private void GUICLICK_btn_ser_save_config_close_Click(object sender, EventArgs e)
    {
        SaveConfig();
        this.Close();
    }

    private void GUICLICK_btn_ser_config_close_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void FormDelibConfig_SER_FormClosing(object sender, FormClosingEventArgs e)
    {
        AskSaveConfig();
    }
    #endregion
}
