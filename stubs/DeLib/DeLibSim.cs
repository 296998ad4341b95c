// Stand-in for the vendor's DELIB driver (namespace DeLib): the simulated modules and their state.
//
// The modules come from modules.txt beside this dll (or the file named by the environment variable
// DELIB_STUB_MODULES). Each module keeps its outputs, registers, counters and stepper settings in
// memory; its EEPROM image, EE directories, named parameters, module number, MAC address and saved
// stepper settings persist to one file per module under DELIB_STUB_STATE (default ~/.delib-stub), so they read back
// in a new process. Registry values (DapiInternCommand 1-4) live in Microsoft.Win32.Registry under
// HKEY_CURRENT_USER\Software\<sub key of cmd 12>. Ethernet modules are found through those values:
// slot n of a module ID is enabled by "Enabled<n>" and points at a module by "Hostname<n>".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace DeLib
{
    internal partial class SimModule
    {
        public const int EEPROM_SIZE = 1024;
        public const int STEPPER_PARAMS = 21;   // parameter 1..20

        // from modules.txt
        public uint id;
        public uint nr;
        public uint interfaceType;              // 1 CAN, 2 USB, 3 ETH, 4 SER
        public string name;
        public string firmware;                 // e.g. "1.05"
        public string host = "";                // ETH only
        public uint[] config = new uint[18];    // DapiSpecialCommand(h,1,n) answers, n = 1..17
        public string stateFile;
        public uint adLoop = uint.MaxValue;     // ad_loop=n: only analog outputs 0..n-1 wired to the inputs
        public double pt100Ohm = 100;           // pt100_ohm=: resistance at the PT100 inputs

        // persistent state
        public byte[] eeprom = new byte[EEPROM_SIZE];
        public Dictionary<string, byte[]> directories = new Dictionary<string, byte[]>();
        public string mac = "00C0D5FFFFFF";
        public Dictionary<uint, uint[]> stepperE2 = new Dictionary<uint, uint[]>();
        public Dictionary<string, string> parameters = new Dictionary<string, string>();  // named string parameters (ETH)

        // live state
        public Dictionary<uint, byte> registers = new Dictionary<uint, byte>();
        public bool[] digitalOut = new bool[256];
        public uint[] daMode = new uint[64];
        public float[] daVolt = new float[64];
        public uint[] adMode = new uint[64];
        public uint[] cntMode = new uint[64];
        public DateTime[] cntStart = new DateTime[64];
        public uint[] cntLatched = new uint[64];
        public Dictionary<uint, uint[]> stepper = new Dictionary<uint, uint[]>();
        public bool timeoutEnabled;
        public bool timeoutOccurred;
        public uint timeoutSeconds;
        public DateTime lastOutputWrite = DateTime.Now;
        public uint addressMode32;
        public long rtcOffset;
        public string programName = "";
        public Queue<byte> debugOut = new Queue<byte>();
        public SimSubmodule[] submodules = new SimSubmodule[16];   // modules.txt subN=, see SimFlash.cs

        public bool IsETH { get { return interfaceType == 3; } }

        /// <summary>
        /// Power-on state: outputs off, timeout off, counters from zero, stepper settings from the
        /// EEPROM (or the defaults). The module prints one line on its debug channel.
        /// </summary>
        public void Restart()
        {
            Array.Clear(digitalOut, 0, digitalOut.Length);
            Array.Clear(daVolt, 0, daVolt.Length);
            Array.Clear(cntLatched, 0, cntLatched.Length);
            for (int i = 0; i < cntStart.Length; i++) cntStart[i] = DateTime.Now;
            timeoutEnabled = false;
            timeoutOccurred = false;
            stepper.Clear();
            foreach (byte b in Encoding.ASCII.GetBytes("\r\n" + name + " restart, firmware " + firmware + "\r\n"))
                debugOut.Enqueue(b);
        }

        /// <summary>Auto-off timeout: outputs switch off when no output was written for timeoutSeconds.</summary>
        public void CheckTimeout()
        {
            if (timeoutEnabled && !timeoutOccurred && timeoutSeconds != 0 &&
                (DateTime.Now - lastOutputWrite).TotalSeconds > timeoutSeconds)
            {
                timeoutOccurred = true;
                Array.Clear(digitalOut, 0, digitalOut.Length);
                Array.Clear(daVolt, 0, daVolt.Length);
            }
        }

        public void OutputWritten()
        {
            lastOutputWrite = DateTime.Now;
        }

        public uint[] StepperParams(uint motor)
        {
            uint[] p;
            if (!stepper.TryGetValue(motor, out p))
            {
                uint[] saved;
                p = stepperE2.TryGetValue(motor, out saved) ? (uint[])saved.Clone() : StepperDefaults();
                stepper[motor] = p;
            }
            return p;
        }

        public static uint[] StepperDefaults()
        {
            // index = parameter number (see FormStepperCharacteristics): step mode, go/start/stop/max
            // frequency, accel/decel slope, phase/hold current mA, hold time ms, LED mode, switch
            // modes, invert, end switch stop mode, GoRef frequencies
            return new uint[] { 0, 0, 100, 50, 50, 1000, 10, 10, 500, 200, 1000, 0, 0, 0, 0, 0, 0, 0, 100, 50, 100 };
        }

        // ---------------------------------------------------------------- persistence

        public void LoadState()
        {
            if (!File.Exists(stateFile))
                return;
            foreach (string line in File.ReadAllLines(stateFile))
            {
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                string key = line.Substring(0, eq);
                string val = line.Substring(eq + 1);
                try
                {
                    if (key == "nr") nr = Convert.ToUInt32(val);
                    else if (key == "firmware") firmware = val;
                    else if (key.StartsWith("sub.") && submodules[Convert.ToInt32(key.Substring(4))] != null)
                        submodules[Convert.ToInt32(key.Substring(4))].firmware = val;
                    else if (key == "mac") mac = val;
                    else if (key == "eeprom") Array.Copy(FromHex(val), eeprom, Math.Min(EEPROM_SIZE, val.Length / 2));
                    else if (key.StartsWith("dir.")) directories[key.Substring(4)] = FromHex(val);
                    else if (key.StartsWith("param.")) parameters[key.Substring(6)] = val;
                    else if (key.StartsWith("stepper."))
                    {
                        string[] parts = val.Split(',');
                        uint[] p = new uint[STEPPER_PARAMS];
                        for (int i = 0; i < parts.Length && i < p.Length; i++) p[i] = Convert.ToUInt32(parts[i]);
                        stepperE2[Convert.ToUInt32(key.Substring(8))] = p;
                    }
                }
                catch (FormatException) { }
            }
        }

        public void SaveState()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("nr=").Append(nr).Append('\n');
            sb.Append("mac=").Append(mac).Append('\n');
            sb.Append("firmware=").Append(firmware).Append('\n');
            for (int i = 0; i < submodules.Length; i++)
                if (submodules[i] != null)
                    sb.Append("sub.").Append(i).Append('=').Append(submodules[i].firmware).Append('\n');
            sb.Append("eeprom=").Append(ToHex(eeprom)).Append('\n');
            foreach (KeyValuePair<string, byte[]> d in directories)
                sb.Append("dir.").Append(d.Key).Append('=').Append(ToHex(d.Value)).Append('\n');
            foreach (KeyValuePair<string, string> p in parameters)
                sb.Append("param.").Append(p.Key).Append('=').Append(p.Value).Append('\n');
            foreach (KeyValuePair<uint, uint[]> s in stepperE2)
                sb.Append("stepper.").Append(s.Key).Append('=').Append(string.Join(",", Array.ConvertAll(s.Value, v => v.ToString()))).Append('\n');
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(stateFile));
                File.WriteAllText(stateFile, sb.ToString());
            }
            catch (Exception e)
            {
                DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_STATE_FILE, "could not write " + stateFile + ": " + e.Message);
            }
        }

        static string ToHex(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data) sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        static byte[] FromHex(string hex)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
            return data;
        }
    }

    internal class SimHandle
    {
        public SimModule module;
        public bool debugChannel;
    }

    internal static class DeLibSim
    {
        public static readonly object sync = new object();

        static List<SimModule> modules;
        static List<uint> scanList = new List<uint>();
        static Dictionary<uint, SimHandle> handles = new Dictionary<uint, SimHandle>();
        static uint nextHandle = 0x1000;
        static uint lastError;
        static string lastErrorText = "";

        static readonly string[] INTERFACE_NAMES = { "", "CAN", "USB", "ETH", "SER" };
        static readonly string[] CONFIG_KEYS = { "", "di", "do", "dx", "ad", "da", "stepper", "di_ff", "di_cnt",
                                                 "temp", "cnt48", "pulsegen", "pwm", "hw", "sw", "if15", "", "" };

        // ---------------------------------------------------------------- errors

        public static void SetError(uint code, string text)
        {
            lock (sync)
            {
                lastError = code;
                lastErrorText = text;
            }
        }

        public static void ClearError()
        {
            lock (sync)
            {
                lastError = 0;
                lastErrorText = "";
            }
        }

        public static uint LastError { get { lock (sync) return lastError; } }
        public static string LastErrorText { get { lock (sync) return lastErrorText; } }

        // ---------------------------------------------------------------- module list

        public static List<SimModule> Modules
        {
            get
            {
                lock (sync)
                {
                    if (modules == null)
                        modules = LoadModules();
                    return modules;
                }
            }
        }

        static List<SimModule> LoadModules()
        {
            List<SimModule> list = new List<SimModule>();
            string path = Environment.GetEnvironmentVariable("DELIB_STUB_MODULES");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Path.GetDirectoryName(typeof(DeLibSim).Assembly.Location), "modules.txt");
            string stateDir = Environment.GetEnvironmentVariable("DELIB_STUB_STATE");
            if (string.IsNullOrEmpty(stateDir))
                stateDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".delib-stub");

            if (!File.Exists(path))
            {
                SetError(DeLibErrorCodes.DAPI_ERR_DEVICE_NOT_FOUND, "module list " + path + " not found");
                return list;
            }

            int lineNr = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                lineNr++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string[] t = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    SimModule m = new SimModule();
                    m.id = ParseUInt(t[0]);
                    m.nr = ParseUInt(t[1]);
                    m.interfaceType = (uint)Array.IndexOf(INTERFACE_NAMES, t[2].ToUpperInvariant());
                    if (m.interfaceType == uint.MaxValue || m.interfaceType == 0)
                        m.interfaceType = ParseUInt(t[2]);
                    m.name = t[3];
                    m.firmware = t[4];
                    for (int i = 5; i < t.Length; i++)
                    {
                        string key = t[i].Substring(0, t[i].IndexOf('=')).ToLowerInvariant();
                        string val = t[i].Substring(t[i].IndexOf('=') + 1);
                        int n = Array.IndexOf(CONFIG_KEYS, key);
                        if (key == "host")
                            m.host = val;
                        else if (key == "mac")
                            m.mac = val;
                        else if (key.StartsWith("param_"))
                            m.parameters[key.Substring(6)] = val;
                        else if (key == "ad_loop")
                            m.adLoop = ParseUInt(val);
                        else if (key == "pt100_ohm")
                            m.pt100Ohm = double.Parse(val, CultureInfo.InvariantCulture);
                        else if (key.StartsWith("reg_"))
                            m.registers[ParseUInt("0x" + key.Substring(4))] = (byte)ParseUInt(val);
                        else if (n > 0)
                            m.config[n] = ParseUInt(val);
                        else if (key.StartsWith("sub"))
                            m.submodules[Convert.ToInt32(key.Substring(3))] = SimSubmodule.Parse(val);
                        else
                            throw new FormatException("unknown key " + key);
                    }
                    m.config[17] = m.id;
                    SetFirmwareRegister(m);
                    m.stateFile = Path.Combine(stateDir, "module_" + m.id + "_" + m.nr + ".txt");
                    m.LoadState();
                    SetFirmwareRegister(m);
                    m.Restart();
                    m.debugOut.Clear();
                    list.Add(m);
                }
                catch (Exception e)
                {
                    if (e is FormatException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException || e is OverflowException)
                        SetError(DeLibErrorCodes.DAPI_ERR_ILLEGAL_PARAMETER, path + " line " + lineNr + ": " + e.Message);
                    else
                        throw;
                }
            }

            // Ethernet modules are reached through the registry slot of their own ID: give each
            // one its slot (module number) unless the slot already holds a host name.
            foreach (SimModule m in list)
            {
                if (m.IsETH && m.nr < 16 && RegistryReadString(RegistrySubKey(m.id, list), "Hostname" + m.nr) == null)
                {
                    string key = RegistrySubKey(m.id, list);
                    RegistryWriteString(key, "Hostname" + m.nr, m.host);
                    RegistryWriteWord(key, "Enabled" + m.nr, 1);
                    RegistryWriteWord(key, "Port" + m.nr, 9912);
                    RegistryWriteWord(key, "Timeout" + m.nr, 5000);
                }
            }
            EthernetBroadcastResponder.Start(list, stateDir);
            return list;
        }

        /// <summary>Firmware "X.YZ" as four ASCII digits at 0xFFF4..0xFFF7 (tens, ones, tenths, hundredths).</summary>
        internal static void SetFirmwareRegister(SimModule m)
        {
            string[] parts = m.firmware.Split('.');
            string whole = parts[0].PadLeft(2, '0');
            string frac = (parts.Length > 1 ? parts[1] : "").PadRight(2, '0');
            m.registers[0xFFF4] = (byte)whole[whole.Length - 2];
            m.registers[0xFFF5] = (byte)whole[whole.Length - 1];
            m.registers[0xFFF6] = (byte)frac[0];
            m.registers[0xFFF7] = (byte)frac[1];
        }

        static uint ParseUInt(string s)
        {
            if (s.StartsWith("0x") || s.StartsWith("0X"))
                return Convert.ToUInt32(s.Substring(2), 16);
            return Convert.ToUInt32(s);
        }

        /// <summary>First module of the list with this ID: its name and interface type stand for the ID.</summary>
        public static SimModule FindById(uint id)
        {
            foreach (SimModule m in Modules)
                if (m.id == id) return m;
            return null;
        }

        static SimModule FindByHost(string host)
        {
            if (string.IsNullOrEmpty(host)) return null;
            foreach (SimModule m in Modules)
                if (m.IsETH && string.Equals(m.host, host.Trim(), StringComparison.OrdinalIgnoreCase))
                    return m;
            return null;
        }

        /// <summary>
        /// The module reached by ID and number. Ethernet IDs go through the registry: slot nr must be
        /// enabled and its host name must be one of the simulated Ethernet modules.
        /// </summary>
        public static SimModule Resolve(uint id, uint nr)
        {
            lock (sync)
            {
                SimModule byId = FindById(id);
                if (byId == null)
                    return null;
                if (!byId.IsETH)
                {
                    foreach (SimModule m in Modules)
                        if (m.id == id && m.nr == nr) return m;
                    return null;
                }
                string key = RegistrySubKey(id, Modules);
                uint enabled;
                if (RegistryReadWord(key, "Enabled" + nr, out enabled) && enabled == 0)
                    return null;
                return FindByHost(RegistryReadString(key, "Hostname" + nr));
            }
        }

        public static SimModule ResolveHost(string host)
        {
            lock (sync) return FindByHost(host);
        }

        /// <summary>Index 0 scans and returns the count, index i returns entry i as id | nr &lt;&lt; 16.</summary>
        public static uint Scan(uint index)
        {
            lock (sync)
            {
                if (index == 0 || scanList.Count == 0)
                {
                    scanList.Clear();
                    List<uint> ethIds = new List<uint>();
                    foreach (SimModule m in Modules)
                    {
                        if (!m.IsETH)
                            scanList.Add(m.id | (m.nr << 16));
                        else if (!ethIds.Contains(m.id))
                            ethIds.Add(m.id);
                    }
                    foreach (uint id in ethIds)
                        for (uint slot = 0; slot < 16; slot++)
                            if (Resolve(id, slot) != null)
                                scanList.Add(id | (slot << 16));
                }
                if (index == 0)
                    return (uint)scanList.Count;
                return index <= scanList.Count ? scanList[(int)index - 1] : 0;
            }
        }

        public static string InterfaceName(uint type)
        {
            return type < INTERFACE_NAMES.Length ? INTERFACE_NAMES[type] : "";
        }

        // ---------------------------------------------------------------- handles

        public static uint Open(SimModule m, bool debugChannel)
        {
            lock (sync)
            {
                uint h = nextHandle++;
                handles[h] = new SimHandle { module = m, debugChannel = debugChannel };
                return h;
            }
        }

        public static bool Close(uint handle)
        {
            lock (sync)
            {
                if (handles.Remove(handle))
                    return true;
                SetError(DeLibErrorCodes.DAPI_ERR_ILLEGAL_HANDLE, "illegal handle 0x" + handle.ToString("X"));
                return false;
            }
        }

        /// <summary>The module of an open handle; sets the error and gives null otherwise.</summary>
        public static SimModule Get(uint handle)
        {
            lock (sync)
            {
                SimHandle h;
                if (!handles.TryGetValue(handle, out h))
                {
                    SetError(DeLibErrorCodes.DAPI_ERR_ILLEGAL_HANDLE, "illegal handle 0x" + handle.ToString("X"));
                    return null;
                }
                // The auto-off timeout is checked only here, when a call looks up a handle. So
                // outputs switch off at the first call after the time has run out, not on their
                // own clock at the moment it runs out.
                h.module.CheckTimeout();
                h.module.CheckInputs();
                return h.module;
            }
        }

        // ---------------------------------------------------------------- registry

        /// <summary>Registry sub key of a module ID, e.g. DELIB-CONFIG\ETH\ETH-DEVICE; null for an unknown ID.</summary>
        public static string RegistrySubKey(uint id, List<SimModule> list)
        {
            foreach (SimModule m in list)
                if (m.id == id)
                    return "DELIB-CONFIG\\" + InterfaceName(m.interfaceType) + "\\" + m.name;
            return null;
        }

        static RegistryKey OpenKey(string key, bool write)
        {
            if (string.IsNullOrEmpty(key))
                return null;
            string path = "Software\\" + key;
            return write ? Registry.CurrentUser.CreateSubKey(path) : Registry.CurrentUser.OpenSubKey(path);
        }

        public static string RegistryReadString(string key, string name)
        {
            try
            {
                using (RegistryKey k = OpenKey(key, false))
                {
                    object v = k == null ? null : k.GetValue(name);
                    return v == null ? null : Convert.ToString(v);
                }
            }
            catch (Exception e)
            {
                SetError(DeLibErrorCodes.DAPI_ERR_REGISTRY, "registry " + key + "\\" + name + ": " + e.Message);
                return null;
            }
        }

        public static bool RegistryWriteString(string key, string name, string value)
        {
            try
            {
                using (RegistryKey k = OpenKey(key, true))
                {
                    if (k == null) return false;
                    k.SetValue(name, value, RegistryValueKind.String);
                    return true;
                }
            }
            catch (Exception e)
            {
                SetError(DeLibErrorCodes.DAPI_ERR_REGISTRY, "registry " + key + "\\" + name + ": " + e.Message);
                return false;
            }
        }

        public static bool RegistryReadWord(string key, string name, out uint value)
        {
            value = 0;
            try
            {
                using (RegistryKey k = OpenKey(key, false))
                {
                    object v = k == null ? null : k.GetValue(name);
                    if (v == null) return false;
                    value = v is int ? unchecked((uint)(int)v) : Convert.ToUInt32(v);
                    return true;
                }
            }
            catch (Exception e)
            {
                SetError(DeLibErrorCodes.DAPI_ERR_REGISTRY, "registry " + key + "\\" + name + ": " + e.Message);
                return false;
            }
        }

        public static bool RegistryWriteWord(string key, string name, uint value)
        {
            try
            {
                using (RegistryKey k = OpenKey(key, true))
                {
                    if (k == null) return false;
                    k.SetValue(name, unchecked((int)value), RegistryValueKind.DWord);
                    return true;
                }
            }
            catch (Exception e)
            {
                SetError(DeLibErrorCodes.DAPI_ERR_REGISTRY, "registry " + key + "\\" + name + ": " + e.Message);
                return false;
            }
        }

        // ---------------------------------------------------------------- buffers

        /// <summary>Copies text as ASCII with a closing NUL into buf (at most len bytes, 0 = whole buffer).</summary>
        public static void PutString(string text, byte[] buf, uint len)
        {
            if (buf == null) return;
            int max = (len == 0 || len > buf.Length) ? buf.Length : (int)len;
            if (max == 0) return;
            byte[] b = Encoding.ASCII.GetBytes(text ?? "");
            int n = Math.Min(b.Length, max - 1);
            Array.Copy(b, buf, n);
            buf[n] = 0;
        }

        /// <summary>ASCII text of buf up to the first NUL (at most len bytes, 0 = whole buffer).</summary>
        public static string GetString(byte[] buf, uint len)
        {
            if (buf == null) return "";
            int max = (len == 0 || len > buf.Length) ? buf.Length : (int)len;
            int n = 0;
            while (n < max && buf[n] != 0) n++;
            return Encoding.ASCII.GetString(buf, 0, n);
        }

        /// <summary>Copies as much of data as fits into dst (at most len bytes, 0 = whole buffer).</summary>
        public static uint PutBytes(byte[] data, byte[] dst, uint len)
        {
            if (dst == null || data == null) return 0;
            int max = (len == 0 || len > dst.Length) ? dst.Length : (int)len;
            int n = Math.Min(max, data.Length);
            Array.Copy(data, dst, n);
            return (uint)n;
        }
    }
}
