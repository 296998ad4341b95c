// Stand-in for the vendor's DELIB driver (namespace DeLib): digital and analog I/O, 48-bit counters
// and stepper settings of the simulated modules.
//
// Outputs latch and read back. Inputs are wired to the outputs of the same channel: a digital input
// reads the digital output, an analog input reads the analog output (all of them, or the first n
// with ad_loop=n in the module file; inputs not wired so see a 0..10 V triangle of 10 s, shifted by
// 1 s per channel). A 48-bit counter counts
// (channel + 1) * 100 pulses per second since its last reset.
using System;

namespace DeLib
{
    public partial class DeLibNET
    {
        static bool ChannelCheck(uint ch, int count)
        {
            if (ch < count)
                return true;
            DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_ILLEGAL_PARAMETER, "illegal channel or parameter number " + ch);
            return false;
        }

        // ---------------------------------------------------------------- digital

        public static void DapiDOSet8(uint handle, uint ch, uint data)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch + 7, m.digitalOut.Length))
                    return;
                for (int i = 0; i < 8; i++)
                    m.digitalOut[ch + i] = ((data >> i) & 1) != 0;
                m.OutputWritten();
            }
        }

        public static uint DapiDIGet8(uint handle, uint ch)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                // Unlike the DELIB driver, which reads the module's input lines, this builds the
                // byte from the latched outputs, with bit i taken from channel ch+i.
                if (m == null || !ChannelCheck(ch + 7, m.digitalOut.Length))
                    return 0;
                uint data = 0;
                for (int i = 0; i < 8; i++)
                    if (m.digitalOut[ch + i]) data |= 1u << i;
                return data;
            }
        }

        // ---------------------------------------------------------------- analog

        public static void DapiDASetMode(uint handle, uint ch, uint mode)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m != null && ChannelCheck(ch, m.daMode.Length))
                    m.daMode[ch] = mode;
            }
        }

        public static void DapiDASetVolt(uint handle, uint ch, float volt)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m != null && ChannelCheck(ch, m.daVolt.Length))
                {
                    m.daVolt[ch] = volt;
                    m.OutputWritten();
                }
            }
        }

        public static void DapiADSetMode(uint handle, uint ch, uint mode)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m != null && ChannelCheck(ch, m.adMode.Length))
                    m.adMode[ch] = mode;
            }
        }

        public static float DapiADGetVolt(uint handle, uint ch)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch, m.daVolt.Length))
                    return 0;
                if (ch < m.config[5] && ch < m.adLoop)
                    return m.daVolt[ch];
                // Here the stub answers from the tick count rather than a measurement: channel 2
                // at tick 13000 gives t = 15000 % 10000 = 5000 and so 10 V. t is folded back into
                // 0..9999 because the tick count can be negative.
                long t = (Environment.TickCount + ch * 1000L) % 10000;
                if (t < 0) t += 10000;
                return t < 5000 ? t / 500f : (10000 - t) / 500f;
            }
        }

        // ---------------------------------------------------------------- 48-bit counters

        /// <summary>
        /// mode bits 0-3: 0/1/2 count x1/x2/x4, 13 period (10 ns units), 14 frequency (Hz), 15 PWM
        /// (0..65535); 0x10 in bits 4-6 resets on read; mode 128 reads the latched value.
        /// </summary>
        public static void DapiCnt48ModeSet(uint handle, uint ch, uint mode)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m != null && ChannelCheck(ch, m.cntMode.Length))
                    m.cntMode[ch] = mode;
            }
        }

        public static uint DapiCnt48ModeGet(uint handle, uint ch)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch, m.cntMode.Length))
                    return 0;
                return m.cntMode[ch];
            }
        }

        public static uint DapiCnt48CounterGet32(uint handle, uint ch)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch, m.cntMode.Length))
                    return 0;
                uint mode = m.cntMode[ch];
                if (mode == 128)
                    return m.cntLatched[ch];
                uint value = CounterValue(m, ch);
                if ((mode & 0x70) == 0x10 || (mode & 0x70) == 0x30)
                    m.cntStart[ch] = DateTime.Now;
                return value;
            }
        }

        static uint CounterValue(SimModule m, uint ch)
        {
            uint rate = (ch + 1) * 100;
            switch (m.cntMode[ch] & 0x0F)
            {
                // Period, frequency and PWM modes answer fixed values derived from the channel
                // rate instead of measuring. For example, channel 0 (rate 100) gives a period of
                // 1000000 units of 10 ns and a frequency of 100, and PWM always gives 32768.
                case 13: return 100000000 / rate;
                case 14: return rate;
                case 15: return 32768;
                default:
                    double pulses = (DateTime.Now - m.cntStart[ch]).TotalSeconds * rate;
                    uint edges = (m.cntMode[ch] & 0x0F) == 1 ? 2u : (m.cntMode[ch] & 0x0F) == 2 ? 4u : 1u;
                    return unchecked((uint)(ulong)(pulses * edges));
            }
        }

        /// <summary>DapiSpecialCommand(h,11,2,ch0): reset channels ch0..ch0+7; (h,11,3,ch0): latch them.</summary>
        static uint CounterGroupCommand(SimModule m, uint cmd, uint ch0)
        {
            for (uint ch = ch0; ch < ch0 + 8 && ch < m.cntMode.Length; ch++)
            {
                if (cmd == 2)
                    m.cntStart[ch] = DateTime.Now;
                else
                    m.cntLatched[ch] = CounterValue(m, ch);
            }
            return 0;
        }

        // ---------------------------------------------------------------- stepper

        /// <summary>
        /// cmd 1 set parameter par1 to par2, 0xC0000002 get parameter par1, 21 defaults, 22 save to
        /// EEPROM, 23 load from EEPROM, 33 erase EEPROM and load the defaults.
        /// </summary>
        public static uint DapiStepperCommand(uint handle, uint motor, uint cmd, uint par1, uint par2, uint par3, uint par4)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null)
                    return 0;
                if (motor >= m.config[6])
                {
                    DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_ILLEGAL_PARAMETER, "illegal motor " + motor);
                    return 0;
                }
                uint[] p = m.StepperParams(motor);
                uint[] saved;
                switch (cmd)
                {
                    case 1:
                        if (!ChannelCheck(par1, p.Length)) return 0;
                        p[par1] = par2;
                        return 0;
                    case 0xC0000002:
                        if (!ChannelCheck(par1, p.Length)) return 0;
                        return p[par1];
                    case 21:
                        m.stepper[motor] = SimModule.StepperDefaults();
                        return 0;
                    case 22:
                        m.stepperE2[motor] = (uint[])p.Clone();
                        m.SaveState();
                        return 0;
                    case 23:
                        m.stepper[motor] = m.stepperE2.TryGetValue(motor, out saved) ? (uint[])saved.Clone() : SimModule.StepperDefaults();
                        return 0;
                    case 33:
                        m.stepperE2.Remove(motor);
                        m.SaveState();
                        m.stepper[motor] = SimModule.StepperDefaults();
                        return 0;
                }
                uint moved;
                if (StepperMotion(m, motor, cmd, par1, par2, out moved)) return moved;
                DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_COMMAND_NOT_SUPPORTED, "stepper command 0x" + cmd.ToString("X") + " not supported");
                return 0;
            }
        }
    }
}
