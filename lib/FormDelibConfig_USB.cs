using System;
using System.Windows.Forms;

/// <summary>
/// DELIB configuration of a USB module: the retry count ("Retry") in the module's DELIB registry
/// entry, one value for all module numbers.
/// </summary>
public class FormDelibConfig_USB : FormDelibConfig_Common
{
    private uint moduleNr;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cob_usb_retry;

    private void InitializeComponent()
    {
        this.label1 = new System.Windows.Forms.Label();
        this.cob_usb_retry = new System.Windows.Forms.ComboBox();

        LayoutRow(this.label1, "Retry", 12, this.cob_usb_retry, 145, 45, 100);
        for (uint i = 0; i <= RETRY_MAX; i++)
        {
            this.cob_usb_retry.Items.Add(i.ToString());
        }

        InitializeDialog("FormDelibConfig_USB", new Control[] { label1, cob_usb_retry });
    }

    /// <summary>
    /// Class constructor: loads the retry count of the module type
    /// </summary>
    public FormDelibConfig_USB(UInt32 module_id, UInt32 module_nr, Boolean isWindow)
        : base(module_id)
    {
        InitializeComponent();
        moduleNr = module_nr;

        SetTitle("Configuration " + moduleName + "(" + moduleNr + ")", isWindow);
        LoadConfig();
    }

    protected override void GetCurrentConfig()
    {
        currentConfig.retry = (uint)cob_usb_retry.SelectedIndex;
    }

    protected override uint GetModuleNr()
    {
        return moduleNr;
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

    protected override bool WriteConfig(String key)
    {
        return DT_RegistryFunctions.dt_registry_write_word(key, "Retry", currentConfig.retry) == 0;
    }
}
