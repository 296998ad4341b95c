/*
 * Common part of the sample panels (digital I/O, counters, PWM, pulse generator, analog, PT100,
 * stepper, watchdog) and of the calibration control, built after FormDICounter48Bit: a borderless
 * form holding one group box, for the I/O panels of DT.SIZE_SUB_FORM with a channel area combo.
 * Control events never touch the hardware: they only queue EventAction entries. FormMain's worker
 * thread calls SubformTask, which runs that queue and then polls the module (SubFormTaskMeasure of
 * the panel, every measureTimerMS). GUI access from there goes through DT_FormUtils.ThreadInvoke,
 * DELIB errors go to the log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public class FormIOPanel : Form
{
    public const int SUBFORMTASK_EVENT_TIMER_MS = 100;
    public const int SUBFORMTASK_MEASURE_TIMER_MS = 100;
    public const int ROW_Y = 93;
    public const int ROW_HEIGHT = 24;

    protected uint handle;
    protected DT.Log log;
    protected DT.Module module;
    public List<EventAction> EventActionList = new List<EventAction>();
    /// <summary>Interval of SubFormTaskMeasure in ms, a multiple of FormMain's 100 ms steps.</summary>
    protected int measureTimerMS = SUBFORMTASK_MEASURE_TIMER_MS;

    protected uint cfgChannelCount;
    protected uint cfgChannelStart;
    /// <summary>Number of channels in use on the selected area; 0 until an area is chosen.</summary>
    protected uint cfgLoopEnd;
    /// <summary>I/O type of the channel names (numbering of EnumDapiIoTypeIdentifier).</summary>
    protected uint cfgIOType;
    protected uint cfgChPerForm;

    protected GroupBox groupBox;
    protected ComboBox comboBox_ChannelArea;
    /// <summary>Controls of each channel of an area; the first one shows the channel name.</summary>
    protected Control[][] channelControls;

    /// <summary>A panel of the given size without channel area; the group box is titled groupTitle.</summary>
    protected FormIOPanel(DT.Module _module, DT.Log _log, string title, string groupTitle, Size size)
    {
        module = _module;
        log = _log;
        handle = module.MS_handle;

        groupBox = new GroupBox();
        groupBox.Location = new Point(0, 0);
        groupBox.Size = size;
        groupBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
        groupBox.Text = groupTitle;

        BackColor = SystemColors.Window;
        ClientSize = size;
        FormBorderStyle = FormBorderStyle.None;
        Text = title;
        Controls.Add(groupBox);
    }

    protected FormIOPanel(DT.Module _module, DT.Log _log, uint _channel_count, uint ioType, uint chPerForm, string title)
        : this(_module, _log, title, title + " (CH " + _channel_count + ")", new Size(445, 290))
    {
        cfgChannelCount = _channel_count;
        cfgIOType = ioType;
        cfgChPerForm = chPerForm;
        channelControls = new Control[chPerForm][];

        AddControl(new Label(), "Channel area", 8, 23, 78);
        comboBox_ChannelArea = AddControl(new ComboBox(), "", 87, 19, 137);
        comboBox_ChannelArea.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox_ChannelArea.SelectedIndexChanged += comboBox_ChannelArea_SelectedIndexChanged;
    }

    /// <summary>Adds a control with regular font to the group box.</summary>
    protected T AddControl<T>(T c, string text, int x, int y, int width) where T : Control
    {
        c.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
        c.Location = new Point(x, y);
        c.Width = width;
        c.Text = text;
        groupBox.Controls.Add(c);
        return c;
    }

    /// <summary>Call at the end of the panel's constructor, after the channel controls exist.</summary>
    protected void InitChannelArea()
    {
        FormConfigIONamesUtils.FillComboBoxWithChannelNames(comboBox_ChannelArea, cfgChannelCount, cfgChPerForm);
        Size = DT.SIZE_SUB_FORM;
    }

    protected void Queue(object sender, Action action)
    {
        EventActionList.Add(new EventAction(sender as Control, action));
    }

    public void SubformTask()
    {
        if (FormMain.MainThreadTimerMS % SUBFORMTASK_EVENT_TIMER_MS == 0)
        {
            for (int i = 0; i != EventActionList.Count; i++)
            {
                EventActionList[i].action();
            }
            EventActionList.Clear();
        }
        if (FormMain.MainThreadTimerMS % measureTimerMS == 0)
        {
            SubFormTaskMeasure();
        }
    }

    protected virtual void SubFormTaskMeasure()
    {
    }

    /// <summary>Runs for each row of a newly chosen channel area before its name and visibility are set.</summary>
    protected virtual void EventSetChannelRow(uint row, uint channel, bool visible)
    {
    }

    private void EventSetChannelStart(uint start)
    {
        cfgChannelStart = start;
        cfgLoopEnd = Math.Min(cfgChPerForm, cfgChannelCount - cfgChannelStart);

        for (uint i = 0; i < cfgChPerForm; i++)
        {
            EventSetChannelRow(i, i + cfgChannelStart, i < cfgLoopEnd);
            string name = FormConfigIONamesUtils.GetChannelName(cfgIOType, i + cfgChannelStart);
            bool vis = i < cfgLoopEnd;
            Control[] row = channelControls[i];
            DT_FormUtils.ThreadInvoke(this, () =>
            {
                row[0].Text = name;
                foreach (Control c in row) c.Visible = vis;
            });
        }
    }

    private void comboBox_ChannelArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        uint start = (uint)comboBox_ChannelArea.SelectedIndex * cfgChPerForm;
        Queue(sender, () => EventSetChannelStart(start));
    }
}
