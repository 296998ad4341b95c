/*
 * Drives a panel that sets up and watches up to eight 48-bit counter channels of one module at a
 * time. Control events never touch the hardware directly. They only queue EventAction entries. The
 * main form's timer calls SubformTask, which runs that queue and then polls the counters of the
 * selected group. Choosing a channel group sets cfgChannelStart and cfgLoopEnd, which bound every
 * later hardware loop. The mode, sub-mode and filter choices are ORed into one value that is
 * written to each channel, and global_mode decides how the polled counts are shown.
 */
using DeLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public class FormDICounter48Bit : Form
{
    public const string MSG_ERROR_DEFAULT_WRITE = "Error: Default mode write to EEPROM";
    public const string MSG_OK_DEFAULT_WRITE    = "Default mode written to EEPROM";
    public const string MSG_ERROR_EEPROM_WRITE  = "Error: Mode write to EEPROM";
    public const string MSG_OK_EEPROM_WRITE     = "Current mode written to EEPROM";
    public const string MSG_ERROR_MODE_READ = "Error: Read MODE";

    /// <summary>
    /// Per-row controls indexed 0..7 within the current group, so row i shows channel
    /// cfgChannelStart + i; GUIGetReferences fills them from the designer fields by name.
    /// </summary>
    private Label[] arrayLabelNames = new Label[MAX_CH_PER_FORM];
    private TextBox[] arraytextBox_Value = new TextBox[MAX_CH_PER_FORM];
    private TextBox[] arraytextBox_ValueLatched = new TextBox[MAX_CH_PER_FORM];

    public const int MAX_CH_PER_FORM = 8;
    /// <summary>
    /// Both periods are tested as FormMain.MainThreadTimerMS modulo the value, so they fire only on
    /// ticks that land on a multiple of 100 ms.
    /// </summary>
    public const int SUBFORMTASK_EVENT_TIMER_MS = 100;
    /// <summary>
    /// Each list holds the hardware value for the combo item at the same index; the
    /// ControlAndList_* helpers keep list and items in step.
    /// </summary>
    private List<uint> comboVal_Mode = new List<uint>();
    private List<uint> comboVal_SubMode = new List<uint>();
    private List<uint> comboVal_Filter = new List<uint>();

    public const int SUBFORMTASK_MEASURE_TIMER_MS = 100;

    private uint handle;
    private DT.Log log;
    private DT.Module module;
    /// <summary>
    /// Queue of deferred actions: the event handlers append to it, and SubformTask runs it and then
    /// empties it.
    /// </summary>
    public List<EventAction> EventActionList;

    private uint cfgChannelCount;
    private uint cfgChannelStart;
    /// <summary>
    /// Number of rows in use, min(8, channel count minus start); it stays 0 until a group is
    /// chosen, so polling, mode writes and EEPROM loops do nothing before then.
    /// </summary>
    private uint cfgLoopEnd;
    /// <summary>
    /// Mode part of the last written setting (0, 1, 2, 13, 14 or 15), used by xxSubFormTaskMeasure
    /// to pick how a reading is shown.
    /// </summary>
    private uint global_mode;

    private Button button_write_eeprom;
    private ComboBox comboBox_ChannelArea;
    private Label label_Namearea;
    private Button button_write_eeprom_default;
    private Label label_Name0;
    private Label label_Name2;
    private Label label_Name1;
    private Label label_Name3;
    private Label label_Name4;
    private Label label_Name5;
    private Label label_Name6;
    private Label label_Name7;
    private Label label_counter_1;
    private Label label_latched_1;
    private TextBox textBox_Value0;
    private TextBox textBox_Value1;
    private TextBox textBox_Value2;
    private TextBox textBox_Value3;
    private TextBox textBox_Value4;
    private TextBox textBox_Value5;
    private TextBox textBox_Value6;
    private TextBox textBox_Value7;
    private TextBox textBox_ValueLatched0;
    private TextBox textBox_ValueLatched1;
    private TextBox textBox_ValueLatched2;
    private TextBox textBox_ValueLatched3;
    private TextBox textBox_ValueLatched4;
    private TextBox textBox_ValueLatched5;
    private TextBox textBox_ValueLatched6;
    private TextBox textBox_ValueLatched7;
    private Label label_line_2;
    private GroupBox DICounter48;
    private Button button_latch_cnt;
    private ComboBox comboBox_Mode;
    private ComboBox comboBox_Filter;
    private Label label_filter;
    private Label label_sub_mode;
    private Label label_mode;
    private ComboBox comboBox_SubMode;
    private Button button_reset;
    private Label label_unit_ch7;
    private Label label_unit_ch6;
    private Label label_unit_ch5;
    private Label label_unit_ch4;
    private Label label_unit_ch3;
    private Label label_unit_ch1;
    private Label label_unit_ch2;
    private Label label_unit_ch0;

    private IContainer components = null;

    public FormDICounter48Bit(DT.Module _module, DT.Log _log, uint _channel_count)
    {
        // Must come before GUIGetReferences, which looks up by name the controls created here.
        InitializeComponent();

        module = _module;
        log = _log;
        cfgChannelCount = _channel_count;
        handle = module.MS_handle;

        EventActionList = new List<EventAction>();

        cfgLoopEnd = 0;

        GUIGetReferences();
        FormConfigIONamesUtils.FillComboBoxWithChannelNames(
                comboBox_ChannelArea, cfgChannelCount, MAX_CH_PER_FORM);

        guiComboBoxModeInit();
        guiComboBoxFilterInit();

        DICounter48.Text = "Digital Input 48-Bit Counter (CH " + cfgChannelCount + ")";

        Size = DT.SIZE_SUB_FORM;
    }

    /*!
     *  \brief
     *  This function get started by timer in main form every SUBFROM_TIMER_INTERVAL_MS.
     *  If the sub form is finished it need to get off the timer here.
     *  We use it to handle EventActionList call it event in backgroundthread here.
     *  And to handle measurement. In Case there is this need.
     *
     *  \return nothing
     */
    public void SubformTask()
    {
        if(FormMain.MainThreadTimerMS % SUBFORMTASK_EVENT_TIMER_MS == 0)
        {
            // Count is re-read on every pass, so actions appended while the list runs also execute
            // before the Clear below.
            for (int i = 0; i != EventActionList.Count; i++)
            {
                EventActionList[i].action();
            }
            EventActionList.Clear();
        }
        if(FormMain.MainThreadTimerMS % SUBFORMTASK_MEASURE_TIMER_MS == 0)
        {
           SubFormTaskMeasure();
        }
    }
    private void SubFormTaskMeasure()
    {
        xxSubFormTaskMeasure(false);
    }
    /// <summary>
    /// Reads the low 32 bits of each counter in the group and formats them by global_mode. With
    /// latch set, the result goes to the latched box, and the channel is switched to mode value 128
    /// for the read and then set back to global_mode.
    /// </summary>
    private void xxSubFormTaskMeasure(bool latch)
    {
        TextBox tb;
        uint value=0;
        double val=0;

        for(uint i = 0; i != cfgLoopEnd; i++)
        {
            tb = arraytextBox_Value[i];
            if(latch == true)
            {
                tb = arraytextBox_ValueLatched[i];
                DeLibNET.DapiCnt48ModeSet(handle, i + cfgChannelStart, 128);
            }

            value = DeLibNET.DapiCnt48CounterGet32(handle, i + cfgChannelStart);
            switch(global_mode)
            {
            // Counting modes show the raw count unchanged.
            case 0:
            case 1:
            case 2:
                DT_FormUtils.ThreadInvoke(tb, delegate() { tb.Text = value.ToString(); });
                break;
            case 13:
                // The sub-mode index is read on the form's thread. The count divided by 100000000
                // gives seconds, e.g. 50000000 gives 0.008333 min, 0.5 s, 500 ms or 500000 us.
                DT_FormUtils.ThreadInvoke(this, delegate() {
                    switch (comboBox_SubMode.SelectedIndex)
                        {
                            case 0: //min
                                val=((float)value / 100000000f) / 60;
                                break;
                            case 1: //sec
                                val=((float)value / 100000000f);
                                break;
                            case 2: //msec
                                val=(((float)value / 100000000f)) * 1000;
                                break;
                            case 3: //usec
                                val=(((float)value / 100000000f)) * 1000 * 1000;
                                break;
                        }
                });
                DT_FormUtils.ThreadInvoke(tb, delegate() {
                    // Formatted with three decimals, so 0.5 s shows as 0.500.
                    tb.Text = val.ToString("0.000");
                });
                break;
            case 14:
                DT_FormUtils.ThreadInvoke(tb, delegate() { tb.Text = value.ToString(); });
                break;
            case 15:
                // Scales to a percentage of 65535 in integer math and truncates: 32768 gives
                // 3276800 / 65535 = 50.
                value = value * 100 / 65535;
                DT_FormUtils.ThreadInvoke(tb, delegate() {
                    tb.Text = value.ToString();
                });
                break;
            }
            if(latch == true)
            {
                DeLibNET.DapiCnt48ModeSet(handle, i + cfgChannelStart, global_mode);
            }
        }
    }


    /*!
     *  \brief
     *  Internal function to handle new channel start and count.
     *  It called by see double region combobox or ordinal combobox.
     *
     *  \param[in] uint New Channel Start
     *  \param[in] uint Number of channels for all regions of double region combobox
     *
     *  \return nothing
     */
    private void EventSetChannelStart_Count(uint xx, uint ChannelCount)
    {
        cfgChannelStart = xx;
        cfgChannelCount = ChannelCount;

        // Example: with 12 channels, start 8 gives 12 - 8 = 4 used rows, and start 0 gives the
        // full 8.
        cfgLoopEnd = MAX_CH_PER_FORM;
        if (cfgLoopEnd > cfgChannelCount - cfgChannelStart)
        {
            cfgLoopEnd = cfgChannelCount - cfgChannelStart;
        }

        for (int i = 0; i < MAX_CH_PER_FORM; i++)
        {
            // Names are set for all eight rows, even rows that are hidden below.
            String t = FormConfigIONamesUtils.GetChannelName(2,(uint)(i + cfgChannelStart));
            DT_FormUtils.ThreadInvoke(arrayLabelNames[i], delegate() { arrayLabelNames[i].Text = t; });

            bool vis;
            if (i < cfgLoopEnd) vis = true;
            else vis = false;

            DT_FormUtils.ThreadInvoke(arrayLabelNames[i], delegate() { arrayLabelNames[i].Visible = vis; });               
            DT_FormUtils.ThreadInvoke(arraytextBox_Value[i], delegate() { arraytextBox_Value[i].Visible = vis; });
            DT_FormUtils.ThreadInvoke(arraytextBox_ValueLatched[i], delegate() { arraytextBox_ValueLatched[i].Visible = vis; });
   
            if (vis)
            {
                // Clears the previous group's readings so they do not stay on screen until the
                // next poll fills the rows.
                DT_FormUtils.ThreadInvoke(arraytextBox_Value[i], delegate() { arraytextBox_Value[i].Text = ""; });
                DT_FormUtils.ThreadInvoke(arraytextBox_ValueLatched[i], delegate() { arraytextBox_ValueLatched[i].Text = ""; });
            }
        }

        // After the per-row visibility is set, the latched caption and the latch button are shown.
        DT_FormUtils.ThreadInvoke(label_latched_1, delegate() { label_latched_1.Visible = true; });
        DT_FormUtils.ThreadInvoke(button_latch_cnt, delegate() { button_latch_cnt.Visible = true; });
    }
    private void EventSetModeSubModeFilter()
    {
        uint value;
        string unit = "";
        uint mode;
        uint submode;
        uint filter;

        // Each helper maps the combo's selection to the value at the same index in its list.
        mode = DT_FormUtils.ControlAndList_GetIndex(comboBox_Mode, comboVal_Mode);
        submode = DT_FormUtils.ControlAndList_GetIndex(comboBox_SubMode, comboVal_SubMode);
        filter = DT_FormUtils.ControlAndList_GetIndex(comboBox_Filter, comboVal_Filter);
        // The fields use separate bits: mode 0..15 in bits 0-3, sub-mode 0x000-0x070 in bits 4-6,
        // and filter multiples of 0x1000 in bits 12-15. For example, mode 14, sub-mode 0x010 and
        // filter 40960 give 0xA01E.
        value = filter | mode | submode;

        global_mode = mode;

        //set unit
        switch(mode)
        {
        case  0: 
        case  1: 
        case  2: 
            unit = "";
        break;
        case 13: 
            // For period mode the unit is the text of the selected sub-mode item, such as "msec",
            // read on the form's thread.
            DT_FormUtils.ThreadInvoke(this, delegate() { 
            unit = comboBox_SubMode.Items[comboBox_SubMode.SelectedIndex].ToString();
            });
        break;
        case 14: 
            unit = "Hz"; 
        break;
        case 15: 
            unit = "%"; 
        break;
        default: 
            unit = "";
        break;
        }

        for (uint i = 0; i != cfgLoopEnd; i++)
        {
            // The same combined value goes to every used channel of the group, and each write is
            // followed by an error check into the log.
            DeLibNET.DapiCnt48ModeSet(
                handle,
                i + cfgChannelStart,
                value);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
            //set units
            Label l = (Label)DT_FormUtils.GetElementByName(this,"label_unit_ch" + i);
            DT_FormUtils.SetControl(l, unit);
        }
    }
    private void EventButton_latch_cnt_Click()
    {
        uint mode;
        uint value;

        // Sends special command 11, 3 once, with the group's first channel, before the per-channel
        // reads.
        DeLibNET.DapiSpecialCommand(handle, 11, 3, cfgChannelStart, 0);
        DELIB_UTILITIES.IsErrorLog(log.AddText);

        for (uint i = 0; i != cfgLoopEnd; i++)
        {
            // For each channel the current mode is saved, the channel is switched to mode value
            // 128, and its low 32 bits are read into the latched box. The saved mode is then
            // written back, so the live setting outlasts the latch.
            mode = DeLibNET.DapiCnt48ModeGet(handle,i + cfgChannelStart);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
            DeLibNET.DapiCnt48ModeSet(handle,i + cfgChannelStart,128);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
            value = DeLibNET.DapiCnt48CounterGet32(handle, i + cfgChannelStart);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
            DT_FormUtils.ThreadInvoke(arraytextBox_ValueLatched[i], delegate() { arraytextBox_ValueLatched[i].Text = value.ToString(); });
            DeLibNET.DapiCnt48ModeSet(handle,i + cfgChannelStart,mode);
            DELIB_UTILITIES.IsErrorLog(log.AddText);
        }
    }
    private void EventButton_reset_Click()
    {
        // Sends special command 11, 2 with the group's first channel; the else branch adds a second
        // command with argument 8.
        if(cfgLoopEnd <= MAX_CH_PER_FORM)
        {
            DeLibNET.DapiSpecialCommand(handle, 11, 2, cfgChannelStart, 0);
        }
        else
        {
            DeLibNET.DapiSpecialCommand(handle, 11, 2, 0, 0);
            DeLibNET.DapiSpecialCommand(handle, 11, 2, 8, 0);
        }
    }
    private void EventEEPROMSave()
    {
        // Calls E2ChannelConfigSave for each used channel of the group; rows beyond cfgLoopEnd get
        // nothing.
        for(uint i = 0; i != cfgLoopEnd; i++)
        {
            DT_E2Utils.RO.CNT48.E2ChannelConfigSave(handle, i + cfgChannelStart);
        }
    }
    private void EventEEPROMLoad()
    {
        // Calls E2ChannelConfigLoad for each used channel of the group; the "default" button
        // queues this method.
        for(uint i = 0; i != cfgLoopEnd; i++)
        {
            DT_E2Utils.RO.CNT48.E2ChannelConfigLoad(handle, i + cfgChannelStart);
        }
    }
    private void GUIGetReferences()
    {
        // The "as" cast gives null if the named control is not of the expected type, and that null
        // only fails later, when the row is first used.
        for (int i = 0; i < arrayLabelNames.Length; i++)
        {
            arrayLabelNames[i] = DT_FormUtils.GetElementByName(this, "label_Name" + i) as Label;
        }
        for (int i = 0; i < arraytextBox_Value.Length; i++)
        {
            arraytextBox_Value[i] = DT_FormUtils.GetElementByName(this, "textBox_Value" + i) as TextBox;
        }
        for (int i = 0; i < arraytextBox_ValueLatched.Length; i++)
        {
            arraytextBox_ValueLatched[i] = DT_FormUtils.GetElementByName(this, "textBox_ValueLatched" + i) as TextBox;
        }
    }

    private void guiComboBoxFilterInit()
    {
        // Filter values step by 4096, so each one sits in bits 12-15 without touching the mode or
        // sub-mode bits.
        DT_FormUtils.ControlAndList_Clear(comboBox_Filter, ref comboVal_Filter);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "20 ns", ref comboVal_Filter,     0);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "100 ns", ref comboVal_Filter,    4096);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "250 ns", ref comboVal_Filter,    8192);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "500 ns", ref comboVal_Filter,    12288);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "1 us", ref comboVal_Filter,      16384);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "2,5 us", ref comboVal_Filter,    20480);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "5 us", ref comboVal_Filter,      24576);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "10 us", ref comboVal_Filter,     28672);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "25 us", ref comboVal_Filter,     32768);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "50 us", ref comboVal_Filter,     36864);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "100 us", ref comboVal_Filter,    40960);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "250 us", ref comboVal_Filter,    45056);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "500 us", ref comboVal_Filter,    49152);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "1 ms", ref comboVal_Filter,      53248);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "2,5 ms", ref comboVal_Filter,    57344);
        DT_FormUtils.ControlAndList_Add(comboBox_Filter, "5 ms", ref comboVal_Filter,      61440);

        // 0x0a000 is 40960, which preselects "100 us".
        DT_FormUtils.ControlAndList_SetIndex(comboBox_Filter, comboVal_Filter, 0x0a000);
    }

    private void guiComboBoxModeInit()
    {
        DT_FormUtils.ControlAndList_Clear(comboBox_Mode, ref comboVal_Mode);
        DT_FormUtils.ControlAndList_Add(comboBox_Mode, "Read on rising edge", ref comboVal_Mode, 0);
        DT_FormUtils.ControlAndList_Add(comboBox_Mode, "Read on rising edge X2", ref comboVal_Mode, 1);
        DT_FormUtils.ControlAndList_Add(comboBox_Mode, "Read on rising edge X4", ref comboVal_Mode, 2);
        DT_FormUtils.ControlAndList_Add(comboBox_Mode, "Periodic Time (=1/f)", ref comboVal_Mode, 13);
        DT_FormUtils.ControlAndList_Add(comboBox_Mode, "Frequency measurement", ref comboVal_Mode, 14);
        DT_FormUtils.ControlAndList_Add(comboBox_Mode, "PWM measurement", ref comboVal_Mode, 15);

        // Preselects mode 0, then builds the sub-mode list to match it.
        DT_FormUtils.ControlAndList_SetIndex(comboBox_Mode, comboVal_Mode, 0);

        guiComboBoxSubModeInit();
    }
    private void guiComboBoxSubModeInit()
    {
        // Rebuilds the sub-mode combo and renames its caption to fit the chosen mode: sub-mode,
        // unit or time base.
        switch(DT_FormUtils.ControlAndList_GetIndex(comboBox_Mode, comboVal_Mode))
        {
        case 0:
        case 1:
        case 2:
            DT_FormUtils.SetControl(label_sub_mode, "Sub-Mode");
            DT_FormUtils.ControlAndList_Clear(comboBox_SubMode,ref comboVal_SubMode);
            //Read on rising edge						(Mode 0-2)
            DT_FormUtils.ControlAndList_Add(comboBox_SubMode,"No Reset", ref comboVal_SubMode, 0x000);
            //Read on rising edge with reset counter 	(Mode 0-2)
            DT_FormUtils.ControlAndList_Add(comboBox_SubMode,"Reset with read", ref comboVal_SubMode, 0x010);
            //Read on rising edge with no reset by HW   (Mode 0-2)
            DT_FormUtils.ControlAndList_Add(comboBox_SubMode,"No Reset(No HW-Reset)", ref comboVal_SubMode, 0x020);
            // Sets both the 0x010 and 0x020 bits together.
            DT_FormUtils.ControlAndList_Add(comboBox_SubMode,"Reset with read(No HW-Reset)", ref comboVal_SubMode, 0x030);
            //Read on rising edge with reset channel 8  (Mode 0-2)
            //! The last channel ist used to reset all 8 counter
            DT_FormUtils.ControlAndList_Add(comboBox_SubMode,"Reset on channel 8",ref comboVal_SubMode, 0x070);

            DT_FormUtils.ControlAndList_SetIndex(comboBox_SubMode,comboVal_SubMode, 0);
            DT_FormUtils.SetControl(comboBox_SubMode, true);
        break;
        case 13:
            DT_FormUtils.SetControl(label_sub_mode, "Unit");
            DT_FormUtils.ControlAndList_Clear(comboBox_SubMode, ref comboVal_SubMode);
            // Units are added as plain items with no entries in comboVal_SubMode, since the unit
            // text and the period scaling use the item text and SelectedIndex. Index 1 preselects
            // "sec".
            DT_FormUtils.ThreadInvoke(this, delegate() { 
                comboBox_SubMode.Items.Add("min");
                comboBox_SubMode.Items.Add("sec");
                comboBox_SubMode.Items.Add("msec");
                comboBox_SubMode.Items.Add("usec");
                comboBox_SubMode.SelectedIndex = 1;
                comboBox_SubMode.Visible = true;
            });
        break;
        case 14:
            DT_FormUtils.SetControl(label_sub_mode, "Time-Base");
            DT_FormUtils.ControlAndList_Clear(comboBox_SubMode, ref comboVal_SubMode);
            DT_FormUtils.ControlAndList_Add(comboBox_SubMode,"Duration 1ms", ref comboVal_SubMode, 0x030);
            DT_FormUtils.ControlAndList_Add(comboBox_SubMode,"Duration 10ms", ref comboVal_SubMode, 0x020);
            DT_FormUtils.ControlAndList_Add(comboBox_SubMode,"Duration 100ms", ref comboVal_SubMode, 0x010);
            DT_FormUtils.ControlAndList_Add(comboBox_SubMode,"Duration 1s", ref comboVal_SubMode, 0x000);

            // 0x010 preselects "Duration 100ms"; the items are listed in the reverse order of
            // their values.
            DT_FormUtils.ControlAndList_SetIndex(comboBox_SubMode,comboVal_SubMode, 0x010);
            DT_FormUtils.SetControl(comboBox_SubMode, true);
        break;
        case 15:
            // PWM has no sub-mode, so both the caption and the combo are hidden.
            DT_FormUtils.ThreadInvoke(this, delegate() {
                label_sub_mode.Visible = false;
                comboBox_SubMode.Visible = false;
            });
        break;
        }//endswitch
    }

    //EVENT-SECTION
    private void mode_change_event(object sender, EventArgs e)
    {
        // The sub-mode list is rebuilt first, so the combined value written next uses a sub-mode
        // that belongs to the new mode.
        EventActionList.Add(new EventAction(sender as Control, () => guiComboBoxSubModeInit()));
        EventActionList.Add(new EventAction(sender as Control, () => EventSetModeSubModeFilter()));
    }
    private void comboBox_sub_mode_SelectedIndexChanged(object sender, EventArgs e)
    {
        EventActionList.Add(new EventAction(sender as Control, () => EventSetModeSubModeFilter()));;
    }
    private void comboBox_filter_SelectedIndexChanged(object sender, EventArgs e)
    {
        EventActionList.Add(new EventAction(sender as Control, () => EventSetModeSubModeFilter()));
    }
    private void button_write_eeprom_Click(object sender, EventArgs e)
    {
        EventActionList.Add(new EventAction(sender as Control, () => EventEEPROMSave()));
    }
    private void button_write_eeprom_default_Click(object sender, EventArgs e)
    {
        EventActionList.Add(new EventAction(sender as Control, () => EventEEPROMLoad()));
    }
    private void comboBox_ChannelArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The group index times 8 gives the first channel, e.g. index 2 starts at channel 16. It
        // is taken here, while cfgChannelCount is read only when the queued action runs.
        uint xx = (uint)(comboBox_ChannelArea.SelectedIndex * 8);

        EventActionList.Add(new EventAction(sender as Control, () => EventSetChannelStart_Count(xx, cfgChannelCount)));
    }
    private void button_latch_cnt_Click(object sender, EventArgs e)
    {
        EventActionList.Add(new EventAction(sender as Control, () => EventButton_latch_cnt_Click()));
    }
    private void button_reset_Click(object sender, EventArgs e)
    {
        EventActionList.Add(new EventAction(sender as Control, () => EventButton_reset_Click()));
    }
    //ENDOF EVENT-SECTION

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and places the controls. The Name strings set here are what GUIGetReferences and the
    /// unit-label lookup search for.
    /// </summary>
    private void InitializeComponent()
    {
            this.button_write_eeprom = new System.Windows.Forms.Button();
            this.comboBox_ChannelArea = new System.Windows.Forms.ComboBox();
            this.label_Namearea = new System.Windows.Forms.Label();
            this.button_write_eeprom_default = new System.Windows.Forms.Button();
            this.label_Name0 = new System.Windows.Forms.Label();
            this.label_Name2 = new System.Windows.Forms.Label();
            this.label_Name1 = new System.Windows.Forms.Label();
            this.label_Name3 = new System.Windows.Forms.Label();
            this.label_Name4 = new System.Windows.Forms.Label();
            this.label_Name5 = new System.Windows.Forms.Label();
            this.label_Name6 = new System.Windows.Forms.Label();
            this.label_Name7 = new System.Windows.Forms.Label();
            this.label_counter_1 = new System.Windows.Forms.Label();
            this.label_latched_1 = new System.Windows.Forms.Label();
            this.textBox_Value0 = new System.Windows.Forms.TextBox();
            this.textBox_Value1 = new System.Windows.Forms.TextBox();
            this.textBox_Value2 = new System.Windows.Forms.TextBox();
            this.textBox_Value3 = new System.Windows.Forms.TextBox();
            this.textBox_Value4 = new System.Windows.Forms.TextBox();
            this.textBox_Value5 = new System.Windows.Forms.TextBox();
            this.textBox_Value6 = new System.Windows.Forms.TextBox();
            this.textBox_Value7 = new System.Windows.Forms.TextBox();
            this.textBox_ValueLatched0 = new System.Windows.Forms.TextBox();
            this.textBox_ValueLatched1 = new System.Windows.Forms.TextBox();
            this.textBox_ValueLatched2 = new System.Windows.Forms.TextBox();
            this.textBox_ValueLatched3 = new System.Windows.Forms.TextBox();
            this.textBox_ValueLatched4 = new System.Windows.Forms.TextBox();
            this.textBox_ValueLatched5 = new System.Windows.Forms.TextBox();
            this.textBox_ValueLatched6 = new System.Windows.Forms.TextBox();
            this.textBox_ValueLatched7 = new System.Windows.Forms.TextBox();
            this.label_line_2 = new System.Windows.Forms.Label();
            this.DICounter48 = new System.Windows.Forms.GroupBox();
            this.label_unit_ch7 = new System.Windows.Forms.Label();
            this.label_unit_ch6 = new System.Windows.Forms.Label();
            this.label_unit_ch5 = new System.Windows.Forms.Label();
            this.label_unit_ch4 = new System.Windows.Forms.Label();
            this.label_unit_ch3 = new System.Windows.Forms.Label();
            this.label_unit_ch1 = new System.Windows.Forms.Label();
            this.label_unit_ch2 = new System.Windows.Forms.Label();
            this.label_unit_ch0 = new System.Windows.Forms.Label();
            this.button_reset = new System.Windows.Forms.Button();
            this.comboBox_SubMode = new System.Windows.Forms.ComboBox();
            this.label_filter = new System.Windows.Forms.Label();
            this.label_sub_mode = new System.Windows.Forms.Label();
            this.label_mode = new System.Windows.Forms.Label();
            this.button_latch_cnt = new System.Windows.Forms.Button();
            this.comboBox_Mode = new System.Windows.Forms.ComboBox();
            this.comboBox_Filter = new System.Windows.Forms.ComboBox();
            this.DICounter48.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_write_eeprom
            // 
            this.button_write_eeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_write_eeprom.Location = new System.Drawing.Point(350, 140);
            this.button_write_eeprom.Name = "button_write_eeprom";
            this.button_write_eeprom.Size = new System.Drawing.Size(86, 41);
            this.button_write_eeprom.TabIndex = 0;
            this.button_write_eeprom.Text = "EEPROM write current mode";
            this.button_write_eeprom.UseVisualStyleBackColor = true;
            this.button_write_eeprom.Click += new System.EventHandler(this.button_write_eeprom_Click);
            // 
            // comboBox_ChannelArea
            // 
            this.comboBox_ChannelArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ChannelArea.FormattingEnabled = true;
            this.comboBox_ChannelArea.Location = new System.Drawing.Point(87, 19);
            this.comboBox_ChannelArea.Name = "comboBox_ChannelArea";
            this.comboBox_ChannelArea.Size = new System.Drawing.Size(137, 21);
            this.comboBox_ChannelArea.TabIndex = 2;
            this.comboBox_ChannelArea.SelectedIndexChanged += new System.EventHandler(this.comboBox_ChannelArea_SelectedIndexChanged);
            // 
            // label_Namearea
            // 
            this.label_Namearea.AutoSize = true;
            this.label_Namearea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Namearea.Location = new System.Drawing.Point(12, 23);
            this.label_Namearea.Name = "label_Namearea";
            this.label_Namearea.Size = new System.Drawing.Size(70, 13);
            this.label_Namearea.TabIndex = 3;
            this.label_Namearea.Text = "Channel area";
            // 
            // button_write_eeprom_default
            // 
            this.button_write_eeprom_default.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_write_eeprom_default.Location = new System.Drawing.Point(350, 90);
            this.button_write_eeprom_default.Name = "button_write_eeprom_default";
            this.button_write_eeprom_default.Size = new System.Drawing.Size(86, 41);
            this.button_write_eeprom_default.TabIndex = 4;
            this.button_write_eeprom_default.Text = "EEPROM write default mode";
            this.button_write_eeprom_default.UseVisualStyleBackColor = true;
            this.button_write_eeprom_default.Click += new System.EventHandler(this.button_write_eeprom_default_Click);
            // 
            // label_Name0
            // 
            this.label_Name0.AutoSize = true;
            this.label_Name0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name0.Location = new System.Drawing.Point(52, 97);
            this.label_Name0.Name = "label_Name0";
            this.label_Name0.Size = new System.Drawing.Size(37, 13);
            this.label_Name0.TabIndex = 21;
            this.label_Name0.Text = "CH 01";
            // 
            // label_Name2
            // 
            this.label_Name2.AutoSize = true;
            this.label_Name2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name2.Location = new System.Drawing.Point(51, 145);
            this.label_Name2.Name = "label_Name2";
            this.label_Name2.Size = new System.Drawing.Size(37, 13);
            this.label_Name2.TabIndex = 22;
            this.label_Name2.Text = "CH 03";
            // 
            // label_Name1
            // 
            this.label_Name1.AutoSize = true;
            this.label_Name1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name1.Location = new System.Drawing.Point(51, 121);
            this.label_Name1.Name = "label_Name1";
            this.label_Name1.Size = new System.Drawing.Size(37, 13);
            this.label_Name1.TabIndex = 23;
            this.label_Name1.Text = "CH 02";
            // 
            // label_Name3
            // 
            this.label_Name3.AutoSize = true;
            this.label_Name3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name3.Location = new System.Drawing.Point(51, 169);
            this.label_Name3.Name = "label_Name3";
            this.label_Name3.Size = new System.Drawing.Size(37, 13);
            this.label_Name3.TabIndex = 24;
            this.label_Name3.Text = "CH 04";
            // 
            // label_Name4
            // 
            this.label_Name4.AutoSize = true;
            this.label_Name4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name4.Location = new System.Drawing.Point(51, 193);
            this.label_Name4.Name = "label_Name4";
            this.label_Name4.Size = new System.Drawing.Size(37, 13);
            this.label_Name4.TabIndex = 25;
            this.label_Name4.Text = "CH 05";
            // 
            // label_Name5
            // 
            this.label_Name5.AutoSize = true;
            this.label_Name5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name5.Location = new System.Drawing.Point(51, 217);
            this.label_Name5.Name = "label_Name5";
            this.label_Name5.Size = new System.Drawing.Size(37, 13);
            this.label_Name5.TabIndex = 26;
            this.label_Name5.Text = "CH 06";
            // 
            // label_Name6
            // 
            this.label_Name6.AutoSize = true;
            this.label_Name6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name6.Location = new System.Drawing.Point(52, 241);
            this.label_Name6.Name = "label_Name6";
            this.label_Name6.Size = new System.Drawing.Size(37, 13);
            this.label_Name6.TabIndex = 27;
            this.label_Name6.Text = "CH 07";
            // 
            // label_Name7
            // 
            this.label_Name7.AutoSize = true;
            this.label_Name7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Name7.Location = new System.Drawing.Point(52, 265);
            this.label_Name7.Name = "label_Name7";
            this.label_Name7.Size = new System.Drawing.Size(37, 13);
            this.label_Name7.TabIndex = 28;
            this.label_Name7.Text = "CH 08";
            // 
            // label_counter_1
            // 
            this.label_counter_1.AutoSize = true;
            this.label_counter_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_counter_1.Location = new System.Drawing.Point(181, 77);
            this.label_counter_1.Name = "label_counter_1";
            this.label_counter_1.Size = new System.Drawing.Size(47, 13);
            this.label_counter_1.TabIndex = 29;
            this.label_counter_1.Text = "Counter:";
            // 
            // label_latched_1
            // 
            this.label_latched_1.AutoSize = true;
            this.label_latched_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_latched_1.Location = new System.Drawing.Point(246, 77);
            this.label_latched_1.Name = "label_latched_1";
            this.label_latched_1.Size = new System.Drawing.Size(49, 13);
            this.label_latched_1.TabIndex = 30;
            this.label_latched_1.Text = "Latched:";
            // 
            // textBox_Value0
            // 
            this.textBox_Value0.Enabled = false;
            this.textBox_Value0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value0.Location = new System.Drawing.Point(184, 93);
            this.textBox_Value0.Name = "textBox_Value0";
            this.textBox_Value0.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_Value0.Size = new System.Drawing.Size(60, 20);
            this.textBox_Value0.TabIndex = 33;
            this.textBox_Value0.Text = "0";
            // 
            // textBox_Value1
            // 
            this.textBox_Value1.Enabled = false;
            this.textBox_Value1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value1.Location = new System.Drawing.Point(184, 117);
            this.textBox_Value1.Name = "textBox_Value1";
            this.textBox_Value1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_Value1.Size = new System.Drawing.Size(60, 20);
            this.textBox_Value1.TabIndex = 34;
            this.textBox_Value1.Text = "0";
            // 
            // textBox_Value2
            // 
            this.textBox_Value2.Enabled = false;
            this.textBox_Value2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value2.Location = new System.Drawing.Point(184, 141);
            this.textBox_Value2.Name = "textBox_Value2";
            this.textBox_Value2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_Value2.Size = new System.Drawing.Size(60, 20);
            this.textBox_Value2.TabIndex = 35;
            this.textBox_Value2.Text = "0";
            // 
            // textBox_Value3
            // 
            this.textBox_Value3.Enabled = false;
            this.textBox_Value3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value3.Location = new System.Drawing.Point(184, 165);
            this.textBox_Value3.Name = "textBox_Value3";
            this.textBox_Value3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_Value3.Size = new System.Drawing.Size(60, 20);
            this.textBox_Value3.TabIndex = 36;
            this.textBox_Value3.Text = "0";
            // 
            // textBox_Value4
            // 
            this.textBox_Value4.Enabled = false;
            this.textBox_Value4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value4.Location = new System.Drawing.Point(184, 189);
            this.textBox_Value4.Name = "textBox_Value4";
            this.textBox_Value4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_Value4.Size = new System.Drawing.Size(60, 20);
            this.textBox_Value4.TabIndex = 37;
            this.textBox_Value4.Text = "0";
            // 
            // textBox_Value5
            // 
            this.textBox_Value5.Enabled = false;
            this.textBox_Value5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value5.Location = new System.Drawing.Point(184, 213);
            this.textBox_Value5.Name = "textBox_Value5";
            this.textBox_Value5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_Value5.Size = new System.Drawing.Size(60, 20);
            this.textBox_Value5.TabIndex = 38;
            this.textBox_Value5.Text = "0";
            // 
            // textBox_Value6
            // 
            this.textBox_Value6.Enabled = false;
            this.textBox_Value6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value6.Location = new System.Drawing.Point(184, 237);
            this.textBox_Value6.Name = "textBox_Value6";
            this.textBox_Value6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_Value6.Size = new System.Drawing.Size(60, 20);
            this.textBox_Value6.TabIndex = 39;
            this.textBox_Value6.Text = "0";
            // 
            // textBox_Value7
            // 
            this.textBox_Value7.Enabled = false;
            this.textBox_Value7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value7.Location = new System.Drawing.Point(184, 261);
            this.textBox_Value7.Name = "textBox_Value7";
            this.textBox_Value7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_Value7.Size = new System.Drawing.Size(60, 20);
            this.textBox_Value7.TabIndex = 40;
            this.textBox_Value7.Text = "0";
            // 
            // textBox_ValueLatched0
            // 
            this.textBox_ValueLatched0.Enabled = false;
            this.textBox_ValueLatched0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ValueLatched0.Location = new System.Drawing.Point(249, 93);
            this.textBox_ValueLatched0.Name = "textBox_ValueLatched0";
            this.textBox_ValueLatched0.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_ValueLatched0.Size = new System.Drawing.Size(60, 20);
            this.textBox_ValueLatched0.TabIndex = 41;
            this.textBox_ValueLatched0.Text = "0";
            // 
            // textBox_ValueLatched1
            // 
            this.textBox_ValueLatched1.Enabled = false;
            this.textBox_ValueLatched1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ValueLatched1.Location = new System.Drawing.Point(249, 117);
            this.textBox_ValueLatched1.Name = "textBox_ValueLatched1";
            this.textBox_ValueLatched1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_ValueLatched1.Size = new System.Drawing.Size(60, 20);
            this.textBox_ValueLatched1.TabIndex = 42;
            this.textBox_ValueLatched1.Text = "0";
            // 
            // textBox_ValueLatched2
            // 
            this.textBox_ValueLatched2.Enabled = false;
            this.textBox_ValueLatched2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ValueLatched2.Location = new System.Drawing.Point(249, 141);
            this.textBox_ValueLatched2.Name = "textBox_ValueLatched2";
            this.textBox_ValueLatched2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_ValueLatched2.Size = new System.Drawing.Size(60, 20);
            this.textBox_ValueLatched2.TabIndex = 43;
            this.textBox_ValueLatched2.Text = "0";
            // 
            // textBox_ValueLatched3
            // 
            this.textBox_ValueLatched3.Enabled = false;
            this.textBox_ValueLatched3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ValueLatched3.Location = new System.Drawing.Point(249, 165);
            this.textBox_ValueLatched3.Name = "textBox_ValueLatched3";
            this.textBox_ValueLatched3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_ValueLatched3.Size = new System.Drawing.Size(60, 20);
            this.textBox_ValueLatched3.TabIndex = 44;
            this.textBox_ValueLatched3.Text = "0";
            // 
            // textBox_ValueLatched4
            // 
            this.textBox_ValueLatched4.Enabled = false;
            this.textBox_ValueLatched4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ValueLatched4.Location = new System.Drawing.Point(249, 189);
            this.textBox_ValueLatched4.Name = "textBox_ValueLatched4";
            this.textBox_ValueLatched4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_ValueLatched4.Size = new System.Drawing.Size(60, 20);
            this.textBox_ValueLatched4.TabIndex = 45;
            this.textBox_ValueLatched4.Text = "0";
            // 
            // textBox_ValueLatched5
            // 
            this.textBox_ValueLatched5.Enabled = false;
            this.textBox_ValueLatched5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ValueLatched5.Location = new System.Drawing.Point(249, 213);
            this.textBox_ValueLatched5.Name = "textBox_ValueLatched5";
            this.textBox_ValueLatched5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_ValueLatched5.Size = new System.Drawing.Size(60, 20);
            this.textBox_ValueLatched5.TabIndex = 46;
            this.textBox_ValueLatched5.Text = "0";
            // 
            // textBox_ValueLatched6
            // 
            this.textBox_ValueLatched6.Enabled = false;
            this.textBox_ValueLatched6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ValueLatched6.Location = new System.Drawing.Point(249, 237);
            this.textBox_ValueLatched6.Name = "textBox_ValueLatched6";
            this.textBox_ValueLatched6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_ValueLatched6.Size = new System.Drawing.Size(60, 20);
            this.textBox_ValueLatched6.TabIndex = 47;
            this.textBox_ValueLatched6.Text = "0";
            // 
            // textBox_ValueLatched7
            // 
            this.textBox_ValueLatched7.Enabled = false;
            this.textBox_ValueLatched7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ValueLatched7.Location = new System.Drawing.Point(249, 261);
            this.textBox_ValueLatched7.Name = "textBox_ValueLatched7";
            this.textBox_ValueLatched7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox_ValueLatched7.Size = new System.Drawing.Size(60, 20);
            this.textBox_ValueLatched7.TabIndex = 48;
            this.textBox_ValueLatched7.Text = "0";
            // 
            // label_line_2
            // 
            this.label_line_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_line_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_line_2.Location = new System.Drawing.Point(7, 72);
            this.label_line_2.Name = "label_line_2";
            this.label_line_2.Size = new System.Drawing.Size(430, 2);
            this.label_line_2.TabIndex = 81;
            // 
            // DICounter48
            // 
            this.DICounter48.Controls.Add(this.label_unit_ch7);
            this.DICounter48.Controls.Add(this.label_unit_ch6);
            this.DICounter48.Controls.Add(this.label_unit_ch5);
            this.DICounter48.Controls.Add(this.label_unit_ch4);
            this.DICounter48.Controls.Add(this.label_unit_ch3);
            this.DICounter48.Controls.Add(this.label_unit_ch1);
            this.DICounter48.Controls.Add(this.label_unit_ch2);
            this.DICounter48.Controls.Add(this.label_unit_ch0);
            this.DICounter48.Controls.Add(this.button_reset);
            this.DICounter48.Controls.Add(this.comboBox_SubMode);
            this.DICounter48.Controls.Add(this.label_filter);
            this.DICounter48.Controls.Add(this.label_sub_mode);
            this.DICounter48.Controls.Add(this.label_mode);
            this.DICounter48.Controls.Add(this.button_latch_cnt);
            this.DICounter48.Controls.Add(this.comboBox_Mode);
            this.DICounter48.Controls.Add(this.comboBox_Filter);
            this.DICounter48.Controls.Add(this.label_line_2);
            this.DICounter48.Controls.Add(this.textBox_ValueLatched7);
            this.DICounter48.Controls.Add(this.textBox_ValueLatched6);
            this.DICounter48.Controls.Add(this.textBox_ValueLatched5);
            this.DICounter48.Controls.Add(this.textBox_ValueLatched4);
            this.DICounter48.Controls.Add(this.textBox_ValueLatched3);
            this.DICounter48.Controls.Add(this.textBox_ValueLatched2);
            this.DICounter48.Controls.Add(this.textBox_ValueLatched1);
            this.DICounter48.Controls.Add(this.textBox_ValueLatched0);
            this.DICounter48.Controls.Add(this.textBox_Value7);
            this.DICounter48.Controls.Add(this.textBox_Value6);
            this.DICounter48.Controls.Add(this.textBox_Value5);
            this.DICounter48.Controls.Add(this.textBox_Value4);
            this.DICounter48.Controls.Add(this.textBox_Value3);
            this.DICounter48.Controls.Add(this.textBox_Value2);
            this.DICounter48.Controls.Add(this.textBox_Value1);
            this.DICounter48.Controls.Add(this.textBox_Value0);
            this.DICounter48.Controls.Add(this.label_latched_1);
            this.DICounter48.Controls.Add(this.label_counter_1);
            this.DICounter48.Controls.Add(this.label_Name7);
            this.DICounter48.Controls.Add(this.label_Name6);
            this.DICounter48.Controls.Add(this.label_Name5);
            this.DICounter48.Controls.Add(this.label_Name4);
            this.DICounter48.Controls.Add(this.label_Name3);
            this.DICounter48.Controls.Add(this.label_Name1);
            this.DICounter48.Controls.Add(this.label_Name2);
            this.DICounter48.Controls.Add(this.label_Name0);
            this.DICounter48.Controls.Add(this.button_write_eeprom_default);
            this.DICounter48.Controls.Add(this.label_Namearea);
            this.DICounter48.Controls.Add(this.comboBox_ChannelArea);
            this.DICounter48.Controls.Add(this.button_write_eeprom);
            this.DICounter48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DICounter48.Location = new System.Drawing.Point(0, 0);
            this.DICounter48.Name = "DICounter48";
            this.DICounter48.Size = new System.Drawing.Size(445, 290);
            this.DICounter48.TabIndex = 82;
            this.DICounter48.TabStop = false;
            this.DICounter48.Text = "Digital Input 48-Bit Counter";
            // 
            // label_unit_ch7
            // 
            this.label_unit_ch7.AutoSize = true;
            this.label_unit_ch7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_unit_ch7.Location = new System.Drawing.Point(316, 264);
            this.label_unit_ch7.Name = "label_unit_ch7";
            this.label_unit_ch7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label_unit_ch7.Size = new System.Drawing.Size(0, 13);
            this.label_unit_ch7.TabIndex = 100;
            // 
            // label_unit_ch6
            // 
            this.label_unit_ch6.AutoSize = true;
            this.label_unit_ch6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_unit_ch6.Location = new System.Drawing.Point(316, 240);
            this.label_unit_ch6.Name = "label_unit_ch6";
            this.label_unit_ch6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label_unit_ch6.Size = new System.Drawing.Size(0, 13);
            this.label_unit_ch6.TabIndex = 99;
            // 
            // label_unit_ch5
            // 
            this.label_unit_ch5.AutoSize = true;
            this.label_unit_ch5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_unit_ch5.Location = new System.Drawing.Point(315, 216);
            this.label_unit_ch5.Name = "label_unit_ch5";
            this.label_unit_ch5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label_unit_ch5.Size = new System.Drawing.Size(0, 13);
            this.label_unit_ch5.TabIndex = 98;
            // 
            // label_unit_ch4
            // 
            this.label_unit_ch4.AutoSize = true;
            this.label_unit_ch4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_unit_ch4.Location = new System.Drawing.Point(315, 192);
            this.label_unit_ch4.Name = "label_unit_ch4";
            this.label_unit_ch4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label_unit_ch4.Size = new System.Drawing.Size(0, 13);
            this.label_unit_ch4.TabIndex = 97;
            // 
            // label_unit_ch3
            // 
            this.label_unit_ch3.AutoSize = true;
            this.label_unit_ch3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_unit_ch3.Location = new System.Drawing.Point(315, 168);
            this.label_unit_ch3.Name = "label_unit_ch3";
            this.label_unit_ch3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label_unit_ch3.Size = new System.Drawing.Size(0, 13);
            this.label_unit_ch3.TabIndex = 96;
            // 
            // label_unit_ch1
            // 
            this.label_unit_ch1.AutoSize = true;
            this.label_unit_ch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_unit_ch1.Location = new System.Drawing.Point(315, 120);
            this.label_unit_ch1.Name = "label_unit_ch1";
            this.label_unit_ch1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label_unit_ch1.Size = new System.Drawing.Size(0, 13);
            this.label_unit_ch1.TabIndex = 95;
            // 
            // label_unit_ch2
            // 
            this.label_unit_ch2.AutoSize = true;
            this.label_unit_ch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_unit_ch2.Location = new System.Drawing.Point(315, 144);
            this.label_unit_ch2.Name = "label_unit_ch2";
            this.label_unit_ch2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label_unit_ch2.Size = new System.Drawing.Size(0, 13);
            this.label_unit_ch2.TabIndex = 94;
            // 
            // label_unit_ch0
            // 
            this.label_unit_ch0.AutoSize = true;
            this.label_unit_ch0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_unit_ch0.Location = new System.Drawing.Point(315, 96);
            this.label_unit_ch0.Name = "label_unit_ch0";
            this.label_unit_ch0.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label_unit_ch0.Size = new System.Drawing.Size(0, 13);
            this.label_unit_ch0.TabIndex = 93;
            // 
            // button_reset
            // 
            this.button_reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_reset.Location = new System.Drawing.Point(350, 237);
            this.button_reset.Name = "button_reset";
            this.button_reset.Size = new System.Drawing.Size(86, 41);
            this.button_reset.TabIndex = 92;
            this.button_reset.Text = "Reset";
            this.button_reset.UseVisualStyleBackColor = true;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // comboBox_SubMode
            // 
            this.comboBox_SubMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_SubMode.FormattingEnabled = true;
            this.comboBox_SubMode.Location = new System.Drawing.Point(301, 47);
            this.comboBox_SubMode.Name = "comboBox_SubMode";
            this.comboBox_SubMode.Size = new System.Drawing.Size(135, 21);
            this.comboBox_SubMode.TabIndex = 91;
            this.comboBox_SubMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_sub_mode_SelectedIndexChanged);
            // 
            // label_filter
            // 
            this.label_filter.AutoSize = true;
            this.label_filter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_filter.Location = new System.Drawing.Point(12, 50);
            this.label_filter.Name = "label_filter";
            this.label_filter.Size = new System.Drawing.Size(29, 13);
            this.label_filter.TabIndex = 90;
            this.label_filter.Text = "Filter";
            // 
            // label_sub_mode
            // 
            this.label_sub_mode.AutoSize = true;
            this.label_sub_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sub_mode.Location = new System.Drawing.Point(239, 50);
            this.label_sub_mode.Name = "label_sub_mode";
            this.label_sub_mode.Size = new System.Drawing.Size(56, 13);
            this.label_sub_mode.TabIndex = 89;
            this.label_sub_mode.Text = "Sub-Mode";
            // 
            // label_mode
            // 
            this.label_mode.AutoSize = true;
            this.label_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mode.Location = new System.Drawing.Point(239, 23);
            this.label_mode.Name = "label_mode";
            this.label_mode.Size = new System.Drawing.Size(34, 13);
            this.label_mode.TabIndex = 88;
            this.label_mode.Text = "Mode";
            // 
            // button_latch_cnt
            // 
            this.button_latch_cnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_latch_cnt.Location = new System.Drawing.Point(350, 188);
            this.button_latch_cnt.Name = "button_latch_cnt";
            this.button_latch_cnt.Size = new System.Drawing.Size(86, 41);
            this.button_latch_cnt.TabIndex = 84;
            this.button_latch_cnt.Text = "Latch counter";
            this.button_latch_cnt.UseVisualStyleBackColor = true;
            this.button_latch_cnt.Click += new System.EventHandler(this.button_latch_cnt_Click);
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Mode.FormattingEnabled = true;
            this.comboBox_Mode.Location = new System.Drawing.Point(301, 19);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.Size = new System.Drawing.Size(135, 21);
            this.comboBox_Mode.TabIndex = 83;
            this.comboBox_Mode.SelectedIndexChanged += new System.EventHandler(this.mode_change_event);
            // 
            // comboBox_Filter
            // 
            this.comboBox_Filter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Filter.FormattingEnabled = true;
            this.comboBox_Filter.Location = new System.Drawing.Point(87, 46);
            this.comboBox_Filter.Name = "comboBox_Filter";
            this.comboBox_Filter.Size = new System.Drawing.Size(137, 21);
            this.comboBox_Filter.TabIndex = 82;
            this.comboBox_Filter.SelectedIndexChanged += new System.EventHandler(this.comboBox_filter_SelectedIndexChanged);
            // 
            // FormDICounter48Bit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(445, 290);
            this.Controls.Add(this.DICounter48);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDICounter48Bit";
            this.Text = "Digital Input 48-Bit Counter";
            this.DICounter48.ResumeLayout(false);
            this.DICounter48.PerformLayout();
            this.ResumeLayout(false);

    }
}
