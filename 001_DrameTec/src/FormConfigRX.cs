/*
 * Edits one RX slot of a CANConfiguration. The constructor copies the slot's fields into the
 * controls. Apply checks the hex identifier against the chosen identifier type before writing
 * anything back, then refreshes FormMain. The stored data code is one higher than the combo index,
 * so data 1 is "DO 1-64" and data 0 selects nothing.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Edit form of one RX message (slot 0-3). FormMain embeds it and reads the data texts from a
/// new instance (cob_rx_data, indexed by data - 1).
/// </summary>
public class FormConfigRX : Form
{
    CANConfiguration canConfiguration;
    uint slot;
    FormMain formMain;

    /// <summary>
    /// only the item texts are used (FormMain.ConfigToForm)
    /// </summary>
    public FormConfigRX()
    {
        InitializeComponent();
    }

    /// <summary>
    /// edits RX message slot of the given configuration
    /// </summary>
    public FormConfigRX(CANConfiguration canConfiguration, uint slot, FormMain formMain) : this()
    {
        this.canConfiguration = canConfiguration;
        this.slot = slot;
        this.formMain = formMain;

        CANConfigurationRX rx = canConfiguration.RX[slot];
        gp_rx.Text = "Edit RX-Mode " + (slot + 1);
        chk_rx_active.Checked = rx.active;
        SetIndex(cob_rx_extid, (int)rx.extID);
        tb_rx_can_id.Text = DT_ConvertUtils.ConvertUIntToHexString(rx.canID);
        SetIndex(cob_rx_data, (int)rx.data - 1);
    }

    static void SetIndex(ComboBox cb, int index)
    {
        cb.SelectedIndex = (index >= 0 && index < cb.Items.Count) ? index : -1;
    }

    private void btn_rx_apply_Click(object sender, EventArgs e)
    {
        uint canID;

        DT_FormUtils.CheckAllComboBoxesInForm_SelectedIndexIsValid(this, true);
        uint extID = (uint)cob_rx_extid.SelectedIndex;

        // The text is parsed as bare hex with no prefix, so "1A0" gives 0x1A0. A parse failure or
        // any nonzero result from IsValidCanID shows the error and leaves the slot unchanged.
        if (!uint.TryParse(tb_rx_can_id.Text, NumberStyles.HexNumber, null, out canID) || formMain.IsValidCanID(canID, extID) != 0)
        {
            MessageBox.Show(FormConfigStd.MSG_ERROR_CAN_ID);
            return;
        }

        CANConfigurationRX rx = canConfiguration.RX[slot];
        rx.active = chk_rx_active.Checked;
        rx.extID = extID;
        rx.canID = canID;
        // Stores index + 1, the inverse of the constructor's data - 1.
        rx.data = (uint)cob_rx_data.SelectedIndex + 1;

        formMain.ConfigToForm();
    }

    private void btn_rx_close_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void InitializeComponent()
    {
        this.gp_rx = new GroupBox();
        this.chk_rx_active = new CheckBox();
        this.cob_rx_extid = new ComboBox();
        this.tb_rx_can_id = new TextBox();
        this.cob_rx_data = new ComboBox();
        this.btn_rx_apply = new Button();
        this.btn_rx_close = new Button();
        this.gp_rx.SuspendLayout();
        this.SuspendLayout();
        // 
        // gp_rx
        // 
        this.gp_rx.Controls.Add(this.chk_rx_active);
        this.gp_rx.Controls.Add(new Label { Text = "Identifier", Location = new Point(15, 50), AutoSize = true });
        this.gp_rx.Controls.Add(this.cob_rx_extid);
        this.gp_rx.Controls.Add(new Label { Text = "ID (hex)", Location = new Point(15, 77), AutoSize = true });
        this.gp_rx.Controls.Add(this.tb_rx_can_id);
        this.gp_rx.Controls.Add(new Label { Text = "Data", Location = new Point(15, 104), AutoSize = true });
        this.gp_rx.Controls.Add(this.cob_rx_data);
        this.gp_rx.Controls.Add(this.btn_rx_apply);
        this.gp_rx.Controls.Add(this.btn_rx_close);
        this.gp_rx.Location = new Point(0, 0);
        this.gp_rx.Name = "gp_rx";
        this.gp_rx.Size = new Size(360, 200);
        this.gp_rx.Text = "Edit RX-Mode";
        // 
        // chk_rx_active
        // 
        this.chk_rx_active.Location = new Point(150, 20);
        this.chk_rx_active.Name = "chk_rx_active";
        this.chk_rx_active.Size = new Size(190, 21);
        this.chk_rx_active.Text = "Active";
        // 
        // cob_rx_extid
        // 
        this.cob_rx_extid.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cob_rx_extid.Items.AddRange(new object[] { "11 Bit (Standard)", "29 Bit (Extended)" });
        this.cob_rx_extid.Location = new Point(150, 47);
        this.cob_rx_extid.Name = "cob_rx_extid";
        this.cob_rx_extid.Size = new Size(190, 21);
        // 
        // tb_rx_can_id
        // 
        this.tb_rx_can_id.Location = new Point(150, 74);
        this.tb_rx_can_id.Name = "tb_rx_can_id";
        this.tb_rx_can_id.Size = new Size(190, 20);
        // 
        // cob_rx_data
        // 
        this.cob_rx_data.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cob_rx_data.Items.AddRange(new object[] {
            "DO 1-64", "D/A 1-4", "D/A 5-8", "D/A 9-12", "D/A 13-16", "PWM 1-4", "PWM 5-8"});
        this.cob_rx_data.Location = new Point(150, 101);
        this.cob_rx_data.Name = "cob_rx_data";
        this.cob_rx_data.Size = new Size(190, 21);
        // 
        // btn_rx_apply
        // 
        this.btn_rx_apply.Location = new Point(184, 160);
        this.btn_rx_apply.Name = "btn_rx_apply";
        this.btn_rx_apply.Size = new Size(75, 23);
        this.btn_rx_apply.Text = "Apply";
        this.btn_rx_apply.Click += new EventHandler(this.btn_rx_apply_Click);
        // 
        // btn_rx_close
        // 
        this.btn_rx_close.Location = new Point(265, 160);
        this.btn_rx_close.Name = "btn_rx_close";
        this.btn_rx_close.Size = new Size(75, 23);
        this.btn_rx_close.Text = "Close";
        this.btn_rx_close.Click += new EventHandler(this.btn_rx_close_Click);
        // 
        // FormConfigRX
        // 
        this.BackColor = Color.White;
        this.ClientSize = new Size(360, 200);
        this.Controls.Add(this.gp_rx);
        this.Name = "FormConfigRX";
        this.Text = "RX Configuration";
        this.gp_rx.ResumeLayout(false);
        this.gp_rx.PerformLayout();
        this.ResumeLayout(false);
    }

    private GroupBox gp_rx;
    private CheckBox chk_rx_active;
    private ComboBox cob_rx_extid;
    private TextBox tb_rx_can_id;
    public ComboBox cob_rx_data;
    private Button btn_rx_apply;
    private Button btn_rx_close;
}
