/*
 * Sample panel for up to 64 digital channels per channel area: inputs (I/O type 0), flip-flop
 * inputs (3, a channel is set when its input changed since the last read), outputs (4) and TTL
 * I/Os (10). A click on an output channel writes its 32-channel block; every poll shows what the
 * module reports: the inputs, the flip-flops, the output read-back, the TTL I/O levels.
 */
using System;
using System.Windows.Forms;
using DeLib;

public class FormDigital64InOut : FormIOPanel
{
    public const int MAX_CH_PER_FORM = 64;

    private uint cfgIOTypeDigital;
    private CheckBox[] arrayCheckBox = new CheckBox[MAX_CH_PER_FORM];

    public FormDigital64InOut(DT.Module _module, DT.Log _log, uint _channel_count, uint _io_type)
        : base(_module, _log, _channel_count, _io_type, MAX_CH_PER_FORM,
               _io_type == 3 ? "Digital Input Flip-Flop" : _io_type == 4 ? "Digital Output" : _io_type == 10 ? "TTL I/O" : "Digital Input")
    {
        cfgIOTypeDigital = _io_type;
        for (int i = 0; i < MAX_CH_PER_FORM; i++)
        {
            CheckBox cb = AddControl(new CheckBox(), "", 12 + (i % 8) * 54, 50 + (i / 8) * 29, 54);
            cb.Name = "checkBox_ch" + i;
            cb.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular);
            cb.AutoCheck = IsOutput();
            int block = i / 32;
            cb.Click += (s, e) => checkBox_ch_Click(s, block);
            arrayCheckBox[i] = cb;
            channelControls[i] = new Control[] { cb };
        }
        InitChannelArea();
    }

    private bool IsOutput()
    {
        return cfgIOTypeDigital == 4 || cfgIOTypeDigital == 10;
    }

    protected override void SubFormTaskMeasure()
    {
        for (uint block = 0; block * 32 < cfgLoopEnd; block++)
        {
            uint ch = cfgChannelStart + block * 32;
            uint value;
            switch (cfgIOTypeDigital)
            {
                case 3: value = DeLibNET.DapiDIGetFF32(handle, ch); break;
                case 4: value = DeLibNET.DapiDOReadback32(handle, ch); break;
                default: value = DeLibNET.DapiDIGet32(handle, ch); break;
            }
            DELIB_UTILITIES.IsErrorLog(log.AddText);
            uint first = block * 32;
            DT_FormUtils.ThreadInvoke(this, () =>
            {
                for (uint i = first; i < first + 32 && i < cfgLoopEnd; i++)
                {
                    arrayCheckBox[i].Checked = ((value >> (int)(i - first)) & 1) != 0;
                }
            });
        }
    }

    private void EventSetOutputs(uint ch, uint data)
    {
        DeLibNET.DapiDOSet32(handle, ch, data);
        DELIB_UTILITIES.IsErrorLog(log.AddText);
    }

    //EVENT-SECTION
    private void checkBox_ch_Click(object sender, int block)
    {
        if (!IsOutput()) return;
        // The whole 32-channel block is written, with the other channels as shown (as last read).
        uint data = 0;
        for (int i = 0; i < 32; i++)
        {
            if (arrayCheckBox[block * 32 + i].Checked) data |= 1u << i;
        }
        uint ch = cfgChannelStart + (uint)block * 32;
        Queue(sender, () => EventSetOutputs(ch, data));
    }
    //ENDOF EVENT-SECTION
}
