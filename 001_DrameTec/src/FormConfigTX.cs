/*
 * Edits one TX slot of a CANConfiguration the same way the RX form does, and adds the trigger mode
 * and the send interval. The interval byte is split across two combo boxes. The count box (0-15)
 * holds the high nibble, and the unit box holds the low nibble, whose codes start at 1, so the
 * unit index is the code minus 1. Apply checks the hex identifier first, then writes every field
 * of the slot and refreshes FormMain.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Edit form of one TX message (slot 0-3). FormMain embeds it and reads the data texts from a
/// new instance (cob_tx_data, indexed by data - 1).
/// </summary>
public class FormConfigTX : Form
{
    CANConfiguration canConfiguration;
    uint slot;
    FormMain formMain;

    /// <summary>
    /// only the item texts are used (FormMain.ConfigToForm)
    /// </summary>
    public FormConfigTX()
    {
        InitializeComponent();
    }

    /// <summary>
    /// edits TX message slot of the given configuration
    /// </summary>
    public FormConfigTX(CANConfiguration canConfiguration, uint slot, FormMain formMain) : this()
    {
        this.canConfiguration = canConfiguration;
        this.slot = slot;
        this.formMain = formMain;

        CANConfigurationTX tx = canConfiguration.TX[slot];
        gp_tx.Text = "Edit TX-Mode " + (slot + 1);
        chk_tx_active.Checked = tx.active;
        SetIndex(cob_tx_triggermode, (int)tx.triggermode);
        SetIndex(cob_tx_extid, (int)tx.extID);
        tb_tx_can_id.Text = DT_ConvertUtils.ConvertUIntToHexString(tx.canID);
        SetIndex(cob_tx_interval_count, (int)(tx.interval >> 4));
        // Example: interval 0x53 gives count 5 and unit code 3, which is index 2 ("x 100 ms"),
        // meaning 500 ms. A unit code of 0 gives -1 and no selection.
        SetIndex(cob_tx_interval_unit, (int)(tx.interval & 0x0F) - 1);
        SetIndex(cob_tx_data, (int)tx.data - 1);
    }

    static void SetIndex(ComboBox cb, int index)
    {
        cb.SelectedIndex = (index >= 0 && index < cb.Items.Count) ? index : -1;
    }

    private void btn_tx_apply_Click(object sender, EventArgs e)
    {
        uint canID;

        DT_FormUtils.CheckAllComboBoxesInForm_SelectedIndexIsValid(this, true);
        uint extID = (uint)cob_tx_extid.SelectedIndex;

        if (!uint.TryParse(tb_tx_can_id.Text, NumberStyles.HexNumber, null, out canID) || formMain.IsValidCanID(canID, extID) != 0)
        {
            MessageBox.Show(FormConfigStd.MSG_ERROR_CAN_ID);
            return;
        }

        CANConfigurationTX tx = canConfiguration.TX[slot];
        tx.active = chk_tx_active.Checked;
        tx.triggermode = (uint)cob_tx_triggermode.SelectedIndex;
        tx.extID = extID;
        tx.canID = canID;
        // Rebuilds the packed value: count 5 with "x 100 ms" (index 2) gives (5 << 4) | 3 = 0x53.
        tx.interval = ((uint)cob_tx_interval_count.SelectedIndex << 4) | (uint)(cob_tx_interval_unit.SelectedIndex + 1);
        tx.data = (uint)cob_tx_data.SelectedIndex + 1;

        formMain.ConfigToForm();
    }

    private void btn_tx_close_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Works like FormConfigIO's helper but takes position and width as arguments. A null text adds
    /// no label, which lets the unit box sit beside the count box on the same row.
    /// </summary>
    ComboBox NewCombo(string name, string text, int x, int y, int width, object[] items)
    {
        ComboBox cb = new ComboBox();
        cb.DropDownStyle = ComboBoxStyle.DropDownList;
        cb.Items.AddRange(items);
        cb.Location = new Point(x, y);
        cb.Name = name;
        cb.Size = new Size(width, 21);
        if (text != null) this.gp_tx.Controls.Add(new Label { Text = text, Location = new Point(15, y + 3), AutoSize = true });
        this.gp_tx.Controls.Add(cb);
        return cb;
    }

    /// <summary>
    /// The interval count items are the texts "0" to "15", so each combo index equals the count it
    /// shows.
    /// </summary>
    private void InitializeComponent()
    {
        object[] counts = new object[16];
        for (int i = 0; i < counts.Length; i++) counts[i] = i.ToString();

        this.gp_tx = new GroupBox();
        this.chk_tx_active = new CheckBox();
        this.tb_tx_can_id = new TextBox();
        this.btn_tx_apply = new Button();
        this.btn_tx_close = new Button();
        this.gp_tx.SuspendLayout();
        this.SuspendLayout();
        // 
        // gp_tx
        // 
        this.gp_tx.Location = new Point(0, 0);
        this.gp_tx.Name = "gp_tx";
        this.gp_tx.Size = new Size(360, 250);
        this.gp_tx.Text = "Edit TX-Mode";
        this.gp_tx.Controls.Add(this.chk_tx_active);
        // 
        // chk_tx_active
        // 
        this.chk_tx_active.Location = new Point(150, 20);
        this.chk_tx_active.Name = "chk_tx_active";
        this.chk_tx_active.Size = new Size(190, 21);
        this.chk_tx_active.Text = "Active";

        this.cob_tx_triggermode = NewCombo("cob_tx_triggermode", "Trigger", 150, 47, 190, new object[] { "Timed", "RX-Event", "FAP" });
        this.cob_tx_extid = NewCombo("cob_tx_extid", "Identifier", 150, 74, 190, new object[] { "11 Bit (Standard)", "29 Bit (Extended)" });
        this.gp_tx.Controls.Add(new Label { Text = "ID (hex)", Location = new Point(15, 104), AutoSize = true });
        this.gp_tx.Controls.Add(this.tb_tx_can_id);
        this.cob_tx_interval_count = NewCombo("cob_tx_interval_count", "Interval", 150, 128, 60, counts);
        this.cob_tx_interval_unit = NewCombo("cob_tx_interval_unit", null, 215, 128, 125, new object[] { "x 1 ms", "x 10 ms", "x 100 ms", "x 1000 ms" });
        this.cob_tx_data = NewCombo("cob_tx_data", "Data", 150, 155, 190, new object[] {
            "DI 1-64", "A/D 1-4", "A/D 5-8", "A/D 9-12", "A/D 13-16", "Counter 1-2", "Counter 3-4", "Counter 5-6", "Counter 7-8"});
        this.gp_tx.Controls.Add(this.btn_tx_apply);
        this.gp_tx.Controls.Add(this.btn_tx_close);
        // 
        // tb_tx_can_id
        // 
        this.tb_tx_can_id.Location = new Point(150, 101);
        this.tb_tx_can_id.Name = "tb_tx_can_id";
        this.tb_tx_can_id.Size = new Size(190, 20);
        // 
        // btn_tx_apply
        // 
        this.btn_tx_apply.Location = new Point(184, 210);
        this.btn_tx_apply.Name = "btn_tx_apply";
        this.btn_tx_apply.Size = new Size(75, 23);
        this.btn_tx_apply.Text = "Apply";
        this.btn_tx_apply.Click += new EventHandler(this.btn_tx_apply_Click);
        // 
        // btn_tx_close
        // 
        this.btn_tx_close.Location = new Point(265, 210);
        this.btn_tx_close.Name = "btn_tx_close";
        this.btn_tx_close.Size = new Size(75, 23);
        this.btn_tx_close.Text = "Close";
        this.btn_tx_close.Click += new EventHandler(this.btn_tx_close_Click);
        // 
        // FormConfigTX
        // 
        this.BackColor = Color.White;
        this.ClientSize = new Size(360, 250);
        this.Controls.Add(this.gp_tx);
        this.Name = "FormConfigTX";
        this.Text = "TX Configuration";
        this.gp_tx.ResumeLayout(false);
        this.gp_tx.PerformLayout();
        this.ResumeLayout(false);
    }

    private GroupBox gp_tx;
    private CheckBox chk_tx_active;
    private ComboBox cob_tx_triggermode;
    private ComboBox cob_tx_extid;
    private TextBox tb_tx_can_id;
    private ComboBox cob_tx_interval_count;
    private ComboBox cob_tx_interval_unit;
    public ComboBox cob_tx_data;
    private Button btn_tx_apply;
    private Button btn_tx_close;
}
