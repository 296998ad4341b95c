using DeLib;
using System;
using System.Windows.Forms;

public partial class FormConfigIONames : Form
{
    #region --- Constructor ---

    /// <summary>
    /// Constructor.
    /// </summary>
    public FormConfigIONames(uint handle)
    {
        InitializeComponent();

        this.moduleIOs = FormConfigIONamesUtils.CheckConfigSubModule(handle, this.comboBox_io_type);

        // Initialize the combobox with index 0.
        this.comboBox_io_type.SelectedIndex = 0;
        // Once more when shown: before, every row reads as hidden, so none is hidden.
        this.Shown += this.comboBox_io_type_SelectedIndexChanged;
    }

    #endregion

    #region --- Events -----

    private void button_save_all_Click(object sender, EventArgs e)
    {
        string base_name = "tb_ch_name_";

        // Get the key.
        uint iotypekey = this.moduleIOs[comboBox_io_type.SelectedIndex].io_type;

        // Loops through the channels of the selected area.
        for (int i = this.loop_start; i != this.loop_end; i++)
        {
            // Get the name from the textbox.
            TextBox tb = (TextBox)DT_FormUtils.GetElementByName(this, base_name + (i & 0xF).ToString());

            // Save the name.
            FormConfigIONamesUtils.ModuleConfigWrite(
                FormMain.module.MS_handle,
                FormConfigIONamesUtils.GetIOTypeKey(iotypekey),
                tb.Text,
                (uint)i);
        }

        this.GetNames();

        MessageBox.Show(MSG_SAVE_ALL_OK);
    }

    private void button_save_changed_Click(object sender, EventArgs e)
    {
        this.tb_name = this.tb_name ?? new string[16];
        string base_name = "tb_ch_name_";

        // Get the key.
        uint iotypekey = this.moduleIOs[comboBox_io_type.SelectedIndex].io_type;

        // Loops through the channels of the selected area.
        for (int i = this.loop_start; i != this.loop_end; i++)
        {
            // Get the name from the textbox.
            TextBox tb = (TextBox)DT_FormUtils.GetElementByName(this, base_name + (i & 0xF).ToString());

            // Check if the text of the textbox is changed.
            if (this.tb_name[i & 0xF] != tb.Text)
            {
                // Save the name.
                FormConfigIONamesUtils.ModuleConfigWrite(
                    FormMain.module.MS_handle,
                    FormConfigIONamesUtils.GetIOTypeKey(iotypekey),
                    tb.Text,
                    (uint)i);
            }
        }

        this.GetNames();

        // Feedback for the user.
        MessageBox.Show(MSG_SAVE_CHANGES_OK);
    }

    private void button_close_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    // Combobox event.
    private void comboBox_io_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Establish the basename of the controls.
        string[] base_name = {"label_Name", "tb_ch_name_"};
        
        // Get the amount of channels that belongs to choosen selection in the io comboBox.
        uint nmr_items = this.moduleIOs[this.comboBox_io_type.SelectedIndex].amount_channel;

        // Get the key.
        uint iotypekey = this.moduleIOs[comboBox_io_type.SelectedIndex].io_type;

        // Fill the comboBox with the channel textrange.
        FormConfigIONamesUtils.FillComboBoxWithChannelNames(this.comboBox_ChannelArea, nmr_items, MAX_CH_PER_FORM);
        
        // Get the loop values to put in the GetNames() function and loop in the visibility function
        FormConfigIONamesUtils.GetLoopValuesFromComboBox(this.comboBox_ChannelArea, nmr_items, MAX_CH_PER_FORM, ref this.loop_start, ref this.loop_end);
        
        // Show or hide the controls.
        FormConfigIONamesUtils.Showhideform(this, MAX_CH_PER_FORM, base_name, nmr_items, (uint) comboBox_ChannelArea.SelectedIndex);
        
        // Read the channelnames.
        this.GetNames();
    }

    // Page combo event.
    private void comboBox_ChannelArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clearing the items on a type change selects no page.
        if (this.comboBox_ChannelArea.SelectedIndex < 0) return;

        uint nmr_items = this.moduleIOs[this.comboBox_io_type.SelectedIndex].amount_channel;
        FormConfigIONamesUtils.GetLoopValuesFromComboBox(this.comboBox_ChannelArea, nmr_items, MAX_CH_PER_FORM, ref this.loop_start, ref this.loop_end);
        FormConfigIONamesUtils.Showhideform(this, MAX_CH_PER_FORM, new string[] {"label_Name", "tb_ch_name_"}, nmr_items, (uint) comboBox_ChannelArea.SelectedIndex);
        this.GetNames();
    }

    private void GetNames()
    {
        this.tb_name = new string[16];

        // Get the key.
        uint keyvalue = this.moduleIOs[comboBox_io_type.SelectedIndex].io_type;

        // Loops through the channels of the selected area.
        for (int i = this.loop_start; i != this.loop_end; i++)
        {
            // Generate and update the name of the label.
            Label lbl = (Label)DT_FormUtils.GetElementByName(this, "label_Name" + (i & 0xF).ToString());
            lbl.Text = FormConfigIONamesUtils.GetIOTypeName(keyvalue) + " " + i.ToString();

            // Get the name from the module and update the textbox.
            TextBox tb = (TextBox)DT_FormUtils.GetElementByName(this, "tb_ch_name_" + (i & 0xF).ToString());            
            tb.Text = FormConfigIONamesUtils.GetChannelName(keyvalue, (uint) i);

            // Save current displayed name.
            this.tb_name[i & 0xF] = FormConfigIONamesUtils.GetChannelName(keyvalue, (uint)i);
        }
    }
    #endregion

    #region --- Helpers ---

    private void button1_Click(object sender, EventArgs e)
    {
        uint returnval;

        returnval = DeLibNET.DapiSpecialCommand(FormMain.module.MS_handle, 1u, 14u, 0u, 0u);

        if ((returnval & 4096u) != 0u)
        {
            FormConfigIONamesUtils.ModuleConfigWrite(FormMain.module.MS_handle, "ZZZZ", "HALLO", uint.MaxValue);
            MessageBox.Show("XX");
        }
    }

    #endregion
}
