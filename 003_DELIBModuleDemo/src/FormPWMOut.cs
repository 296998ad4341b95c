/*
 * Sample panel for the PWM outputs, eight channels per channel area: "Set" writes the duty cycle
 * in percent; the last column shows the value the module reports back.
 */
using System;
using System.Windows.Forms;
using DeLib;

/// <summary>
/// Duty writes and read-back polling run on the worker thread; the Set buttons only queue work.
/// </summary>
public class FormPWMOut : FormIOPanel
{
    public const int MAX_CH_PER_FORM = 8;

    private NumericUpDown[] arrayDuty = new NumericUpDown[MAX_CH_PER_FORM];
    private TextBox[] arraytextBox_Value = new TextBox[MAX_CH_PER_FORM];

    public FormPWMOut(DT.Module _module, DT.Log _log, uint _channel_count)
        : base(_module, _log, _channel_count, 8, MAX_CH_PER_FORM, "PWM Output")
    {
        AddControl(new Label(), "Duty [%]:", 120, 77, 80);
        AddControl(new Label(), "Module [%]:", 280, 77, 80);
        for (int i = 0; i < MAX_CH_PER_FORM; i++)
        {
            int y = ROW_Y + i * ROW_HEIGHT;
            uint row = (uint)i;
            Label name = AddControl(new Label(), "", 12, y + 3, 100);
            // The default NumericUpDown range of 0 to 100 in whole steps is left as the percent
            // range.
            arrayDuty[i] = AddControl(new NumericUpDown(), "0", 120, y, 80);
            Button set = AddControl(new Button(), "Set", 210, y - 1, 60);
            set.Click += (s, e) => button_set_Click(s, row);
            arraytextBox_Value[i] = AddControl(new TextBox(), "", 280, y, 60);
            arraytextBox_Value[i].ReadOnly = true;
            // Name label first, since choosing an area writes the channel name into element 0.
            channelControls[i] = new Control[] { name, arrayDuty[i], set, arraytextBox_Value[i] };
        }
        InitChannelArea();
    }

    protected override void SubFormTaskMeasure()
    {
        for (uint i = 0; i != cfgLoopEnd; i++)
        {
            // Polled every 100 ms for each in-use row; value is a fresh local, so each lambda
            // shows its own reading.
            float value = DeLibNET.DapiPWMOutReadback(handle, i + cfgChannelStart);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
            TextBox tb = arraytextBox_Value[i];
            DT_FormUtils.ThreadInvoke(tb, () => tb.Text = value.ToString("0.0"));
        }
    }

    private void EventSetDuty(uint ch, float percent)
    {
        DeLibNET.DapiPWMOutSet(handle, ch, percent);
        DELIB_UTILITIES.IsErrorLog(log.AddText);
    }

    //EVENT-SECTION
    private void button_set_Click(object sender, uint row)
    {
        // Converted from decimal at the click, so the queued write uses the value shown then.
        float percent = (float)arrayDuty[row].Value;
        // Channel from the area shown at click time: area index 1, row 2 gives channel 10.
        uint ch = cfgChannelStart + row;
        Queue(sender, () => EventSetDuty(ch, percent));
    }
    //ENDOF EVENT-SECTION
}
