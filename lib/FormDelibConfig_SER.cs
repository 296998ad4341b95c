/*
 * Lets the user pick one of MODULE_NR_MAX numbered modules and edit its COM port and retry count,
 * where each combo index is the stored value itself. Selecting a module in the constructor raises
 * SelectedIndexChanged, which runs LoadConfig to read that module's registry values into the
 * combos. Choosing a COM port then enables or disables the retry combo. For saving,
 * GetCurrentConfig copies the combos into currentConfig, GetModuleNr gives the selected module and
 * WriteConfig stores the three values under that number in the key it is given.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// DELIB configuration of a serial module: COM port and retry count of module nr n in the
/// module's DELIB registry entry ("Enabled" + n, "Port" + n, "Retry" + n; port 0 = disabled).
/// FormDelibConfig_CAN uses the same form, a CAN module is connected by a COM port too.
/// </summary>
public class FormDelibConfig_SER : FormDelibConfig_Common
{
    /// <summary>
    /// The COM port combo gets 256 items, "Disabled" at index 0 and COM1..COM255 at indexes 1..255,
    /// so an index equals the port number.
    /// </summary>
    public const uint COM_PORT_MAX = 255;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox cob_ser_module_selector;
    private System.Windows.Forms.ComboBox cob_ser_com_port;
    private System.Windows.Forms.ComboBox cob_ser_retry;

    private void InitializeComponent()
    {
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.cob_ser_module_selector = new System.Windows.Forms.ComboBox();
        this.cob_ser_com_port = new System.Windows.Forms.ComboBox();
        this.cob_ser_retry = new System.Windows.Forms.ComboBox();

        LayoutRow(this.label1, "Select Module", 12, this.cob_ser_module_selector, 145, 45, 100);
        this.cob_ser_module_selector.SelectedIndexChanged += new System.EventHandler(this.GUICLICK_cob_ser_module_selector_SelectedIndexChanged);

        LayoutRow(this.label2, "COM-Port", 12, this.cob_ser_com_port, 145, 80, 100);
        this.cob_ser_com_port.Items.Add("Disabled");
        for (uint i = 1; i <= COM_PORT_MAX; i++)
        {
            this.cob_ser_com_port.Items.Add("COM" + i);
        }
        this.cob_ser_com_port.SelectedIndexChanged += new System.EventHandler(this.GUICLICK_cob_ser_com_port_SelectedIndexChanged);

        LayoutRow(this.label3, "Retry", 281, this.cob_ser_retry, 391, 80, 112);
        for (uint i = 0; i <= RETRY_MAX; i++)
        {
            this.cob_ser_retry.Items.Add(i.ToString());
        }

        InitializeDialog("FormDelibConfig_SER", new Control[] { label1, cob_ser_module_selector, label2, cob_ser_com_port, label3, cob_ser_retry });
    }

    /// <summary>
    /// Class constructor: loads the configuration of module nr module_nr
    /// </summary>
    public FormDelibConfig_SER(UInt32 module_id, UInt32 module_nr, Boolean isWindow)
        : base(module_id)
    {
        int i;

        InitializeComponent();
        SetTitle("Configuration " + moduleName, isWindow);
        for (i = 0; i != MODULE_NR_MAX; i++)
        {
            cob_ser_module_selector.Items.Add(moduleName + "(" + i + ")");
        }
        // The selector starts at index -1, so setting it raises SelectedIndexChanged and loads
        // this module's registry values; module_nr must be below MODULE_NR_MAX or the setter
        // throws.
        cob_ser_module_selector.SelectedIndex = (int)module_nr;
    }

    protected override void GetCurrentConfig()
    {
        // Index 3 ("COM3") gives port 3 and enabled 1, while "Disabled" gives port 0 and enabled
        // 0.
        currentConfig.port = (uint)cob_ser_com_port.SelectedIndex;
        currentConfig.enabled = (currentConfig.port != 0) ? 1u : 0u;
        currentConfig.retry = (uint)cob_ser_retry.SelectedIndex;
    }

    protected override uint GetModuleNr()
    {
        return (uint)cob_ser_module_selector.SelectedIndex;
    }

    /// <summary>
    /// Loads the config of module nr moduleNr from the registry and shows it
    /// (not enabled = port 0, no retry value = 5)
    /// </summary>
    private void LoadConfig(UInt32 moduleNr)
    {
        String key = GetRegistryKey();

        // The port is read only if Enabled is read without error and is nonzero; any other outcome
        // shows the module as disabled.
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
        // Both stored values become indexes directly, so they must lie within the combo ranges.
        // Setting this index also raises the COM port handler, which decides whether retry can be
        // edited.
        cob_ser_com_port.SelectedIndex = (int)registryConfig.port;
        cob_ser_retry.SelectedIndex = (int)registryConfig.retry;
    }

    /// <summary>
    /// All three writes are tried even when one fails, and the result is false if any of them
    /// failed.
    /// </summary>
    protected override bool WriteConfig(String key)
    {
        bool error = false;
        uint moduleNr = GetModuleNr();

        if (DT_RegistryFunctions.dt_registry_write_word(key, "Enabled" + moduleNr, currentConfig.enabled) != 0)
            error = true;
        if (DT_RegistryFunctions.dt_registry_write_word(key, "Port" + moduleNr, currentConfig.port) != 0)
            error = true;
        if (DT_RegistryFunctions.dt_registry_write_word(key, "Retry" + moduleNr, currentConfig.retry) != 0)
            error = true;
        return !error;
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
    #endregion
}
