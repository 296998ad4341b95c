/*
 * Shows the module's CAN counters in a small fixed window. On load it reads every 32-bit register
 * once and starts a one-second timer that reads them again; closing the form stops that timer.
 * Reset writes 0 to each register and reads them back at once, so the labels show the cleared
 * values without waiting for the next tick. A read pass stops the timer when
 * DELIB_UTILITIES.IsError returns true, and polling then stays off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Diagnostic > CAN Statistic: the CAN counters of the open module (firmware 1.55 and later),
/// read every second from the module's statistic registers (32 bit each, from
/// CAN_STATISTIC_ADDRESS on) and set back to 0 by "Reset".
/// </summary>
public class FormCanStatistic : Form
{
    /// <summary>
    /// first statistic register of the module
    /// </summary>
    public const uint CAN_STATISTIC_ADDRESS = 0xFF80;

    /// <summary>
    /// names of the counters, in register order
    /// </summary>
    public static readonly string[] CAN_STATISTIC_NAMES = {
        "RX messages", "TX messages", "RX errors", "TX errors", "Bus-off", "RX overrun" };

    DT.Module module;

    /// <summary>
    /// 
    /// </summary>
    public FormCanStatistic(DT.Module module)
    {
        this.module = module;
        InitializeComponent();
    }

    /// <summary>
    /// reads all counters into the labels
    /// </summary>
    public void ReadStatistic()
    {
        for (uint i = 0; i < CAN_STATISTIC_NAMES.Length; i++)
        {
            // Register i sits at CAN_STATISTIC_ADDRESS + 4 * i, so the third counter (i = 2) is
            // read from 0xFF88, and the label at the same index shows it.
            lbl_values[i].Text = DeLib.DeLibNET.DapiReadLong(module.MS_handle, CAN_STATISTIC_ADDRESS + i * 4).ToString();
        }
        if (DELIB_UTILITIES.IsError()) timer_statistic.Stop();
    }

    private void FormCanStatistic_Load(object sender, EventArgs e)
    {
        ReadStatistic();
        timer_statistic.Start();
    }

    private void FormCanStatistic_FormClosed(object sender, FormClosedEventArgs e)
    {
        timer_statistic.Stop();
    }

    private void timer_statistic_Tick(object sender, EventArgs e)
    {
        ReadStatistic();
    }

    private void btn_statistic_reset_Click(object sender, EventArgs e)
    {
        for (uint i = 0; i < CAN_STATISTIC_NAMES.Length; i++)
        {
            // Clears the same 4-byte-spaced registers that ReadStatistic reads, one per name in
            // CAN_STATISTIC_NAMES.
            DeLib.DeLibNET.DapiWriteLong(module.MS_handle, CAN_STATISTIC_ADDRESS + i * 4, 0);
        }
        ReadStatistic();
    }

    private void InitializeComponent()
    {
        this.timer_statistic = new Timer();
        this.btn_statistic_reset = new Button();
        this.lbl_values = new Label[CAN_STATISTIC_NAMES.Length];
        this.SuspendLayout();

        for (int i = 0; i < CAN_STATISTIC_NAMES.Length; i++)
        {
            this.Controls.Add(new Label { Text = CAN_STATISTIC_NAMES[i], Location = new Point(20, 20 + i * 25), AutoSize = true });
            this.lbl_values[i] = new Label { Text = "-", Location = new Point(170, 20 + i * 25), AutoSize = true };
            this.lbl_values[i].Name = "lbl_statistic_value" + i;
            this.Controls.Add(this.lbl_values[i]);
        }
        // 
        // timer_statistic
        // 
        this.timer_statistic.Interval = 1000;
        this.timer_statistic.Tick += new EventHandler(this.timer_statistic_Tick);
        // 
        // btn_statistic_reset
        // 
        this.btn_statistic_reset.Location = new Point(175, 175);
        this.btn_statistic_reset.Name = "btn_statistic_reset";
        this.btn_statistic_reset.Size = new Size(75, 23);
        this.btn_statistic_reset.Text = "Reset";
        this.btn_statistic_reset.Click += new EventHandler(this.btn_statistic_reset_Click);
        // 
        // FormCanStatistic
        // 
        this.BackColor = Color.White;
        this.ClientSize = new Size(270, 215);
        this.Controls.Add(this.btn_statistic_reset);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.Name = "FormCanStatistic";
        this.Text = "CAN Statistic";
        this.Load += new EventHandler(this.FormCanStatistic_Load);
        this.FormClosed += new FormClosedEventHandler(this.FormCanStatistic_FormClosed);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private Timer timer_statistic;
    public Label[] lbl_values;
    private Button btn_statistic_reset;
}
