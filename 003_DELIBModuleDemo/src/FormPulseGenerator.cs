/*
 * Sample panel for the pulse generator outputs, eight channels per channel area: "Start" puts out
 * the given number of pulses (0 = endless) at the given frequency, "Stop" ends it; the last column
 * shows the pulses the module has put out since the start.
 */
using System;
using System.Windows.Forms;
using DeLib;

/// <summary>
/// Start, Stop and the count polling run on the worker thread; the buttons only queue calls.
/// </summary>
public class FormPulseGenerator : FormIOPanel
{
    public const int MAX_CH_PER_FORM = 8;

    private NumericUpDown[] arrayFreq = new NumericUpDown[MAX_CH_PER_FORM];
    private NumericUpDown[] arrayCount = new NumericUpDown[MAX_CH_PER_FORM];
    private TextBox[] arraytextBox_Value = new TextBox[MAX_CH_PER_FORM];

    public FormPulseGenerator(DT.Module _module, DT.Log _log, uint _channel_count)
        : base(_module, _log, _channel_count, 11, MAX_CH_PER_FORM, "Pulse Generator")
    {
        AddControl(new Label(), "Freq. [Hz]:", 90, 77, 70);
        AddControl(new Label(), "Pulses:", 165, 77, 70);
        AddControl(new Label(), "Put out:", 355, 77, 70);
        for (int i = 0; i < MAX_CH_PER_FORM; i++)
        {
            int y = ROW_Y + i * ROW_HEIGHT;
            // A copy per pass, so each button lambda keeps its own row rather than the loop's
            // shared i.
            uint row = (uint)i;
            Label name = AddControl(new Label(), "", 12, y + 3, 75);
            arrayFreq[i] = AddControl(new NumericUpDown(), "0", 90, y, 70);
            // Maximum is raised before Value, as the default Maximum of 100 would reject 1000.
            arrayFreq[i].Maximum = 1000000;
            arrayFreq[i].Value = 1000;
            arrayCount[i] = AddControl(new NumericUpDown(), "0", 165, y, 80);
            // Up to uint.MaxValue, so the cast at the click always fits; 0 is the endless setting.
            arrayCount[i].Maximum = uint.MaxValue;
            Button start = AddControl(new Button(), "Start", 250, y - 1, 50);
            start.Click += (s, e) => button_start_Click(s, row);
            Button stop = AddControl(new Button(), "Stop", 302, y - 1, 50);
            stop.Click += (s, e) => button_stop_Click(s, row);
            arraytextBox_Value[i] = AddControl(new TextBox(), "", 355, y, 80);
            arraytextBox_Value[i].ReadOnly = true;
            // Both buttons belong to the row, so they are hidden with it when the area has fewer
            // channels.
            channelControls[i] = new Control[] { name, arrayFreq[i], arrayCount[i], start, stop, arraytextBox_Value[i] };
        }
        InitChannelArea();
    }

    protected override void SubFormTaskMeasure()
    {
        for (uint i = 0; i != cfgLoopEnd; i++)
        {
            // Count of pulses put out, polled every 100 ms for each in-use row.
            uint value = DeLibNET.DapiPulseGenGetCount(handle, i + cfgChannelStart);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
            TextBox tb = arraytextBox_Value[i];
            DT_FormUtils.ThreadInvoke(tb, () => tb.Text = value.ToString());
        }
    }

    /// <summary>
    /// The same call starts and stops; only its arguments differ.
    /// </summary>
    private void EventPulseGenSet(uint ch, uint freq_hz, uint count)
    {
        DeLibNET.DapiPulseGenSet(handle, ch, freq_hz, count);
        DELIB_UTILITIES.IsErrorLog(log.AddText);
    }

    //EVENT-SECTION
    private void button_start_Click(object sender, uint row)
    {
        // Both values are read at the click; decimal to uint fits since Minimum stays 0 and the
        // Maximums are set above.
        uint freq_hz = (uint)arrayFreq[row].Value;
        uint count = (uint)arrayCount[row].Value;
        uint ch = cfgChannelStart + row;
        Queue(sender, () => EventPulseGenSet(ch, freq_hz, count));
    }
    private void button_stop_Click(object sender, uint row)
    {
        uint ch = cfgChannelStart + row;
        // Stop is the same call as Start, with frequency 0 and count 0.
        Queue(sender, () => EventPulseGenSet(ch, 0, 0));
    }
    //ENDOF EVENT-SECTION
}
