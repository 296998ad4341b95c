/*
 * Shows the analog inputs of a module, eight channels of one group at a time: in volts for
 * MeasureMode.AD, as PT100 temperatures for MeasureMode.PT100. As in FormDICounter48Bit, control
 * events only queue EventAction entries, and SubformTask (the main form's worker thread) runs them
 * and polls the inputs of the group.
 */
using DeLib;
using DELIB_Module_Demo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public class FormAnalogIn_AD_PT100 : Form
{
    public const int MAX_CH_PER_FORM = 8;
    public const int SUBFORMTASK_EVENT_TIMER_MS = 100;
    public const int SUBFORMTASK_MEASURE_TIMER_MS = 500;
    /// <summary>
    /// Input mode written before the first reading, the value 002's module test sets.
    /// </summary>
    public const uint AD_MODE = 64;

    private Label[] arrayLabelNames = new Label[MAX_CH_PER_FORM];
    private TextBox[] arraytextBox_Value = new TextBox[MAX_CH_PER_FORM];
    private Label[] arrayLabelUnits = new Label[MAX_CH_PER_FORM];

    private uint handle;
    private DT.Log log;
    private DT.Module module;
    public List<EventAction> EventActionList;

    /// <summary>
    /// MeasureMode.AD or MeasureMode.PT100.
    /// </summary>
    private uint measureMode;
    /// <summary>
    /// Channel names are kept per io type: 6 analog input, 9 PT100.
    /// </summary>
    private uint ioType;
    private uint cfgChannelCount;
    private uint cfgChannelStart;
    private uint cfgLoopEnd;

    private GroupBox ADIn;
    private ComboBox comboBox_ChannelArea;
    private Label label_Namearea;

    public FormAnalogIn_AD_PT100(DT.Module _module, DT.Log _log, uint _channel_count, uint _measureMode)
    {
        InitializeComponent();

        module = _module;
        log = _log;
        cfgChannelCount = _channel_count;
        measureMode = _measureMode;
        handle = module.MS_handle;
        ioType = (measureMode == MeasureMode.PT100) ? 9u : 6u;

        EventActionList = new List<EventAction>();

        cfgLoopEnd = 0;

        FormConfigIONamesUtils.FillComboBoxWithChannelNames(
                comboBox_ChannelArea, cfgChannelCount, MAX_CH_PER_FORM);

        if (measureMode == MeasureMode.PT100)
        {
            ADIn.Text = "PT100 Temperature (CH " + cfgChannelCount + ")";
            foreach (Label l in arrayLabelUnits) l.Text = "°C";
        }
        else
        {
            ADIn.Text = "Analog Input (CH " + cfgChannelCount + ")";
        }

        Size = DT.SIZE_SUB_FORM;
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
        if (FormMain.MainThreadTimerMS % SUBFORMTASK_MEASURE_TIMER_MS == 0)
        {
            SubFormTaskMeasure();
        }
    }

    private void SubFormTaskMeasure()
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

    private void EventSetChannelStart_Count(uint xx)
    {
        cfgChannelStart = xx;

        cfgLoopEnd = MAX_CH_PER_FORM;
        if (cfgLoopEnd > cfgChannelCount - cfgChannelStart)
        {
            cfgLoopEnd = cfgChannelCount - cfgChannelStart;
        }

        for (int i = 0; i < MAX_CH_PER_FORM; i++)
        {
            int row = i;
            bool vis = (i < cfgLoopEnd);
            if (vis && measureMode == MeasureMode.AD)
            {
                DeLibNET.DapiADSetMode(handle, (uint)i + cfgChannelStart, AD_MODE);
                DELIB_UTILITIES.IsErrorLog(log.AddText);
            }
            String t = FormConfigIONamesUtils.GetChannelName(ioType, (uint)i + cfgChannelStart);
            DT_FormUtils.ThreadInvoke(this, delegate() {
                arrayLabelNames[row].Text = t;
                arrayLabelNames[row].Visible = vis;
                arraytextBox_Value[row].Visible = vis;
                arraytextBox_Value[row].Text = "";
                arrayLabelUnits[row].Visible = vis;
            });
        }
    }

    //EVENT-SECTION
    private void comboBox_ChannelArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        uint xx = (uint)(comboBox_ChannelArea.SelectedIndex * MAX_CH_PER_FORM);

        EventActionList.Add(new EventAction(sender as Control, () => EventSetChannelStart_Count(xx)));
    }
    //ENDOF EVENT-SECTION

    private void InitializeComponent()
    {
        Font font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        this.ADIn = new GroupBox();
        this.label_Namearea = new Label();
        this.comboBox_ChannelArea = new ComboBox();
        this.ADIn.SuspendLayout();
        this.SuspendLayout();

        this.label_Namearea.AutoSize = true;
        this.label_Namearea.Font = font;
        this.label_Namearea.Location = new Point(12, 23);
        this.label_Namearea.Name = "label_Namearea";
        this.label_Namearea.Text = "Channel area";

        this.comboBox_ChannelArea.Font = font;
        this.comboBox_ChannelArea.Location = new Point(100, 19);
        this.comboBox_ChannelArea.Name = "comboBox_ChannelArea";
        this.comboBox_ChannelArea.Size = new Size(137, 21);
        this.comboBox_ChannelArea.SelectedIndexChanged += new EventHandler(this.comboBox_ChannelArea_SelectedIndexChanged);

        this.ADIn.Controls.Add(this.label_Namearea);
        this.ADIn.Controls.Add(this.comboBox_ChannelArea);
        for (int i = 0; i < MAX_CH_PER_FORM; i++)
        {
            int y = 55 + i * 28;
            arrayLabelNames[i] = new Label { AutoSize = true, Font = font, Location = new Point(20, y + 3), Name = "label_Name" + i, Text = "CH " + (i + 1).ToString("00") };
            arraytextBox_Value[i] = new TextBox { Enabled = false, Font = font, Location = new Point(180, y), Name = "textBox_Value" + i, Size = new Size(70, 20), TextAlign = HorizontalAlignment.Right };
            arrayLabelUnits[i] = new Label { AutoSize = true, Font = font, Location = new Point(253, y + 3), Name = "label_unit_ch" + i, Text = "V" };
            this.ADIn.Controls.AddRange(new Control[] { arrayLabelNames[i], arraytextBox_Value[i], arrayLabelUnits[i] });
        }
        this.ADIn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.ADIn.Location = new Point(0, 0);
        this.ADIn.Name = "ADIn";
        this.ADIn.Size = new Size(445, 290);
        this.ADIn.Text = "Analog Input";

        // no scaling to the font: Mono's stand-in font is wider and the panel would outgrow its place
        this.AutoScaleMode = AutoScaleMode.None;
        this.BackColor = SystemColors.Window;
        this.ClientSize = new Size(445, 290);
        this.Controls.Add(this.ADIn);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "FormAnalogIn_AD_PT100";
        this.Text = "Analog Input";
        this.ADIn.ResumeLayout(false);
        this.ADIn.PerformLayout();
        this.ResumeLayout(false);
    }
}
