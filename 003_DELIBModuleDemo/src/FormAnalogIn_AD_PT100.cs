/*
 * Shows the analog inputs of a module, eight channels of one group at a time (a FormIOPanel): in
 * volts for MeasureMode.AD, as PT100 temperatures for MeasureMode.PT100. Choosing a channel group
 * sets the input mode of its channels (AD) and shows their names.
 */
using DeLib;
using DELIB_Module_Demo;
using System;
using System.Windows.Forms;

public class FormAnalogIn_AD_PT100 : FormIOPanel
{
    public const int MAX_CH_PER_FORM = 8;
    /// <summary>
    /// Input mode written before the first reading, the value 002's module test sets.
    /// </summary>
    public const uint AD_MODE = 64;

    private Label[] arrayLabelNames = new Label[MAX_CH_PER_FORM];
    private TextBox[] arraytextBox_Value = new TextBox[MAX_CH_PER_FORM];
    private Label[] arrayLabelUnits = new Label[MAX_CH_PER_FORM];

    /// <summary>
    /// MeasureMode.AD or MeasureMode.PT100.
    /// </summary>
    private uint measureMode;

    // Channel names are kept per io type: 6 analog input, 9 PT100.
    public FormAnalogIn_AD_PT100(DT.Module _module, DT.Log _log, uint _channel_count, uint _measureMode)
        : base(_module, _log, _channel_count, (_measureMode == MeasureMode.PT100) ? 9u : 6u, MAX_CH_PER_FORM,
               (_measureMode == MeasureMode.PT100) ? "PT100 Temperature" : "Analog Input")
    {
        measureMode = _measureMode;
        measureTimerMS = 500;
        for (int i = 0; i < MAX_CH_PER_FORM; i++)
        {
            int y = 55 + i * 28;
            arrayLabelNames[i] = AddControl(new Label { AutoSize = true }, "CH " + (i + 1).ToString("00"), 20, y + 3, 100);
            arraytextBox_Value[i] = AddControl(new TextBox { Enabled = false, TextAlign = HorizontalAlignment.Right }, "", 180, y, 70);
            arrayLabelUnits[i] = AddControl(new Label { AutoSize = true }, (measureMode == MeasureMode.PT100) ? "°C" : "V", 253, y + 3, 20);
            channelControls[i] = new Control[] { arrayLabelNames[i], arraytextBox_Value[i], arrayLabelUnits[i] };
        }
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        InitChannelArea();
    }

    protected override void SubFormTaskMeasure()
    {
        for (uint i = 0; i != cfgLoopEnd; i++)
        {
            TextBox tb = arraytextBox_Value[i];
            string text;
            if (measureMode == MeasureMode.PT100)
            {
                text = DeLibNET.DapiTempGet(handle, i + cfgChannelStart).ToString("0.00");
            }
            else
            {
                text = DeLibNET.DapiADGetVolt(handle, i + cfgChannelStart).ToString("0.000");
            }
            DELIB_UTILITIES.IsErrorLog(log.AddText);
            DT_FormUtils.ThreadInvoke(tb, delegate() { tb.Text = text; });
        }
    }

    protected override void EventSetChannelRow(uint row, uint channel, bool visible)
    {
        if (visible && measureMode == MeasureMode.AD)
        {
            DeLibNET.DapiADSetMode(handle, channel, AD_MODE);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
        }
        TextBox tb = arraytextBox_Value[row];
        DT_FormUtils.ThreadInvoke(tb, delegate() { tb.Text = ""; });
    }
}
