// Stand-in for the vendor's DELIB driver (namespace DeLib): PT100 inputs, the USB watchdog and the
// movement of stepper motors, as the DELIB Module Demo (003) calls them.
//
// A PT100 input measures the resistance the module file gives it (pt100_ohm=, default 100 ohm)
// and answers the temperature of a PT100 of that resistance. The watchdog counts from its last
// enable or retrigger; when the global timeout of its EEPROM configuration (bytes 12..15, header
// 11 47 45 03; 5000 ms without one) passes, its status turns to "timeout". A stepper motor moves
// with its go frequency (parameter 2) towards its target, or with the given frequency until stopped;
// going to the reference switch drives it to position 0 with GoRef frequency (parameter 18).
using System;
using System.Collections.Generic;

namespace DeLib
{
    public partial class DeLibNET
    {
        // ---------------------------------------------------------------- PT100

        /// <summary>Temperature in degrees C (IEC 751 PT100, above 0 C: R = 100 (1 + A t + B t^2)).</summary>
        public static float DapiTempGet(uint handle, uint ch)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !ChannelCheck(ch, (int)m.config[9]))
                    return 0;
                double a = 3.9083e-3, b = -5.775e-7, r = m.pt100Ohm / 100.0;
                return (float)((-a + Math.Sqrt(a * a - 4 * b * (1 - r))) / (2 * b));
            }
        }

        // ---------------------------------------------------------------- watchdog

        class WatchdogState
        {
            public bool enabled;
            public DateTime lastTrigger;
        }

        static Dictionary<SimModule, WatchdogState> watchdogs = new Dictionary<SimModule, WatchdogState>();

        static WatchdogState Watchdog(uint handle)
        {
            SimModule m = DeLibSim.Get(handle);
            if (m == null)
                return null;
            if (m.id != 13)
            {
                NotSupported(m, "watchdog");
                return null;
            }
            WatchdogState w;
            if (!watchdogs.TryGetValue(m, out w))
                watchdogs[m] = w = new WatchdogState();
            return w;
        }

        static uint WatchdogTimeoutMS(uint handle)
        {
            SimModule m = DeLibSim.Get(handle);
            byte[] e = m.eeprom;
            if (e[0] == 0x11 && e[1] == 0x47 && e[2] == 0x45 && e[3] == 0x03)
                return (uint)(e[12] | e[13] << 8 | e[14] << 16 | e[15] << 24);
            return 5000;
        }

        public static uint DapiWatchdogEnable(uint handle)
        {
            lock (DeLibSim.sync)
            {
                WatchdogState w = Watchdog(handle);
                if (w == null) return 1;
                w.enabled = true;
                w.lastTrigger = DateTime.Now;
                return 0;
            }
        }

        public static uint DapiWatchdogDisable(uint handle)
        {
            lock (DeLibSim.sync)
            {
                WatchdogState w = Watchdog(handle);
                if (w == null) return 1;
                w.enabled = false;
                return 0;
            }
        }

        /// <summary>Restarts the count; a watchdog whose timeout has passed stays in "timeout".</summary>
        public static uint DapiWatchdogRetrigger(uint handle)
        {
            lock (DeLibSim.sync)
            {
                WatchdogState w = Watchdog(handle);
                if (w == null) return 1;
                if (DapiWatchdogGetStatus(handle) == 1)
                    w.lastTrigger = DateTime.Now;
                return 0;
            }
        }

        /// <summary>0 disabled, 1 enabled, 2 timeout occurred.</summary>
        public static uint DapiWatchdogGetStatus(uint handle)
        {
            lock (DeLibSim.sync)
            {
                WatchdogState w = Watchdog(handle);
                if (w == null || !w.enabled) return 0;
                return (DateTime.Now - w.lastTrigger).TotalMilliseconds > WatchdogTimeoutMS(handle) ? 2u : 1u;
            }
        }

        // ---------------------------------------------------------------- stepper movement

        class MotorState
        {
            public double position;
            public double target;
            public uint frequency;
            public int direction;               // speed mode: +1 / -1, 0 = go to target
            public bool running;
            public bool referencing;
            public bool referenced;
            public DateTime last = DateTime.Now;
        }

        static Dictionary<string, MotorState> motors = new Dictionary<string, MotorState>();

        static MotorState Motor(SimModule m, uint motor)
        {
            MotorState s;
            string key = m.id + "." + m.nr + "." + motor;
            if (!motors.TryGetValue(key, out s))
                motors[key] = s = new MotorState();
            // move on by the time passed since the last call
            double steps = (DateTime.Now - s.last).TotalSeconds * s.frequency;
            s.last = DateTime.Now;
            if (s.running && s.direction != 0)
                s.position += s.direction * steps;
            else if (s.running)
            {
                double d = s.target - s.position;
                if (Math.Abs(d) <= steps)
                {
                    s.position = s.target;
                    s.running = false;
                    if (s.referencing) s.referenced = true;
                    s.referencing = false;
                }
                else
                    s.position += Math.Sign(d) * steps;
            }
            return s;
        }

        /// <summary>
        /// Movement commands of DapiStepperCommand: 2 go to position par1 (signed), 3 run with par1 Hz
        /// (par2 = 1 backwards), 4 stop, 5 go to the reference switch; 0xC0000001 get the position
        /// (signed), 0xC0000003 get the status (bit 0 running, bit 1 reference done). False for other commands.
        /// </summary>
        static bool StepperMotion(SimModule m, uint motor, uint cmd, uint par1, uint par2, out uint ret)
        {
            ret = 0;
            MotorState s = Motor(m, motor);
            uint[] p = m.StepperParams(motor);
            switch (cmd)
            {
                case 2: s.target = (int)par1; s.direction = 0; s.frequency = p[2]; s.running = true; s.referencing = false; return true;
                case 3: s.direction = par2 == 1 ? -1 : 1; s.frequency = par1; s.running = true; s.referencing = false; return true;
                case 4: s.running = false; s.referencing = false; return true;
                case 5: s.target = 0; s.direction = 0; s.frequency = p[18]; s.running = true; s.referencing = true; s.referenced = false; return true;
                case 0xC0000001: ret = (uint)(int)Math.Round(s.position); return true;
                case 0xC0000003: ret = (s.running ? 1u : 0u) | (s.referenced ? 2u : 0u); return true;
            }
            return false;
        }
    }
}
