/*
 * Lets the user edit the I/O part of a CANConfiguration. The two-argument constructor turns the
 * stored codes into combo box indexes through FormMain's mapping methods. Apply turns the indexes
 * back into codes, writes them into the shared configuration object and calls
 * FormMain.ConfigToForm to refresh the main view. The parameterless constructor only builds the
 * controls and leaves canConfiguration and formMain unset, so Apply needs an instance made with
 * the two-argument constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edit form of the I/O initialization (A/D, D/A, outputs timeout, counters).
/// FormMain embeds it and reads the item texts from a new instance. The item order follows
/// FormMain's ADDA_RangeToIndex, ADFilterToIndex, Cnt8ModeToIndex and Cnt8SubModeToIndex.
/// </summary>
public class FormConfigIO : Form
{
    CANConfiguration canConfiguration;
    FormMain formMain;

    /// <summary>
    /// only the item texts are used (FormMain.ConfigToForm)
    /// </summary>
    public FormConfigIO()
    {
        InitializeComponent();
    }

    /// <summary>
    /// edits the given configuration
    /// </summary>
    public FormConfigIO(CANConfiguration canConfiguration, FormMain formMain) : this()
    {
        this.canConfiguration = canConfiguration;
        this.formMain = formMain;

        SetIndex(cob_io_ad_range, formMain.ADDA_RangeToIndex(canConfiguration.ad_range));
        SetIndex(cob_io_ad_filter, formMain.ADFilterToIndex(canConfiguration.ad_filter));
        SetIndex(cob_io_da_range, formMain.ADDA_RangeToIndex(canConfiguration.da_range));
        SetIndex(cob_io_output_timeout, (int)canConfiguration.timeout);
        SetIndex(cob_io_counter_mode, (int)canConfiguration.cnt16_mode);
        SetIndex(cob_io_cnt8_mode, formMain.Cnt8ModeToIndex(canConfiguration.cnt8_mode));
        SetIndex(cob_io_cnt8_submode, formMain.Cnt8SubModeToIndex(canConfiguration.cnt8_mode));
        // Only bits 12-15 of cnt8_filter are read: a stored 0x3000 shifts down to 3 and selects
        // "Filter 3".
        SetIndex(cob_io_cnt8_filter, (int)(canConfiguration.cnt8_filter >> 12) & 0x0F);
    }

    static void SetIndex(ComboBox cb, int index)
    {
        // A negative index, or a stored code beyond the item list, leaves the box with no
        // selection instead of making SelectedIndex throw.
        cb.SelectedIndex = (index >= 0 && index < cb.Items.Count) ? index : -1;
    }

    private void btn_io_apply_Click(object sender, EventArgs e)
    {
        DT_FormUtils.CheckAllComboBoxesInForm_SelectedIndexIsValid(this, true);

        canConfiguration.ad_range = formMain.IndexToADDA_Range(cob_io_ad_range.SelectedIndex);
        canConfiguration.ad_filter = formMain.IndexToADFilter(cob_io_ad_filter.SelectedIndex);
        canConfiguration.da_range = formMain.IndexToADDA_Range(cob_io_da_range.SelectedIndex);
        canConfiguration.timeout = (uint)cob_io_output_timeout.SelectedIndex;
        canConfiguration.cnt16_mode = (uint)cob_io_counter_mode.SelectedIndex;
        // The two parts are ORed into one word. The round trip through Cnt8ModeToIndex and
        // Cnt8SubModeToIndex therefore depends on IndexToCnt8Mode staying in the low nibble and
        // IndexToCnt8SubMode in the high nibble.
        canConfiguration.cnt8_mode = formMain.IndexToCnt8Mode(cob_io_cnt8_mode.SelectedIndex) | formMain.IndexToCnt8SubMode(cob_io_cnt8_submode.SelectedIndex);
        // Reverses the constructor's shift: index 3 becomes 0x3000, and all other bits of
        // cnt8_filter are cleared.
        canConfiguration.cnt8_filter = (uint)cob_io_cnt8_filter.SelectedIndex << 12;

        // Refreshes FormMain's view of the edited configuration; this form stays open.
        formMain.ConfigToForm();
    }

    private void btn_io_close_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Creates a drop-down-only combo box at x = 150 and its caption label at x = 15, placed 3
    /// pixels lower to line up with the box text. Both are added to gp_io.
    /// </summary>
    ComboBox NewCombo(string name, string text, int y, object[] items)
    {
        ComboBox cb = new ComboBox();
        cb.DropDownStyle = ComboBoxStyle.DropDownList;
        cb.Items.AddRange(items);
        cb.Location = new Point(150, y);
        cb.Name = name;
        cb.Size = new Size(190, 21);
        this.gp_io.Controls.Add(new Label { Text = text, Location = new Point(15, y + 3), AutoSize = true });
        this.gp_io.Controls.Add(cb);
        return cb;
    }

    /// <summary>
    /// The A/D and D/A boxes share one item list, so both go through the same ADDA_RangeToIndex and
    /// IndexToADDA_Range mapping.
    /// </summary>
    private void InitializeComponent()
    {
        object[] ranges = new object[] {
            "-10V .. +10V", "-5V .. +5V", "-2.5V .. +2.5V",
            "0V .. 10V", "0V .. 5V", "0V .. 2.5V",
            "0mA .. 20mA", "4mA .. 20mA", "0mA .. 24mA", "0mA .. 50mA",
            "Code 0xFF", "Code 0xFE"};

        this.gp_io = new GroupBox();
        this.btn_io_apply = new Button();
        this.btn_io_close = new Button();
        this.gp_io.SuspendLayout();
        this.SuspendLayout();
        // 
        // gp_io
        // 
        this.gp_io.Location = new Point(0, 0);
        this.gp_io.Name = "gp_io";
        this.gp_io.Size = new Size(360, 300);
        this.gp_io.Text = "Edit Initialization";

        this.cob_io_ad_range = NewCombo("cob_io_ad_range", "A/D range", 20, ranges);
        this.cob_io_ad_filter = NewCombo("cob_io_ad_filter", "A/D filter", 47, new object[] { "Off", "5", "10" });
        this.cob_io_da_range = NewCombo("cob_io_da_range", "D/A range", 74, ranges);
        this.cob_io_output_timeout = NewCombo("cob_io_output_timeout", "DO timeout", 101, new object[] {
            "Off", "1 s", "2 s", "3 s", "4 s", "5 s", "6 s", "7 s", "8 s", "9 s", "10 s"});
        this.cob_io_counter_mode = NewCombo("cob_io_counter_mode", "DI counter", 128, new object[] {
            "Off", "Rising edge", "Falling edge", "Both edges"});
        this.cob_io_cnt8_mode = NewCombo("cob_io_cnt8_mode", "CNT48 mode", 155, new object[] {
            "Mode 0x0", "Mode 0x1", "Mode 0x2", "Mode 0xD", "Mode 0xE", "Mode 0xF"});
        this.cob_io_cnt8_submode = NewCombo("cob_io_cnt8_submode", "CNT48 submode", 182, new object[] {
            "Submode 0x00", "Submode 0x10", "Submode 0x20", "Submode 0x30", "Submode 0x70", "Submode 0x80"});
        this.cob_io_cnt8_filter = NewCombo("cob_io_cnt8_filter", "CNT48 filter", 209, new object[] {
            "Filter off", "Filter 1", "Filter 2", "Filter 3", "Filter 4", "Filter 5", "Filter 6", "Filter 7",
            "Filter 8", "Filter 9", "Filter 10", "Filter 11", "Filter 12", "Filter 13", "Filter 14", "Filter 15"});
        this.gp_io.Controls.Add(this.btn_io_apply);
        this.gp_io.Controls.Add(this.btn_io_close);
        // 
        // btn_io_apply
        // 
        this.btn_io_apply.Location = new Point(184, 260);
        this.btn_io_apply.Name = "btn_io_apply";
        this.btn_io_apply.Size = new Size(75, 23);
        this.btn_io_apply.Text = "Apply";
        this.btn_io_apply.Click += new EventHandler(this.btn_io_apply_Click);
        // 
        // btn_io_close
        // 
        this.btn_io_close.Location = new Point(265, 260);
        this.btn_io_close.Name = "btn_io_close";
        this.btn_io_close.Size = new Size(75, 23);
        this.btn_io_close.Text = "Close";
        this.btn_io_close.Click += new EventHandler(this.btn_io_close_Click);
        // 
        // FormConfigIO
        // 
        this.BackColor = Color.White;
        this.ClientSize = new Size(360, 300);
        this.Controls.Add(this.gp_io);
        this.Name = "FormConfigIO";
        this.Text = "I/O Configuration";
        this.gp_io.ResumeLayout(false);
        this.gp_io.PerformLayout();
        this.ResumeLayout(false);
    }

    private GroupBox gp_io;
    public ComboBox cob_io_ad_range;
    public ComboBox cob_io_ad_filter;
    public ComboBox cob_io_da_range;
    public ComboBox cob_io_output_timeout;
    public ComboBox cob_io_counter_mode;
    public ComboBox cob_io_cnt8_mode;
    public ComboBox cob_io_cnt8_submode;
    public ComboBox cob_io_cnt8_filter;
    private Button btn_io_apply;
    private Button btn_io_close;
}
