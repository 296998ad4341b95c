// Stand-in for the vendor's DELIB driver (namespace DeLib): 32-bit digital access, flip-flop
// inputs, digital input counters, outputs with timer, PWM outputs and pulse generators of the
// simulated modules.
//
// As in DeLibNET.IO.cs a digital input reads the digital output of the same channel. Every driver
// call first brings the inputs up to date (CheckInputs): an output switched off by its timer goes
// off, a changed input sets its flip-flop, and a rising edge adds one to its input counter.
using System;

namespace DeLib
{
    internal partial class SimModule
    {
        public bool[] inputSeen = new bool[256];
        public bool[] inputFF = new bool[256];
        public uint[] inputCounter = new uint[256];
        public DateTime[] outputOffAt = new DateTime[256];     // DateTime.MinValue = no timer
        public float[] pwm = new float[64];
        public uint[] pulseFreq = new uint[64];
        public uint[] pulseCount = new uint[64];
        public uint[] pulsesDone = new uint[64];
        public DateTime[] pulseStart = new DateTime[64];

        public void CheckInputs()
        {
            DateTime now = DateTime.Now;
            for (int ch = 0; ch < digitalOut.Length; ch++)
            {
                if (outputOffAt[ch] != DateTime.MinValue && now >= outputOffAt[ch])
                {
                    outputOffAt[ch] = DateTime.MinValue;
                    digitalOut[ch] = false;
                }
                if (digitalOut[ch] != inputSeen[ch])
                {
                    inputSeen[ch] = digitalOut[ch];
                    inputFF[ch] = true;
                    if (digitalOut[ch]) inputCounter[ch]++;
                }
            }
        }

        /// <summary>Pulses put out so far by generator ch: frequency times running time, at most the count asked for (0 = endless).</summary>
        public uint PulsesDone(uint ch)
        {
            if (pulseFreq[ch] == 0)
                return pulsesDone[ch];
            double n = (DateTime.Now - pulseStart[ch]).TotalSeconds * pulseFreq[ch];
            if (pulseCount[ch] != 0 && n > pulseCount[ch])
                n = pulseCount[ch];
            return (uint)n;
        }
    }

    public partial class DeLibNET
    {
        // ---------------------------------------------------------------- 32-bit digital

        public static void DapiDOSet32(uint handle, uint ch, uint data)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch + 31, m.digitalOut.Length))
                    return;
                for (int i = 0; i < 32; i++)
                {
                    m.digitalOut[ch + i] = ((data >> i) & 1) != 0;
                    m.outputOffAt[ch + i] = DateTime.MinValue;
                }
                m.OutputWritten();
            }
        }

        public static uint DapiDOReadback32(uint handle, uint ch)
        {
            return Get32(handle, ch, m => m.digitalOut);
        }

        public static uint DapiDIGet32(uint handle, uint ch)
        {
            return Get32(handle, ch, m => m.inputSeen);
        }

        /// <summary>Flip-flops of inputs ch..ch+31: 1 = the input changed since the last read; reading clears them.</summary>
        public static uint DapiDIGetFF32(uint handle, uint ch)
        {
            lock (DeLibSim.sync)
            {
                uint data = Get32(handle, ch, m => m.inputFF);
                SimModule mod = DeLibSim.Get(handle);
                if (mod != null && ch + 31 < mod.inputFF.Length)
                    Array.Clear(mod.inputFF, (int)ch, 32);
                return data;
            }
        }

        static uint Get32(uint handle, uint ch, Func<SimModule, bool[]> bits)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch + 31, m.digitalOut.Length))
                    return 0;
                uint data = 0;
                for (int i = 0; i < 32; i++)
                    if (bits(m)[ch + i]) data |= 1u << i;
                return data;
            }
        }

        /// <summary>Switches output ch to data (0/1); an output switched on with time_ms &gt; 0 goes off again after that time.</summary>
        public static void DapiDOSet1_WithTimer(uint handle, uint ch, uint data, uint time_ms)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch, m.digitalOut.Length))
                    return;
                m.digitalOut[ch] = data != 0;
                m.outputOffAt[ch] = (data != 0 && time_ms != 0) ? DateTime.Now.AddMilliseconds(time_ms) : DateTime.MinValue;
                m.OutputWritten();
            }
        }

        // ---------------------------------------------------------------- digital input counters

        public const uint DAPI_CNT_MODE_READ = 0x00;
        public const uint DAPI_CNT_MODE_READ_WITH_RESET = 0x10;

        /// <summary>Rising edges counted on input ch; mode 0x10 sets the counter back to 0 after the read.</summary>
        public static uint DapiDIGetCounter(uint handle, uint ch, uint mode)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch, (int)Math.Min(m.config[8], (uint)m.inputCounter.Length)))
                    return 0;
                uint value = m.inputCounter[ch];
                if (mode == DAPI_CNT_MODE_READ_WITH_RESET)
                    m.inputCounter[ch] = 0;
                return value;
            }
        }

        // ---------------------------------------------------------------- PWM outputs

        /// <summary>Duty cycle of PWM output ch in percent (0..100).</summary>
        public static void DapiPWMOutSet(uint handle, uint ch, float percent)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch, (int)Math.Min(m.config[12], (uint)m.pwm.Length)))
                    return;
                if (percent < 0 || percent > 100)
                {
                    DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_ILLEGAL_PARAMETER, "illegal PWM value " + percent);
                    return;
                }
                m.pwm[ch] = percent;
                m.OutputWritten();
            }
        }

        public static float DapiPWMOutReadback(uint handle, uint ch)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch, (int)Math.Min(m.config[12], (uint)m.pwm.Length)))
                    return 0;
                return m.pwm[ch];
            }
        }

        // ---------------------------------------------------------------- pulse generators

        /// <summary>Generator ch puts out count pulses (0 = endless) at freq_hz; freq_hz 0 stops it.</summary>
        public static void DapiPulseGenSet(uint handle, uint ch, uint freq_hz, uint count)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch, (int)Math.Min(m.config[11], (uint)m.pulseFreq.Length)))
                    return;
                m.pulsesDone[ch] = freq_hz == 0 ? m.PulsesDone(ch) : 0;
                m.pulseFreq[ch] = freq_hz;
                m.pulseCount[ch] = count;
                m.pulseStart[ch] = DateTime.Now;
                m.OutputWritten();
            }
        }

        /// <summary>Pulses put out by generator ch since its last start.</summary>
        public static uint DapiPulseGenGetCount(uint handle, uint ch)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch, (int)Math.Min(m.config[11], (uint)m.pulseFreq.Length)))
                    return 0;
                return m.PulsesDone(ch);
            }
        }
    }
}
