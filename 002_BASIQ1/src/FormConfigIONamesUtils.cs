/*
 * Helpers for forms that set the names of a DeLib module's I/O channels. They ask the module which
 * I/O kinds it reports, split one kind's channels into pages of at most max_ch_per_form, and read
 * or write the per-channel names, which are kept as text lines in a directory on the module.
 * CheckConfigSubModule builds a ModuleIO list and, if given a combo box, labels in the same order,
 * so a selected index picks the matching list entry. FillComboBoxWithChannelNames fills a page
 * selector; GetLoopValuesFromComboBox and Showhideform turn the chosen page into a channel range
 * and show only the controls of channels that exist. Every name lookup or write rereads the whole
 * names directory from the module.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DeLib;

class FormConfigIONamesUtils
{
    /// <summary>
    /// Command and parameter codes for DapiSpecialCommand: each CONFIG_PAR value selects one I/O
    /// kind whose reported value CheckConfigSubModule treats as present when nonzero, and
    /// CONFIG_PAR_FEATURES returns a bit mask.
    /// </summary>
    private const uint CMD_GET_MODULE_CONFIG = 1;
    private const uint CONFIG_PAR_DI = 1;
    private const uint CONFIG_PAR_DO = 2;
    private const uint CONFIG_PAR_TTLIO = 3;
    private const uint CONFIG_PAR_AI = 4;
    private const uint CONFIG_PAR_AO = 5;
    private const uint CONFIG_PAR_STEPPER = 6;
    private const uint CONFIG_PAR_DI_FF = 7;
    private const uint CONFIG_PAR_COUNTER_IN = 8;
    private const uint CONFIG_PAR_TEMP = 9;
    private const uint CONFIG_PAR_COUNTER_IN48 = 10;
    private const uint CONFIG_PAR_PULSE_GEN = 11;
    private const uint CONFIG_PAR_PWM = 12;
    private const uint CONFIG_PAR_FEATURES = 14;
    /// <summary>
    /// Bit in the CONFIG_PAR_FEATURES mask that makes CheckConfigSubModule also list "Digital
    /// Output with Timer".
    /// </summary>
    private const uint FEATURE_DIGITAL_OUTPUT_WITH_TIMER = 0x40000;

    public static void FillComboBoxWithChannelNames(ComboBox cb, uint amount_ch, uint max_ch_per_form)
    {
        uint i = 0;
        int num_cbs = 0;
        string cb_item_text = "Channel (";

        // The box starts in the same state a single page gets below; only more than one page
        // switches it to the other state.
        DT_FormUtils.SetControl(cb, false, false);
        
        // Clearing first lets the method run again for another I/O kind without stacking old
        // labels.
        DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Clear());

        // One label per page of max_ch_per_form channels. With 70 channels and 64 per page, i
        // takes 0 and 64, giving "Channel (1..64)" and "Channel (65..70)".
        for (i = 0; i < amount_ch; i = i + max_ch_per_form)
        {
            //working with max ch page offset so no break needed
            if (amount_ch >= (i + max_ch_per_form))
            {
                cb_item_text = "Channel (" + (i + 1) + ".." + (i + max_ch_per_form) + ")";
                num_cbs++;
            }
            //modulo operation for result of i is smaller than max ch per page
            else
            {
                // The mask equals amount_ch modulo max_ch_per_form only when max_ch_per_form is a
                // power of two; with 64 per page and 70 channels, 70 & 63 = 6, so the last page
                // ends at 64 + 6 = 70.
                cb_item_text = "Channel (" + (i + 1) + ".." + (i + (amount_ch & (max_ch_per_form - 1))) + ")";
                num_cbs++;
            }

            DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add(cb_item_text));
        }

        //show ComboBox in case of no or more  than one element (if we have e.g. 70 Channels we need two lists of length 64 and 6.)
        if (num_cbs == 1) { DT_FormUtils.SetControl(cb, false, false); }
        // Only with several pages is the selector given the other state; with zero pages nothing
        // is added or selected.
        if (num_cbs > 1) { DT_FormUtils.SetControl(cb, false, true); }

        // at least the first item is displayed
        if(num_cbs != 0) DT_FormUtils.ThreadInvoke(cb, () => cb.SelectedIndex = 0);
        

    }

    /// <summary>
    /// The handle of the module open now, read at each use. The CheckConfigSubModule overloads use
    /// their own handle parameter, which hides this one.
    /// </summary>
    static uint handle { get { return FormMain.module.handle; } }

    /// <summary>
    /// Overload that builds only the list, with no combo box labels.
    /// </summary>
    public static List<ModuleIO> CheckConfigSubModule(uint handle) { return CheckConfigSubModule(handle, null); }

    /// <summary>
    /// Asks the module for each I/O kind in turn and adds a ModuleIO for every kind with a nonzero
    /// value. When cb is given, each label is appended right before its list entry, so combo box
    /// index n matches found_io[n]; the box is not cleared here.
    /// </summary>
    public static List<ModuleIO> CheckConfigSubModule(uint handle, ComboBox cb)
    {
        List<ModuleIO> found_io = new List<ModuleIO>();
        uint FEATURES_SUB_MODULES;
        uint MOD_IO_DI = 0;
        uint MOD_IO_DI_FF = 0;
        uint MOD_IO_DO = 0;
        uint MOD_IO_DO_TIMER = 0;
        uint MOD_IO_PT100 = 0;
        uint MOD_IO_AI = 0;
        uint MOD_IO_AO = 0;
        uint MOD_IO_PWM = 0;
        uint MOD_IO_COUNTER_IN = 0;
        uint MOD_IO_COUNTER_IN48 = 0;
        uint MOD_IO_COUNTER_OUT = 0;
        uint MOD_IO_TTLIO = 0;
        uint MOD_IO_STEPPER = 0;

        // The features mask is read first because it decides whether the timer query below runs.
        FEATURES_SUB_MODULES = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_FEATURES, 0, 0);
        MOD_IO_DI = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_DI, 0, 0);
        DELIB_UTILITIES.IsError();
        MOD_IO_DI_FF = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_DI_FF, 0, 0);
        DELIB_UTILITIES.IsError();
        MOD_IO_DO = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_DO, 0, 0);
        DELIB_UTILITIES.IsError();
        // The timer count comes from the same CONFIG_PAR_DO query, so when the feature bit is set
        // both output entries carry the same value.
        if ((FEATURES_SUB_MODULES & FEATURE_DIGITAL_OUTPUT_WITH_TIMER) != 0)
        {
            MOD_IO_DO_TIMER = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_DO, 0, 0);
            DELIB_UTILITIES.IsError();
        }
        MOD_IO_TTLIO = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_TTLIO, 0, 0);
        DELIB_UTILITIES.IsError();
        MOD_IO_COUNTER_IN = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_COUNTER_IN, 0, 0);
        DELIB_UTILITIES.IsError();
        MOD_IO_COUNTER_OUT = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_PULSE_GEN, 0, 0);
        DELIB_UTILITIES.IsError();
        MOD_IO_COUNTER_IN48 = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_COUNTER_IN48, 0, 0);
        DELIB_UTILITIES.IsError();
        MOD_IO_PWM = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_PWM, 0, 0);
        DELIB_UTILITIES.IsError();
        MOD_IO_AI = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_AI, 0, 0);
        DELIB_UTILITIES.IsError();
        MOD_IO_AO = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_AO, 0, 0);
        DELIB_UTILITIES.IsError();
        MOD_IO_PT100 = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_TEMP, 0, 0);
        DELIB_UTILITIES.IsError();
        MOD_IO_STEPPER = DeLibNET.DapiSpecialCommand(handle, CMD_GET_MODULE_CONFIG, CONFIG_PAR_STEPPER, 0, 0);
        DELIB_UTILITIES.IsError();
        // The order of these blocks sets the order of both the labels and the list; it differs
        // from the numeric kind order.
        if (MOD_IO_COUNTER_IN != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("Digital Input Counter"));
            // The first ModuleIO argument is the position of the same label in GetIOTypeName's
            // names, the second the value the module reported.
            found_io.Add(new ModuleIO(1, MOD_IO_COUNTER_IN));
        }
        if (MOD_IO_PT100 != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("PT 100"));
            found_io.Add(new ModuleIO(9, MOD_IO_PT100));
        }
        if (MOD_IO_AO != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("Analog Output"));
            found_io.Add(new ModuleIO(7, MOD_IO_AO));
        }
        if (MOD_IO_AI != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("Analog Input"));
            found_io.Add(new ModuleIO(6, MOD_IO_AI));
        }
        if (MOD_IO_COUNTER_IN48 != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("Digital Input Counter 48Bit"));
            found_io.Add(new ModuleIO(2, MOD_IO_COUNTER_IN48));
        }
        if (MOD_IO_PWM != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("PWM"));
            found_io.Add(new ModuleIO(8, MOD_IO_PWM));
        }
        if (MOD_IO_COUNTER_OUT != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("Pulse Generator"));
            found_io.Add(new ModuleIO(11, MOD_IO_COUNTER_OUT));
        }
        if (MOD_IO_TTLIO != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("TTL IO"));
            found_io.Add(new ModuleIO(10, MOD_IO_TTLIO));
        }
        if (MOD_IO_DI != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("Digital Input"));
            found_io.Add(new ModuleIO(0, MOD_IO_DI));
        }
        if (MOD_IO_DO != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("Digital Output"));
            found_io.Add(new ModuleIO(4, MOD_IO_DO));
        }
        if (MOD_IO_DO_TIMER != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("Digital Output with Timer"));
            found_io.Add(new ModuleIO(5, MOD_IO_DO_TIMER));
        }
        if (MOD_IO_DI_FF != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("Digital Input FF"));
            found_io.Add(new ModuleIO(3, MOD_IO_DI_FF));
        }
        if (MOD_IO_STEPPER != 0)
        {
            if (cb != null) DT_FormUtils.ThreadInvoke(cb, () => cb.Items.Add("Stepper"));
            found_io.Add(new ModuleIO(12, MOD_IO_STEPPER));
        }
        // Empty list if the module reported zero for every kind.
        return found_io;

    }

    /// <param name="io_type">I/O Type (Enum EnumDapiIoTypeIdentifier as uint)  </param>
    public static string GetIOTypeKey(uint io_type)
    {
        string io_key = "";
        // Several I/O kinds share one key: counter inputs and DI FF use "io_di", and timer outputs
        // use "io_do", so they share stored names for the same channel number.
        switch (io_type)
        {
            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_COUNTERIN:
            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_DI_FF:
            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_DI:
                io_key = "io_di";
                break;

            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_DO:
            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_DO_TIMER:
                io_key = "io_do";
                break;

            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_AI:
                io_key = "io_ai";
                break;

            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_AO:
                io_key = "io_ao";
                break;

            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_OUTPUT_PWM:
                io_key = "io_output_pwm";
                break;

            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_TEMP:
                io_key = "io_temp";
                break;

            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_COUNTEROUT32:
                io_key = "io_counterout32";
                break;


            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_COUNTERIN48:
                io_key = "io_counterin48";
                break;
            case (uint)EnumDapiIoTypeIdentifier.DAPI_IO_TYPE_IO_STEPPER:
                io_key = "io_stepper";
                break;
            // Unknown types get an empty key.
            default:
                io_key = "";
                break;
        }
        return io_key;
    }

    /// <summary>
    /// Shows or hides each control named elementNames[j] + i for i in 0..count_element_pair-1. A
    /// row's global channel is i + ch_area_idx * count_element_pair; rows at or past amount_channel
    /// are hidden. Example: 64 rows, page 1, 70 channels shows rows 0..5 (channels 64..69) and
    /// hides row 6 onward.
    /// </summary>
    public static void Showhideform(Control parent, int count_element_pair, string[] elementNames, uint amount_channel, uint ch_area_idx)
    {
        int i, j;

        Control[] ch_area_elements = new Control[elementNames.Length];

        for (i = 0; i != count_element_pair; i++)//for each channel...
        {
            for (j = 0; j != elementNames.Length; j++)//for each element which must match with your e.g. GUI_IO_DI_PAIR_MAX identifier.
            {
                ch_area_elements[j] = DT_FormUtils.GetElementByName(parent, elementNames[j] + i);//get element by name, try GUI_IO_DI_PAIR_MAX = 2, so we get lbl_di0+j...

                // The long cast keeps the page offset product from wrapping as uint arithmetic.
                if (i + ((long)ch_area_idx * count_element_pair) >= amount_channel) //channel not available on this module...
                {
                    DT_FormUtils.SetControl(ch_area_elements[j], false);
                }
                else
                {
                    DT_FormUtils.SetControl(ch_area_elements[j], true);//show channel elements
                }
            }
        }
    }

    /// <summary>
    /// Turns the page chosen in cb into a half-open channel range [loop_start, loop_end). Example:
    /// 70 channels, 64 per page, page 1 gives start 64 and end 64 + (70 &amp; 63) = 70, matching
    /// the label "Channel (65..70)".
    /// </summary>
    public static void GetLoopValuesFromComboBox(ComboBox cb, uint amount_ch, uint max_ch_per_form, ref uint loop_start, ref uint loop_end)
    {
        // The value read from cb is used as the zero-based page number, in the order
        // FillComboBoxWithChannelNames added the labels.
        int channel_multiplier = (int)DT_FormUtils.GetControlVal(cb);

        loop_start = (uint)(channel_multiplier * max_ch_per_form);

        if (amount_ch >= ((channel_multiplier + 1) * max_ch_per_form))
        {
            loop_end = (uint)((channel_multiplier * max_ch_per_form) + max_ch_per_form);
        }
        else
        {
            // Same power-of-two modulo as in FillComboBoxWithChannelNames for the short last page.
            loop_end = (uint)((channel_multiplier * max_ch_per_form) + (amount_ch & (max_ch_per_form - 1)));
        }
    }
    /// <summary>
    /// Same as above for callers that keep the range in int fields (FormConfigIONames).
    /// </summary>
    public static void GetLoopValuesFromComboBox(ComboBox cb, uint amount_ch, uint max_ch_per_form, ref int loop_start, ref int loop_end)
    {
        uint start = 0, end = 0;
        GetLoopValuesFromComboBox(cb, amount_ch, max_ch_per_form, ref start, ref end);
        loop_start = (int)start;
        loop_end = (int)end;
    }

    /// <summary>
    /// The channel names are kept on the module, in its EE directory for IO names
    /// (DT_EE_FILESYSTEM_DIR_TYPE_IO_NAMES, 1024 bytes), as text lines "io_key.channel=name".
    /// </summary>
    private const uint DIR_TYPE_IO_NAMES = 0x83;
    private const uint DIR_TYPE_IO_NAMES_SIZE = 1024;

    /// <summary>
    /// Reads the names directory into a fixed 1024-byte buffer and splits it into lines.
    /// </summary>
    private static List<string> ModuleConfigRead(uint handle)
    {
        uint dummy = 0, len = 0;
        byte[] data = new byte[DIR_TYPE_IO_NAMES_SIZE];
        // The code treats len as the number of bytes returned; if it stays 0 the result is an
        // empty list, and every channel falls back to its default name.
        DeLibNET.DapiSpecialCommandExt(handle, 0xF0000011, 0, DIR_TYPE_IO_NAMES, 0, ref dummy, ref dummy, ref dummy,
            data, DIR_TYPE_IO_NAMES_SIZE, new byte[0], 0, new byte[0], 0, ref len);
        // The length is clamped so GetString stays inside the buffer. Trailing zero bytes are cut
        // before splitting; "io_di.0=Pump\nio_do.3=Valve" gives two lines.
        List<string> lines = new List<string>(Encoding.UTF8.GetString(data, 0, (int)Math.Min(len, DIR_TYPE_IO_NAMES_SIZE)).TrimEnd('\0').Split('\n'));
        // Blank lines, such as one left by a trailing newline, are dropped.
        lines.RemoveAll(l => l == "");
        return lines;
    }

    /// <summary>
    /// Stores the name of one channel; an empty name removes it. Returns 1 (nothing written) when
    /// the names no longer fit into the directory.
    /// </summary>
    public static uint ModuleConfigWrite(uint handle, string io_key, string name, uint channel)
    {
        uint dummy = 0;
        // The '=' is part of the prefix so that, for example, channel 1's "io_di.1=" never matches
        // channel 10's "io_di.10=".
        string entry = io_key + "." + channel + "=";
        List<string> lines = ModuleConfigRead(handle);
        // Removes every earlier entry for this channel, duplicates included; the new one is added
        // at the end, so line order can change.
        lines.RemoveAll(l => l.StartsWith(entry));
        if (name != "") lines.Add(entry + name);

        byte[] data = Encoding.UTF8.GetBytes(string.Join("\n", lines));
        // The limit counts UTF-8 bytes, not characters, so names with non-ASCII characters use up
        // the space faster.
        if (data.Length > DIR_TYPE_IO_NAMES_SIZE) return 1;
        DeLibNET.DapiSpecialCommandExt(handle, 0xF0000012, 0, DIR_TYPE_IO_NAMES, 1, ref dummy, ref dummy, ref dummy,
            data, (uint)data.Length, new byte[0], 0, new byte[0], 0, ref dummy);
        // 0 on success, 1 if the library reports an error after the write.
        return DELIB_UTILITIES.IsError() ? 1u : 0u;
    }

    /// <summary>
    /// The stored name of a channel of the module open in FormMain, else "CH 01", "CH 02", ...
    /// </summary>
    public static string GetChannelName(uint io_type, uint channel)
    {
        // Built the same way as in ModuleConfigWrite, so lookups match stored lines.
        string entry = GetIOTypeKey(io_type) + "." + channel + "=";
        // Uses the handle property, i.e. the module FormMain has open, and rereads the directory
        // on every call.
        foreach (string line in ModuleConfigRead(handle))
        {
            // The first matching line wins; the text after '=' is returned as is.
            if (line.StartsWith(entry)) return line.Substring(entry.Length);
        }
        // Default name with the channel shown one-based and at least two digits: channel 0 gives
        // "CH 01", channel 99 gives "CH 100".
        return "CH " + (channel + 1).ToString("00");
    }

    /// <summary>
    /// Display name of an io_type, as CheckConfigSubModule lists the types.
    /// </summary>
    public static string GetIOTypeName(uint io_type)
    {
        // Positions match the first ModuleIO argument in CheckConfigSubModule, e.g. 9 is "PT 100"
        // and 12 is "Stepper".
        string[] names = { "Digital Input", "Digital Input Counter", "Digital Input Counter 48Bit", "Digital Input FF",
            "Digital Output", "Digital Output with Timer", "Analog Input", "Analog Output", "PWM", "PT 100", "TTL IO",
            "Pulse Generator", "Stepper" };
        // Values past the last name give an empty string.
        return io_type < names.Length ? names[io_type] : "";
    }
}
