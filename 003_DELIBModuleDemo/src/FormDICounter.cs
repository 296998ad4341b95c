/*
 * Sample panel for the 32-bit digital input counters, eight channels per channel area: the
 * counters are polled, "Latch counter" keeps their values of that moment in the latched column,
 * "Reset" reads each counter with reset, so it starts from 0 again.
 */
using System;
using System.Windows.Forms;
using DeLib;

/// <summary>
/// Counter reads run only on FormMain's worker thread through SubformTask; the click handlers only
/// queue them.
/// </summary>
public class FormDICounter : FormIOPanel
{
    /// <summary>
    /// Rows per area, also passed as chPerForm, so combo entry n covers channels n*8 to n*8+7.
    /// </summary>
    public const int MAX_CH_PER_FORM = 8;

    private TextBox[] arraytextBox_Value = new TextBox[MAX_CH_PER_FORM];
    private TextBox[] arraytextBox_ValueLatched = new TextBox[MAX_CH_PER_FORM];
    private Button button_latch_cnt;
    private Button button_reset;

    public FormDICounter(DT.Module _module, DT.Log _log, uint _channel_count)
        : base(_module, _log, _channel_count, 1, MAX_CH_PER_FORM, "Digital Input Counter")
    {
        // Column headers at y 77, just above the first row at ROW_Y 93.
        AddControl(new Label(), "Counter:", 120, 77, 70);
        AddControl(new Label(), "Latched:", 230, 77, 70);
        for (int i = 0; i < MAX_CH_PER_FORM; i++)
        {
            int y = ROW_Y + i * ROW_HEIGHT;
            Label name = AddControl(new Label(), "", 12, y + 3, 100);
            arraytextBox_Value[i] = AddControl(new TextBox(), "", 120, y, 100);
            arraytextBox_ValueLatched[i] = AddControl(new TextBox(), "", 230, y, 100);
            arraytextBox_Value[i].ReadOnly = true;
            arraytextBox_ValueLatched[i].ReadOnly = true;
            // The name label must come first: choosing an area writes the channel name into
            // element 0 of each row.
            channelControls[i] = new Control[] { name, arraytextBox_Value[i], arraytextBox_ValueLatched[i] };
        }
        // The buttons are not in channelControls, so they stay visible whatever area is chosen.
        button_latch_cnt = AddControl(new Button(), "Latch counter", 350, 188, 86);
        button_latch_cnt.Height = 41;
        button_latch_cnt.Click += button_latch_cnt_Click;
        button_reset = AddControl(new Button(), "Reset", 350, 237, 86);
        button_reset.Height = 41;
        button_reset.Click += button_reset_Click;
        InitChannelArea();
    }

    protected override void SubFormTaskMeasure()
    {
        ReadCounters(arraytextBox_Value, DeLibNET.DAPI_CNT_MODE_READ);
    }

    /// <summary>
    /// Fills the given column for the in-use rows only; row i shows channel cfgChannelStart + i.
    /// Example: area index 1 with 12 channels gives start 8 and cfgLoopEnd min(8, 4) = 4, so
    /// channels 8 to 11 go to rows 0 to 3. Before an area is chosen cfgLoopEnd is 0 and nothing is
    /// read.
    /// </summary>
    private void ReadCounters(TextBox[] boxes, uint mode)
    {
        for (uint i = 0; i != cfgLoopEnd; i++)
        {
            uint value = DeLibNET.DapiDIGetCounter(handle, i + cfgChannelStart, mode);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
            TextBox tb = boxes[i];
            // value and tb are fresh locals on each pass, so each invoked lambda writes its own
            // reading into its own box.
            DT_FormUtils.ThreadInvoke(tb, () => tb.Text = value.ToString());
        }
    }

    private void EventResetCounters()
    {
        for (uint i = 0; i != cfgLoopEnd; i++)
        {
            // The values read here are dropped; the next poll shows the counters counting from 0.
            DeLibNET.DapiDIGetCounter(handle, i + cfgChannelStart, DeLibNET.DAPI_CNT_MODE_READ_WITH_RESET);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
        }
    }

    //EVENT-SECTION
    private void button_latch_cnt_Click(object sender, EventArgs e)
    {
        // The latched values are the ones read when the worker runs the queue, not at the click
        // itself.
        Queue(sender, () => ReadCounters(arraytextBox_ValueLatched, DeLibNET.DAPI_CNT_MODE_READ));
    }
    private void button_reset_Click(object sender, EventArgs e)
    {
        Queue(sender, () => EventResetCounters());
    }
    //ENDOF EVENT-SECTION
}
