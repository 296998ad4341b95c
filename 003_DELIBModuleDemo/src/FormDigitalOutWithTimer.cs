/*
 * Sample panel for digital outputs with timer, eight channels per channel area: "On" switches the
 * output on for the time given in ms, after which the module switches it off by itself; the state
 * column shows the output read-back.
 */
using System;
using System.Windows.Forms;
using DeLib;

/// <summary>
/// Output switching and state polling both run on the worker thread; the clicks only queue work.
/// </summary>
public class FormDigitalOutWithTimer : FormIOPanel
{
    public const int MAX_CH_PER_FORM = 8;

    private NumericUpDown[] arrayTime = new NumericUpDown[MAX_CH_PER_FORM];
    private CheckBox[] arrayState = new CheckBox[MAX_CH_PER_FORM];

    public FormDigitalOutWithTimer(DT.Module _module, DT.Log _log, uint _channel_count)
        : base(_module, _log, _channel_count, 5, MAX_CH_PER_FORM, "Digital Output with Timer")
    {
        AddControl(new Label(), "Time [ms]:", 120, 77, 80);
        AddControl(new Label(), "State:", 290, 77, 60);
        for (int i = 0; i < MAX_CH_PER_FORM; i++)
        {
            int y = ROW_Y + i * ROW_HEIGHT;
            // A copy per pass: the for loop's i is one variable, so lambdas capturing it would all
            // see 8.
            uint row = (uint)i;
            Label name = AddControl(new Label(), "", 12, y + 3, 100);
            arrayTime[i] = AddControl(new NumericUpDown(), "0", 120, y, 80);
            arrayTime[i].Maximum = 600000;
            // Maximum is raised first; with NumericUpDown's default Maximum of 100, setting 1000
            // would throw.
            arrayTime[i].Value = 1000;
            Button on = AddControl(new Button(), "On", 210, y - 1, 60);
            on.Click += (s, e) => button_on_Click(s, row);
            arrayState[i] = AddControl(new CheckBox(), "", 295, y, 30);
            // The box shows only the read-back; user clicks do not change it.
            arrayState[i].AutoCheck = false;
            channelControls[i] = new Control[] { name, arrayTime[i], on, arrayState[i] };
        }
        InitChannelArea();
    }

    protected override void SubFormTaskMeasure()
    {
        if (cfgLoopEnd == 0) return;
        // Reads the 32-channel block holding the area: start & ~31 rounds down to a multiple of
        // 32, and shift is the offset inside it. Example: start 40 reads block 32 with shift 8, so
        // row i shows bit 8 + i; starts are multiples of 8, so shift + i stays within 0..31.
        uint value = DeLibNET.DapiDOReadback32(handle, cfgChannelStart & ~31u);
        DELIB_UTILITIES.IsErrorLog(log.AddText);
        int shift = (int)(cfgChannelStart & 31);
        DT_FormUtils.ThreadInvoke(this, () =>
        {
            for (int i = 0; i != cfgLoopEnd; i++)
            {
                arrayState[i].Checked = ((value >> (shift + i)) & 1) != 0;
            }
        });
    }

    private void EventSetOutputWithTimer(uint ch, uint time_ms)
    {
        DeLibNET.DapiDOSet1_WithTimer(handle, ch, 1, time_ms);
        DELIB_UTILITIES.IsErrorLog(log.AddText);
    }

    //EVENT-SECTION
    private void button_on_Click(object sender, uint row)
    {
        // Time and channel are taken on the UI thread at the click, so later edits do not change
        // the queued command.
        uint time_ms = (uint)arrayTime[row].Value;
        uint ch = cfgChannelStart + row;
        Queue(sender, () => EventSetOutputWithTimer(ch, time_ms));
    }
    //ENDOF EVENT-SECTION
}
