using System;
using System.Windows.Forms;
using DeLib;

/// <summary>
/// Common part of the DELIB configuration dialogs of serial (and CAN) and USB modules: the module
/// name, the header, the buttons in the row below the dialog's own controls, and the saving of the
/// values shown into the module's DELIB registry entry. Test Communication and closing ask to save
/// when the values shown differ from the registry.
/// </summary>
public abstract class FormDelibConfig_Common : FormDelibConfig
{
    public const uint RETRY_DEFAULT = 5;

    private System.Windows.Forms.Label lbl_header;
    private System.Windows.Forms.Button btn_test_communication;
    private System.Windows.Forms.Button btn_save_config;
    private System.Windows.Forms.Button btn_config_close;
    private System.Windows.Forms.Button btn_save_config_close;

    /// <summary>
    /// Class constructor: gets the module name for the module ID
    /// </summary>
    protected FormDelibConfig_Common(UInt32 module_id)
        : base()
    {
        byte[] buffer = new byte[20];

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
    }

    /// <summary>
    /// Lays out the form: the header, the dialog's own controls, then the buttons
    /// </summary>
    protected void InitializeDialog(String name, Control[] controls)
    {
        this.lbl_header = new System.Windows.Forms.Label();
        this.btn_test_communication = new System.Windows.Forms.Button();
        this.btn_save_config = new System.Windows.Forms.Button();
        this.btn_config_close = new System.Windows.Forms.Button();
        this.btn_save_config_close = new System.Windows.Forms.Button();
        this.SuspendLayout();

        this.lbl_header.AutoSize = true;
        this.lbl_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this.lbl_header.Location = new System.Drawing.Point(12, 10);

        this.btn_test_communication.Location = new System.Drawing.Point(12, 130);
        this.btn_test_communication.Size = new System.Drawing.Size(115, 23);
        this.btn_test_communication.Text = "Test Communcation";
        this.btn_test_communication.Click += new System.EventHandler(this.GUICLICK_btn_test_communication_Click);

        this.btn_save_config.Location = new System.Drawing.Point(133, 130);
        this.btn_save_config.Size = new System.Drawing.Size(115, 23);
        this.btn_save_config.Text = "Save Configuration";
        this.btn_save_config.Click += new System.EventHandler(this.GUICLICK_btn_save_config_Click);

        this.btn_config_close.Location = new System.Drawing.Point(384, 130);
        this.btn_config_close.Size = new System.Drawing.Size(75, 23);
        this.btn_config_close.Text = "Close";
        this.btn_config_close.Click += new System.EventHandler(this.GUICLICK_btn_config_close_Click);

        this.btn_save_config_close.Location = new System.Drawing.Point(465, 130);
        this.btn_save_config_close.Size = new System.Drawing.Size(112, 23);
        this.btn_save_config_close.Text = "Save Config + Close";
        this.btn_save_config_close.Click += new System.EventHandler(this.GUICLICK_btn_save_config_close_Click);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.ClientSize = new System.Drawing.Size(FormDelibConfig.CONFIG_FORM_WIDTH, FormDelibConfig.CONFIG_FORM_HEIGHT_CAN_SER);
        this.Controls.Add(lbl_header);
        this.Controls.AddRange(controls);
        this.Controls.AddRange(new Control[] { btn_test_communication, btn_save_config, btn_config_close, btn_save_config_close });
        this.Name = name;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDelibConfig_Common_FormClosing);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Lays out a row of the dialog's own controls: a label and the drop-down list right of it
    /// </summary>
    protected static void LayoutRow(Label label, String text, int labelX, ComboBox comboBox, int comboBoxX, int y, int width)
    {
        label.AutoSize = true;
        label.Location = new System.Drawing.Point(labelX, y + 3);
        label.Text = text;
        comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox.Location = new System.Drawing.Point(comboBoxX, y);
        comboBox.Size = new System.Drawing.Size(width, 21);
    }

    /// <summary>
    /// Sets the title, shown in the header too. A window has a fixed border and the close buttons;
    /// embedded in another form the dialog has neither.
    /// </summary>
    protected void SetTitle(String text, Boolean isWindow)
    {
        this.Text = text;
        lbl_header.Text = text;
        if (!isWindow)
        {
            btn_config_close.Visible = false;
            btn_save_config_close.Visible = false;
        }
        else
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
    }

    protected String GetRegistryKey()
    {
        byte[] key_buf = new byte[256];
        DeLibNETExtended.DapiInternCommand(DELIB_TYPES.GET_REGISTRY_SUB_KEY, "", "", key_buf, (UInt32)key_buf.Length, ref moduleID);
        return DT_ConvertUtils.ConvertByteArrayToString(key_buf, (UInt32)key_buf.Length);
    }

    /// <summary>
    /// Takes the values shown into currentConfig
    /// </summary>
    protected abstract void GetCurrentConfig();

    /// <summary>
    /// Writes the values of currentConfig under the registry key; false when one could not be written
    /// </summary>
    protected abstract bool WriteConfig(String key);

    /// <summary>
    /// The module nr Test Communication opens
    /// </summary>
    protected abstract uint GetModuleNr();

    private void SaveConfig()
    {
        String key = GetRegistryKey();

        GetCurrentConfig();
        if (!WriteConfig(key))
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
    private void GUICLICK_btn_test_communication_Click(object sender, EventArgs e)
    {
        AskSaveConfig();
        if (TestCommunication(moduleID, GetModuleNr()) != 0)
        {
            MessageBox.Show("Module could not be opened");
        }
    }

    private void GUICLICK_btn_save_config_Click(object sender, EventArgs e)
    {
        SaveConfig();
    }

    private void GUICLICK_btn_save_config_close_Click(object sender, EventArgs e)
    {
        SaveConfig();
        this.Close();
    }

    private void GUICLICK_btn_config_close_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void FormDelibConfig_Common_FormClosing(object sender, FormClosingEventArgs e)
    {
        AskSaveConfig();
    }
    #endregion
}
