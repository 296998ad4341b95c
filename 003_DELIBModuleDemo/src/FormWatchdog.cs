/*
 * Enables, disables and retriggers the watchdog of a USB watchdog stick (module ID 13) and shows its
 * status. A FormIOPanel without channel area: the buttons queue their command, the status is polled
 * every 500 ms. The timeout and the relay states the stick goes to are its EEPROM configuration
 * (Watchdog Configuration Utility).
 */
using DeLib;
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Drives the watchdog through three buttons and a polled status label. Each button hands the base
/// class's Queue a lambda that makes one DeLib call and then checks for a logged error.
/// SubFormTaskMeasure reads the status, maps it to text and posts the text to the label through
/// DT_FormUtils.ThreadInvoke. All calls use the handle and log provided by FormIOPanel.
/// </summary>
public class FormWatchdog : FormIOPanel
{
    /// <summary>
    /// Texts of the status values 0, 1 and 2 of DapiWatchdogGetStatus.
    /// </summary>
    private static readonly string[] STATUS_TEXT = { "Disabled", "Enabled", "Timeout occurred" };

    private Button button_enable;
    private Button button_disable;
    private Button button_retrigger;
    private Label label_status_name;
    private Label label_status;

    public FormWatchdog(DT.Module _module, DT.Log _log)
        : base(_module, _log, "Watchdog", "Watchdog", new Size(445, 290))
    {
        InitializeComponent();
        // Sets the polling interval, in milliseconds, used for SubFormTaskMeasure.
        measureTimerMS = 500;

        Size = DT.SIZE_SUB_FORM;
    }

    protected override void SubFormTaskMeasure()
    {
        uint status = DeLibNET.DapiWatchdogGetStatus(handle);
        DELIB_UTILITIES.IsErrorLog(log.AddText);
        // A status outside the table is shown as its number, so 3 reads "3" instead of throwing
        // IndexOutOfRangeException.
        string text = status < STATUS_TEXT.Length ? STATUS_TEXT[status] : status.ToString();
        // The label is set through ThreadInvoke with text captured beforehand, so the write
        // reaches the control on its own thread.
        DT_FormUtils.ThreadInvoke(label_status, delegate() { label_status.Text = text; });
    }

    //EVENT-SECTION
    private void button_enable_Click(object sender, EventArgs e)
    {
        // The error check sits inside the queued action right after the call, so a logged error
        // belongs to this enable.
        Queue(sender, () => { DeLibNET.DapiWatchdogEnable(handle); DELIB_UTILITIES.IsErrorLog(log.AddText); });
    }
    private void button_disable_Click(object sender, EventArgs e)
    {
        Queue(sender, () => { DeLibNET.DapiWatchdogDisable(handle); DELIB_UTILITIES.IsErrorLog(log.AddText); });
    }
    private void button_retrigger_Click(object sender, EventArgs e)
    {
        Queue(sender, () => { DeLibNET.DapiWatchdogRetrigger(handle); DELIB_UTILITIES.IsErrorLog(log.AddText); });
    }
    //ENDOF EVENT-SECTION

    private void InitializeComponent()
    {
        Font font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        this.button_enable = new Button { Font = font, Location = new Point(20, 30), Name = "button_enable", Size = new Size(120, 41), Text = "Enable", UseVisualStyleBackColor = true };
        this.button_disable = new Button { Font = font, Location = new Point(160, 30), Name = "button_disable", Size = new Size(120, 41), Text = "Disable", UseVisualStyleBackColor = true };
        this.button_retrigger = new Button { Font = font, Location = new Point(300, 30), Name = "button_retrigger", Size = new Size(125, 41), Text = "Retrigger", UseVisualStyleBackColor = true };
        this.label_status_name = new Label { AutoSize = true, Font = font, Location = new Point(20, 95), Name = "label_status_name", Text = "Status:" };
        this.label_status = new Label { AutoSize = true, Font = new Font(font, FontStyle.Bold), Location = new Point(80, 95), Name = "label_status", Text = "-" };
        this.button_enable.Click += new EventHandler(this.button_enable_Click);
        this.button_disable.Click += new EventHandler(this.button_disable_Click);
        this.button_retrigger.Click += new EventHandler(this.button_retrigger_Click);
        this.groupBox.Controls.AddRange(new Control[] { button_enable, button_disable, button_retrigger, label_status_name, label_status });

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
    }
}
