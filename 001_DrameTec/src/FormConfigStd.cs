/*
 * Edits the general CAN settings of a CANConfiguration. The constructor shows the stored baudrate
 * index and identifier type as combo selections and both IDs as hex text. Apply validates the IDs,
 * writes all four values back and calls FormMain.ConfigToForm. The baudrate is stored as the plain
 * index into cob_std_baudrate, so index 4 means "125 kBit/s".
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Edit form of the general configuration (baudrate, identifier type, module ID, response ID).
/// FormMain embeds it and reads the baudrate texts from a new instance.
/// </summary>
public class FormConfigStd : Form
{
    /// <summary>
    /// 
    /// </summary>
    public const string MSG_ERROR_CAN_ID = "Error: Invalid CAN-ID";

    CANConfiguration canConfiguration;
    FormMain formMain;

    /// <summary>
    /// only the item texts are used (FormMain.ConfigToForm)
    /// </summary>
    public FormConfigStd()
    {
        InitializeComponent();
    }

    /// <summary>
    /// edits the given configuration
    /// </summary>
    public FormConfigStd(CANConfiguration canConfiguration, FormMain formMain) : this()
    {
        this.canConfiguration = canConfiguration;
        this.formMain = formMain;

        // Stored values outside the item lists, such as an extID of 2, leave the box unselected.
        SetIndex(cob_std_baudrate, (int)canConfiguration.baudrate);
        SetIndex(cob_std_extid, (int)canConfiguration.extID);
        tb_std_can_id.Text = DT_ConvertUtils.ConvertUIntToHexString(canConfiguration.canID);
        tb_std_response_id.Text = DT_ConvertUtils.ConvertUIntToHexString(canConfiguration.responseID);
    }

    static void SetIndex(ComboBox cb, int index)
    {
        cb.SelectedIndex = (index >= 0 && index < cb.Items.Count) ? index : -1;
    }

    private void btn_std_apply_Click(object sender, EventArgs e)
    {
        uint canID, responseID;

        DT_FormUtils.CheckAllComboBoxesInForm_SelectedIndexIsValid(this, true);
        uint extID = (uint)cob_std_extid.SelectedIndex;

        // Both IDs are checked against the same identifier type. A failure in either one returns
        // before any field is written, so the configuration is never left half updated.
        if (!uint.TryParse(tb_std_can_id.Text, NumberStyles.HexNumber, null, out canID) || formMain.IsValidCanID(canID, extID) != 0 ||
            !uint.TryParse(tb_std_response_id.Text, NumberStyles.HexNumber, null, out responseID) || formMain.IsValidCanID(responseID, extID) != 0)
        {
            MessageBox.Show(MSG_ERROR_CAN_ID);
            return;
        }

        // The baudrate needs no mapping because its combo index is the stored value.
        canConfiguration.baudrate = (uint)cob_std_baudrate.SelectedIndex;
        canConfiguration.extID = extID;
        canConfiguration.canID = canID;
        canConfiguration.responseID = responseID;

        formMain.ConfigToForm();
    }

    private void btn_std_close_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void InitializeComponent()
    {
        this.gp_std = new GroupBox();
        this.cob_std_baudrate = new ComboBox();
        this.cob_std_extid = new ComboBox();
        this.tb_std_can_id = new TextBox();
        this.tb_std_response_id = new TextBox();
        this.btn_std_apply = new Button();
        this.btn_std_close = new Button();
        this.gp_std.SuspendLayout();
        this.SuspendLayout();
        // 
        // gp_std
        // 
        this.gp_std.Controls.Add(new Label { Text = "Baudrate", Location = new Point(15, 28), AutoSize = true });
        this.gp_std.Controls.Add(this.cob_std_baudrate);
        this.gp_std.Controls.Add(new Label { Text = "Identifier", Location = new Point(15, 58), AutoSize = true });
        this.gp_std.Controls.Add(this.cob_std_extid);
        this.gp_std.Controls.Add(new Label { Text = "Module-ID (hex)", Location = new Point(15, 88), AutoSize = true });
        this.gp_std.Controls.Add(this.tb_std_can_id);
        this.gp_std.Controls.Add(new Label { Text = "Response-ID (hex)", Location = new Point(15, 118), AutoSize = true });
        this.gp_std.Controls.Add(this.tb_std_response_id);
        this.gp_std.Controls.Add(this.btn_std_apply);
        this.gp_std.Controls.Add(this.btn_std_close);
        this.gp_std.Location = new Point(0, 0);
        this.gp_std.Name = "gp_std";
        this.gp_std.Size = new Size(360, 200);
        this.gp_std.Text = "Edit Configuration";
        // 
        // cob_std_baudrate
        // 
        this.cob_std_baudrate.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cob_std_baudrate.Items.AddRange(new object[] {
            "10 kBit/s", "20 kBit/s", "50 kBit/s", "100 kBit/s", "125 kBit/s",
            "250 kBit/s", "500 kBit/s", "800 kBit/s", "1000 kBit/s"});
        this.cob_std_baudrate.Location = new Point(150, 25);
        this.cob_std_baudrate.Name = "cob_std_baudrate";
        this.cob_std_baudrate.Size = new Size(190, 21);
        // 
        // cob_std_extid
        // 
        this.cob_std_extid.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cob_std_extid.Items.AddRange(new object[] { "11 Bit (Standard)", "29 Bit (Extended)" });
        this.cob_std_extid.Location = new Point(150, 55);
        this.cob_std_extid.Name = "cob_std_extid";
        this.cob_std_extid.Size = new Size(190, 21);
        // 
        // tb_std_can_id
        // 
        this.tb_std_can_id.Location = new Point(150, 85);
        this.tb_std_can_id.Name = "tb_std_can_id";
        this.tb_std_can_id.Size = new Size(190, 20);
        // 
        // tb_std_response_id
        // 
        this.tb_std_response_id.Location = new Point(150, 115);
        this.tb_std_response_id.Name = "tb_std_response_id";
        this.tb_std_response_id.Size = new Size(190, 20);
        // 
        // btn_std_apply
        // 
        this.btn_std_apply.Location = new Point(184, 160);
        this.btn_std_apply.Name = "btn_std_apply";
        this.btn_std_apply.Size = new Size(75, 23);
        this.btn_std_apply.Text = "Apply";
        this.btn_std_apply.Click += new EventHandler(this.btn_std_apply_Click);
        // 
        // btn_std_close
        // 
        this.btn_std_close.Location = new Point(265, 160);
        this.btn_std_close.Name = "btn_std_close";
        this.btn_std_close.Size = new Size(75, 23);
        this.btn_std_close.Text = "Close";
        this.btn_std_close.Click += new EventHandler(this.btn_std_close_Click);
        // 
        // FormConfigStd
        // 
        this.BackColor = Color.White;
        this.ClientSize = new Size(360, 200);
        this.Controls.Add(this.gp_std);
        this.Name = "FormConfigStd";
        this.Text = "General Configuration";
        this.gp_std.ResumeLayout(false);
        this.gp_std.PerformLayout();
        this.ResumeLayout(false);
    }

    private GroupBox gp_std;
    public ComboBox cob_std_baudrate;
    private ComboBox cob_std_extid;
    private TextBox tb_std_can_id;
    private TextBox tb_std_response_id;
    private Button btn_std_apply;
    private Button btn_std_close;
}
