/*
 * Sets the analog outputs of a module in volts, eight channels of one group at a time. As in
 * FormDICounter48Bit, control events only queue EventAction entries; the main form's worker thread
 * runs them in SubformTask. Choosing a channel group sets the output mode of its channels and shows
 * their names.
 */
using DeLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

public class FormAnalogOut : Form
{
    public const string MSG_ERROR_VOLT = "Error: not a voltage: ";

    public const int MAX_CH_PER_FORM = 8;
    public const int SUBFORMTASK_EVENT_TIMER_MS = 100;
    /// <summary>
    /// Output mode written before the voltages, the value 002's module test sets.
    /// </summary>
    public const uint DA_MODE = 64;

    private Label[] arrayLabelNames = new Label[MAX_CH_PER_FORM];
    private TextBox[] arraytextBox_Volt = new TextBox[MAX_CH_PER_FORM];
    private Button[] arrayButton_Set = new Button[MAX_CH_PER_FORM];
    private Label[] arrayLabelUnits = new Label[MAX_CH_PER_FORM];

    private uint handle;
    private DT.Log log;
    private DT.Module module;
    public List<EventAction> EventActionList;

    private uint cfgChannelCount;
    private uint cfgChannelStart;
    private uint cfgLoopEnd;

    private GroupBox DAOut;
    private ComboBox comboBox_ChannelArea;
    private Label label_Namearea;

    public FormAnalogOut(DT.Module _module, DT.Log _log, uint _channel_count)
    {
        InitializeComponent();

        module = _module;
        log = _log;
        cfgChannelCount = _channel_count;
        handle = module.MS_handle;

        EventActionList = new List<EventAction>();

        cfgLoopEnd = 0;

        FormConfigIONamesUtils.FillComboBoxWithChannelNames(
                comboBox_ChannelArea, cfgChannelCount, MAX_CH_PER_FORM);

        DAOut.Text = "Analog Output (CH " + cfgChannelCount + ")";

        Size = DT.SIZE_SUB_FORM;
    }

    /// <summary>
    /// Called by the main form's worker thread: runs the queued events. There is nothing to poll.
    /// </summary>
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
            if (vis)
            {
                DeLibNET.DapiDASetMode(handle, (uint)i + cfgChannelStart, DA_MODE);
                DELIB_UTILITIES.IsErrorLog(log.AddText);
            }
            String t = FormConfigIONamesUtils.GetChannelName(7, (uint)i + cfgChannelStart);
            DT_FormUtils.ThreadInvoke(this, delegate() {
                arrayLabelNames[row].Text = t;
                arrayLabelNames[row].Visible = vis;
                arraytextBox_Volt[row].Visible = vis;
                arrayButton_Set[row].Visible = vis;
                arrayLabelUnits[row].Visible = vis;
            });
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
    private void comboBox_ChannelArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        uint xx = (uint)(comboBox_ChannelArea.SelectedIndex * MAX_CH_PER_FORM);

        EventActionList.Add(new EventAction(sender as Control, () => EventSetChannelStart_Count(xx)));
    }
    private void button_Set_Click(object sender, EventArgs e)
    {
        uint row = (uint)(int)((Control)sender).Tag;
        string text = arraytextBox_Volt[row].Text;

        EventActionList.Add(new EventAction(sender as Control, () => EventSetVolt(row, text)));
    }
    //ENDOF EVENT-SECTION

    private void InitializeComponent()
    {
        Font font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        this.DAOut = new GroupBox();
        this.label_Namearea = new Label();
        this.comboBox_ChannelArea = new ComboBox();
        this.DAOut.SuspendLayout();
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

        this.DAOut.Controls.Add(this.label_Namearea);
        this.DAOut.Controls.Add(this.comboBox_ChannelArea);
        for (int i = 0; i < MAX_CH_PER_FORM; i++)
        {
            int y = 55 + i * 28;
            arrayLabelNames[i] = new Label { AutoSize = true, Font = font, Location = new Point(20, y + 3), Name = "label_Name" + i, Text = "CH " + (i + 1).ToString("00") };
            arraytextBox_Volt[i] = new TextBox { Font = font, Location = new Point(180, y), Name = "textBox_Volt" + i, Size = new Size(60, 20), Text = "0", TextAlign = HorizontalAlignment.Right };
            arrayButton_Set[i] = new Button { Font = font, Location = new Point(270, y - 2), Name = "button_Set" + i, Size = new Size(70, 23), Tag = i, Text = "Set", UseVisualStyleBackColor = true };
            arrayButton_Set[i].Click += new EventHandler(this.button_Set_Click);
            arrayLabelUnits[i] = new Label { AutoSize = true, Font = font, Location = new Point(243, y + 3), Name = "label_unit_ch" + i, Text = "V" };
            this.DAOut.Controls.AddRange(new Control[] { arrayLabelNames[i], arraytextBox_Volt[i], arrayLabelUnits[i], arrayButton_Set[i] });
        }
        this.DAOut.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.DAOut.Location = new Point(0, 0);
        this.DAOut.Name = "DAOut";
        this.DAOut.Size = new Size(445, 290);
        this.DAOut.Text = "Analog Output";

        // no scaling to the font: Mono's stand-in font is wider and the panel would outgrow its place
        this.AutoScaleMode = AutoScaleMode.None;
        this.BackColor = SystemColors.Window;
        this.ClientSize = new Size(445, 290);
        this.Controls.Add(this.DAOut);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "FormAnalogOut";
        this.Text = "Analog Output";
        this.DAOut.ResumeLayout(false);
        this.DAOut.PerformLayout();
        this.ResumeLayout(false);
    }
}
