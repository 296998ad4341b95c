using System;
using System.Windows.Forms;
using DeLib;

/// <summary>
/// DELIB configuration of a USB module: the retry count ("Retry") in the module's DELIB registry
/// entry, one value for all module numbers.
/// </summary>
public class FormDelibConfig_USB : FormDelibConfig
{
    public const uint RETRY_DEFAULT = 5;

    private uint moduleNr;

    private System.Windows.Forms.Label lbl_usb_header;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cob_usb_retry;
    private System.Windows.Forms.Button btn_usb_test_communication;
    private System.Windows.Forms.Button btn_usb_save_config;
    private System.Windows.Forms.Button btn_usb_config_close;
    private System.Windows.Forms.Button btn_usb_save_config_close;

    private void InitializeComponent()
    {
        this.lbl_usb_header = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.cob_usb_retry = new System.Windows.Forms.ComboBox();
        this.btn_usb_test_communication = new System.Windows.Forms.Button();
        this.btn_usb_save_config = new System.Windows.Forms.Button();
        this.btn_usb_config_close = new System.Windows.Forms.Button();
        this.btn_usb_save_config_close = new System.Windows.Forms.Button();
        this.SuspendLayout();

        this.lbl_usb_header.AutoSize = true;
        this.lbl_usb_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this.lbl_usb_header.Location = new System.Drawing.Point(12, 10);

        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 48);
        this.label1.Text = "Retry";
        this.cob_usb_retry.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cob_usb_retry.Location = new System.Drawing.Point(145, 45);
        this.cob_usb_retry.Size = new System.Drawing.Size(100, 21);
        for (uint i = 0; i <= RETRY_MAX; i++)
        {
            this.cob_usb_retry.Items.Add(i.ToString());
        }

        this.btn_usb_test_communication.Location = new System.Drawing.Point(12, 130);
        this.btn_usb_test_communication.Size = new System.Drawing.Size(115, 23);
        this.btn_usb_test_communication.Text = "Test Communcation";
        this.btn_usb_test_communication.Click += new System.EventHandler(this.GUICLICK_btn_usb_test_communication_Click);

        this.btn_usb_save_config.Location = new System.Drawing.Point(133, 130);
        this.btn_usb_save_config.Size = new System.Drawing.Size(115, 23);
        this.btn_usb_save_config.Text = "Save Configuration";
        this.btn_usb_save_config.Click += new System.EventHandler(this.GUICLICK_btn_usb_save_config_Click);

        this.btn_usb_config_close.Location = new System.Drawing.Point(384, 130);
        this.btn_usb_config_close.Size = new System.Drawing.Size(75, 23);
        this.btn_usb_config_close.Text = "Close";
        this.btn_usb_config_close.Click += new System.EventHandler(this.GUICLICK_btn_usb_config_close_Click);

        this.btn_usb_save_config_close.Location = new System.Drawing.Point(465, 130);
        this.btn_usb_save_config_close.Size = new System.Drawing.Size(112, 23);
        this.btn_usb_save_config_close.Text = "Save Config + Close";
        this.btn_usb_save_config_close.Click += new System.EventHandler(this.GUICLICK_btn_usb_save_config_close_Click);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.ClientSize = new System.Drawing.Size(FormDelibConfig.CONFIG_FORM_WIDTH, FormDelibConfig.CONFIG_FORM_HEIGHT_CAN_SER);
        this.Controls.AddRange(new Control[] { lbl_usb_header, label1, cob_usb_retry,
                                               btn_usb_test_communication, btn_usb_save_config, btn_usb_config_close, btn_usb_save_config_close });
        this.Name = "FormDelibConfig_USB";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDelibConfig_USB_FormClosing);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Class constructor: loads the retry count of the module type
    /// </summary>
    public FormDelibConfig_USB(UInt32 module_id, UInt32 module_nr, Boolean isWindow)
        : base()
    {
        byte[] buffer = new byte[20];

        InitializeComponent();
        currentConfig = new FormDelibConfig.Configuration();
        registryConfig = new FormDelibConfig.Configuration();
        moduleID = module_id;
        moduleNr = module_nr;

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

        this.Text = "Configuration " + moduleName + "(" + moduleNr + ")";
        lbl_usb_header.Text = this.Text;
        LoadConfig();

        if (!isWindow)
        {
            btn_usb_config_close.Visible = false;
            btn_usb_save_config_close.Visible = false;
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
        currentConfig.retry = (uint)cob_usb_retry.SelectedIndex;
    }

    /// <summary>
    /// Loads the retry count from the registry (no value = 5) and shows it
    /// </summary>
    private void LoadConfig()
    {
        if (DT_RegistryFunctions.dt_registry_read_word(GetRegistryKey(), "Retry", ref registryConfig.retry) != 0)
        {
            registryConfig.retry = RETRY_DEFAULT;
        }
        cob_usb_retry.SelectedIndex = (int)registryConfig.retry;
    }

    private void SaveConfig()
    {
        GetCurrentConfig();
        if (DT_RegistryFunctions.dt_registry_write_word(GetRegistryKey(), "Retry", currentConfig.retry) != 0)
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
    /// Asks to save when the value in the form differs from the registry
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
    private void GUICLICK_btn_usb_test_communication_Click(object sender, EventArgs e)
    {
        AskSaveConfig();
        if (TestCommunication(moduleID, moduleNr) != 0)
        {
            MessageBox.Show("Module could not be opened");
        }
    }

    private void GUICLICK_btn_usb_save_config_Click(object sender, EventArgs e)
    {
        SaveConfig();
    }

    private void GUICLICK_btn_usb_save_config_close_Click(object sender, EventArgs e)
    {
        SaveConfig();
        this.Close();
    }

    private void GUICLICK_btn_usb_config_close_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void FormDelibConfig_USB_FormClosing(object sender, FormClosingEventArgs e)
    {
        AskSaveConfig();
    }
    #endregion
}
