/*
 * Sets the analog outputs of a module in volts, eight channels of one group at a time (a FormIOPanel).
 * Choosing a channel group sets the output mode of its channels and shows their names; "Set" queues
 * the voltage of its row.
 */
using DeLib;
using System;
using System.Globalization;
using System.Windows.Forms;

public class FormAnalogOut : FormIOPanel
{
    public const string MSG_ERROR_VOLT = "Error: not a voltage: ";

    public const int MAX_CH_PER_FORM = 8;
    /// <summary>
    /// Output mode written before the voltages, the value 002's module test sets.
    /// </summary>
    public const uint DA_MODE = 64;

    private Label[] arrayLabelNames = new Label[MAX_CH_PER_FORM];
    private TextBox[] arraytextBox_Volt = new TextBox[MAX_CH_PER_FORM];
    private Button[] arrayButton_Set = new Button[MAX_CH_PER_FORM];
    private Label[] arrayLabelUnits = new Label[MAX_CH_PER_FORM];

    public FormAnalogOut(DT.Module _module, DT.Log _log, uint _channel_count)
        : base(_module, _log, _channel_count, 7, MAX_CH_PER_FORM, "Analog Output")
    {
        for (int i = 0; i < MAX_CH_PER_FORM; i++)
        {
            int y = 55 + i * 28;
            arrayLabelNames[i] = AddControl(new Label { AutoSize = true }, "CH " + (i + 1).ToString("00"), 20, y + 3, 100);
            arraytextBox_Volt[i] = AddControl(new TextBox { TextAlign = HorizontalAlignment.Right }, "0", 180, y, 60);
            arrayLabelUnits[i] = AddControl(new Label { AutoSize = true }, "V", 243, y + 3, 20);
            arrayButton_Set[i] = AddControl(new Button { Tag = i, UseVisualStyleBackColor = true }, "Set", 270, y - 2, 70);
            arrayButton_Set[i].Click += new EventHandler(this.button_Set_Click);
            channelControls[i] = new Control[] { arrayLabelNames[i], arraytextBox_Volt[i], arrayButton_Set[i], arrayLabelUnits[i] };
        }
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        InitChannelArea();
    }

    protected override void EventSetChannelRow(uint row, uint channel, bool visible)
    {
        if (visible)
        {
            DeLibNET.DapiDASetMode(handle, channel, DA_MODE);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
        }
    }

    private void EventSetVolt(uint row, string text)
    {
        float volt;
        // A comma is taken as the decimal point too.
        if (!float.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out volt))
        {
            log.AddText(MSG_ERROR_VOLT + text);
            return;
        }
        DeLibNET.DapiDASetVolt(handle, row + cfgChannelStart, volt);
        DELIB_UTILITIES.IsErrorLog(log.AddText);
    }

    //EVENT-SECTION
    private void button_Set_Click(object sender, EventArgs e)
    {
        uint row = (uint)(int)((Control)sender).Tag;
        string text = arraytextBox_Volt[row].Text;

        Queue(sender, () => EventSetVolt(row, text));
    }
    //ENDOF EVENT-SECTION
}
