// Stand-in for the vendor's Ethernet modules on the network: the broadcast configuration that each
// module answers (UDP port 9913, text format at the top of lib/DT_BCFunctions.cs), here for the
// simulated Ethernet modules of modules.txt, found by their MAC address. Started by DeLibSim when it
// loads its module list; when the port is taken (another process of the suite answers), this
// process does not answer.
//
// Each module keeps board name, IP, net mask, gateway, DHCP mode and named parameters; they persist
// to module_<ID>_<NR>_net.txt under DELIB_STUB_STATE. SET stores a value, ETH0CFG takes the stored
// values over and restarts the network interface: from then on the driver reaches the module at its
// new address (static IP) or at its board name (DHCP), and a new MAC address (parameter 8) is the
// module's own (its state file). IDENTIFY reports the LED blinking on the module's debug channel.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeLib
{
    internal static class EthernetBroadcastResponder
    {
        public const int BC_PORT = 9913;
        const uint ERR_PARAMETER = 2;

        class NetState
        {
            public SimModule module;
            public string file;
            public Dictionary<string, string> current = new Dictionary<string, string>();
            public Dictionary<string, string> pending = new Dictionary<string, string>();
        }

        static List<NetState> states = new List<NetState>();
        static UdpClient udp;

        public static void Start(List<SimModule> list, string stateDir)
        {
            foreach (SimModule m in list)
            {
                if (!m.IsETH) continue;
                NetState s = new NetState { module = m, file = Path.Combine(stateDir, "module_" + m.id + "_" + m.nr + "_net.txt") };
                bool dhcp = !IPAddress.TryParse(m.host, out _);
                s.current["1"] = dhcp ? m.host : m.name;
                s.current["3"] = dhcp ? Resolve(m.host) : m.host;
                s.current["4"] = "255.255.255.0";
                s.current["5"] = "0.0.0.0";
                s.current["6"] = dhcp ? "1" : "0";
                if (File.Exists(s.file))
                {
                    foreach (string line in File.ReadAllLines(s.file))
                    {
                        int eq = line.IndexOf('=');
                        if (eq > 0) s.current[line.Substring(0, eq)] = line.Substring(eq + 1);
                    }
                    m.host = s.current["6"] == "1" ? s.current["1"] : s.current["3"];
                }
                states.Add(s);
            }
            if (states.Count == 0) return;
            try
            {
                udp = new UdpClient(new IPEndPoint(IPAddress.Any, BC_PORT));
            }
            catch (SocketException)
            {
                return;
            }
            new Thread(Run) { IsBackground = true, Name = "EthernetBroadcastResponder" }.Start();
        }

        // IPv4 address of a DHCP module's name (from the hosts file), else none yet
        static string Resolve(string host)
        {
            try
            {
                foreach (IPAddress a in Dns.GetHostAddresses(host))
                    if (a.AddressFamily == AddressFamily.InterNetwork) return a.ToString();
            }
            catch (Exception) { }
            return "0.0.0.0";
        }

        static void Run()
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                string request;
                try
                {
                    request = Encoding.ASCII.GetString(udp.Receive(ref from)).TrimEnd('\r', '\n');
                }
                catch (SocketException)
                {
                    continue;
                }
                // DTBC <command> <mac> [<param> [<text>]]
                string[] f = request.Split(new char[] { ' ' }, 5);
                if (f.Length < 3 || f[0] != "DTBC") continue;
                List<string> answers = new List<string>();
                lock (DeLibSim.sync)
                {
                    foreach (NetState s in states)
                    {
                        if (f[1] == "SCAN")
                            answers.Add("DTBC SCAN " + s.module.mac + " 0");
                        else if (string.Equals(f[2], s.module.mac, StringComparison.OrdinalIgnoreCase))
                            answers.Add("DTBC " + f[1] + " " + f[2] + " " + Answer(s, f));
                    }
                }
                foreach (string a in answers)
                {
                    byte[] data = Encoding.ASCII.GetBytes(a);
                    try { udp.Send(data, data.Length, from); } catch (SocketException) { }
                }
            }
        }

        // "<status> [<value>]"
        static string Answer(NetState s, string[] f)
        {
            string param = f.Length > 3 ? f[3] : "";
            string value;
            switch (f[1])
            {
                case "GET":
                    if (param == "2") return "0 " + s.module.id;
                    if (param == "7") return "0 " + s.module.name + " firmware " + s.module.firmware;
                    if (param == "8") return "0 " + s.module.mac;
                    if (param == "9") return "0 0";
                    return s.current.TryGetValue(param, out value) ? "0 " + value : ERR_PARAMETER.ToString();
                case "GETB":
                    if (param != "10") return ERR_PARAMETER.ToString();
                    return "0 " + CurrentTcpConfig(s);
                case "SET":
                    // numbered parameters wait for ETH0CFG, named ones apply at once
                    if (uint.TryParse(param, out _))
                        s.pending[param] = f.Length > 4 ? f[4] : "";
                    else
                    {
                        s.current[param] = f.Length > 4 ? f[4] : "";
                        Save(s);
                    }
                    return "0";
                case "ETH0CFG":
                    foreach (KeyValuePair<string, string> p in s.pending) s.current[p.Key] = p.Value;
                    s.pending.Clear();
                    // a new MAC address (parameter 8) is kept by the module itself (DeLibSim)
                    if (s.current.TryGetValue("8", out value))
                    {
                        s.module.mac = value;
                        s.module.SaveState();
                        s.current.Remove("8");
                    }
                    s.module.host = s.current["6"] == "1" ? s.current["1"] : s.current["3"];
                    Save(s);
                    return "0";
                case "IDENTIFY":
                    // <count> <on_ms> <off_ms>; count 0 stops the blinking. The module reports it on
                    // its debug channel.
                    uint[] blink = new uint[3];
                    string[] args = (param + (f.Length > 4 ? " " + f[4] : "")).Split(' ');
                    if (args.Length != 3 || !uint.TryParse(args[0], out blink[0]) || !uint.TryParse(args[1], out blink[1]) || !uint.TryParse(args[2], out blink[2]))
                        return ERR_PARAMETER.ToString();
                    string report = blink[0] == 0 ? "LED stops blinking" : "LED blinks " + blink[0] + " times, " + blink[1] + " ms on, " + blink[2] + " ms off";
                    foreach (byte b in Encoding.ASCII.GetBytes(report + "\r\n"))
                        s.module.debugOut.Enqueue(b);
                    return "0";
            }
            return ERR_PARAMETER.ToString();
        }

        // [0-3] IP, [4-7] net mask, [8-11] gateway, [13] 1 = DHCP, [14] config mode (bit 0 set: DIP
        // switch 1 off), [16-17] TCP port (parameter 11, default 9912), [18-23] 0
        static string CurrentTcpConfig(NetState s)
        {
            string value;
            byte[] cfg = new byte[24];
            for (int i = 0; i < 3; i++)
            {
                IPAddress a;
                if (IPAddress.TryParse(s.current[(i + 3).ToString()], out a))
                    Array.Copy(a.GetAddressBytes(), 0, cfg, i * 4, 4);
            }
            cfg[13] = (byte)(s.current["6"] == "1" ? 1 : 0);
            cfg[14] = 0x01;
            uint port;
            if (!s.current.TryGetValue("11", out value) || !uint.TryParse(value, out port)) port = 9912;
            cfg[16] = (byte)(port >> 8);
            cfg[17] = (byte)(port & 0xFF);
            return BitConverter.ToString(cfg).Replace("-", "");
        }

        static void Save(NetState s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> p in s.current) sb.Append(p.Key).Append('=').Append(p.Value).Append('\n');
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(s.file));
                File.WriteAllText(s.file, sb.ToString());
            }
            catch (Exception e)
            {
                DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_STATE_FILE, "could not write " + s.file + ": " + e.Message);
            }
        }
    }
}
