/*
 * Broadcast configuration of Ethernet modules. A module is addressed by its MAC address (12 hex
 * digits, e.g. "00C0D5123456"), not by its IP address, so it can be found and set up even when
 * its network settings do not fit the local network.
 *
 * Transport: each request is one UDP datagram sent to the address in the environment variable
 * DT_BC_ADDRESS (default 255.255.255.255, the broadcast address; a run can set 127.0.0.1 to reach
 * a simulated module on this machine), port BC_PORT. A module answers with one datagram to the
 * address and port the request came from. No matching answer within BC_TIMEOUT_MS is error 1.
 *
 * Message format: one line of ASCII text per datagram, fields separated by single spaces.
 *   request:  DTBC <command> <mac> [<arguments>]
 *   answer:   DTBC <command> <mac> <status> [<value>]
 * <status> is a decimal error code, 0 = OK. <value> is the rest of the line and may contain spaces.
 *   SCAN * .................................. each module answers "DTBC SCAN <its mac> 0"
 *   GET <mac> <param> ....................... value: the parameter as text
 *   GETB <mac> <param> ...................... value: the parameter as bytes, 2 hex digits a byte
 *   SET <mac> <param> <text> ................ sets the parameter to <text> (the rest of the line)
 *   ETH0CFG <mac> ........................... the module applies the parameters set before and
 *                                             restarts its network interface
 *   IDENTIFY <mac> <count> <on_ms> <off_ms> . the module blinks its LED <count> times
 * <param> is the decimal number of a BCMParameters entry (8 is the MAC address, see DT_SetMAC), or
 * the name of a module parameter (e.g. "usr_mgr_enabled").
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

public class DT_BCFunctions
{
    public const int BC_PORT = 9913;
    public const int BC_TIMEOUT_MS = 1000;
    public const string BC_ADDRESS_ENV = "DT_BC_ADDRESS";
    public const string BC_ADDRESS_DEFAULT = "255.255.255.255";

    private const string BC_PREFIX = "DTBC";
    private const UInt32 RETURN_OK = 0;
    private const UInt32 RETURN_ERROR = 1;

    public class BCMParameters
    {
        public const UInt32 BCM_PARAM_BOARD_NAME = 1;
        public const UInt32 BCM_PARAM_MODULE_ID = 2;            // module ID as decimal text
        public const UInt32 BCM_PARAM_IP = 3;
        public const UInt32 BCM_PARAM_NET_MASK = 4;
        public const UInt32 BCM_PARAM_GATEWAY = 5;
        public const UInt32 BCM_PARAM_DHCP_MODE = 6;            // "1" DHCP, "0" static IP
        public const UInt32 BCM_PARAM_INFO_STRING = 7;
        // 8: MAC address, 12 hex digits (DT_SetMAC)
        public const UInt32 BCM_PARAM_TCP_ENCRYPT_MODE = 9;
        public const UInt32 BCM_PARAM_CURRENT_TCP_CONFIG = 10;  // bytes, see ETHDeviceConfig.SetDeviceConfig
        public const UInt32 BCM_PARAM_TCP_PORT = 11;            // TCP server port as decimal text
    }

    /// <summary>
    /// One Ethernet module found on the network: its board name, network settings and DIP switch.
    /// </summary>
    public class ETHDeviceConfig
    {
        public class BoardNameConfig
        {
            public string boardname = "";
        }
        public class NetworkConfig
        {
            public string mac = "";
            public string ip = "";
            public string netmask = "";
            public string gateway = "";
            public bool dhcp;
            public uint tcp_port;
        }
        public class DIPConfig
        {
            public bool dip0;   // DIP switch 1 makes the module always use DHCP
        }

        public BoardNameConfig BoardName = new BoardNameConfig();
        public NetworkConfig Network = new NetworkConfig();
        public DIPConfig DIP = new DIPConfig();

        // takes the network settings from a current TCP configuration (BCM_PARAM_CURRENT_TCP_CONFIG):
        // [0-3] IP, [4-7] net mask, [8-11] gateway, [13] 1 = DHCP, [14] config mode with bit 0
        // clear when DIP switch 1 forces DHCP, [16-17] TCP server port (high byte first)
        public void SetDeviceConfig(byte[] cfg)
        {
            Network.ip = DT_ConvertUtils.Convert4BytesToIPString(cfg, 1);
            Network.netmask = DT_ConvertUtils.Convert4BytesToIPString(cfg, 2);
            Network.gateway = DT_ConvertUtils.Convert4BytesToIPString(cfg, 3);
            Network.dhcp = cfg[13] == 1;
            DIP.dip0 = (cfg[14] & 0x01) == 0;
            Network.tcp_port = (uint)((cfg[16] << 8) | cfg[17]);
        }

        public void ShowDeviceConfig()
        {
            MessageBox.Show("IP: " + Network.ip + "\n" +
                            "Netmask: " + Network.netmask + "\n" +
                            "Gateway: " + Network.gateway + "\n" +
                            "DHCP: " + Network.dhcp + "\n" +
                            "TCP-Port: " + Network.tcp_port + "\n" +
                            "DIP 1 (DHCP): " + DIP.dip0);
        }
    }

    private static IPEndPoint BCEndPoint()
    {
        string address = Environment.GetEnvironmentVariable(BC_ADDRESS_ENV);
        return new IPEndPoint(IPAddress.Parse(string.IsNullOrEmpty(address) ? BC_ADDRESS_DEFAULT : address), BC_PORT);
    }

    // sends the request and hands each answer line to on_answer until it returns true (done) or
    // BC_TIMEOUT_MS has passed; 1 on a socket error
    private static UInt32 BCExchange(string request, Func<string, bool> on_answer)
    {
        try
        {
            using (UdpClient udp = new UdpClient(0))
            {
                byte[] data = Encoding.ASCII.GetBytes(request);
                DateTime end = DateTime.Now.AddMilliseconds(BC_TIMEOUT_MS);
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);

                udp.EnableBroadcast = true;
                udp.Send(data, data.Length, BCEndPoint());
                while (DateTime.Now < end)
                {
                    udp.Client.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.Now).TotalMilliseconds);
                    try
                    {
                        if (on_answer(Encoding.ASCII.GetString(udp.Receive(ref sender)).TrimEnd('\r', '\n')))
                        {
                            break;
                        }
                    }
                    catch (SocketException e)
                    {
                        if (e.SocketErrorCode == SocketError.TimedOut)
                        {
                            break;
                        }
                        // other receive errors (e.g. a port-unreachable report) are skipped
                    }
                }
            }
        }
        catch (Exception)
        {
            return RETURN_ERROR;
        }
        return RETURN_OK;
    }

    // one request to the module mac; returns its status (1 if it did not answer) and its value
    internal static UInt32 BCRequest(string command, string mac, string arguments, out string value)
    {
        UInt32 status = RETURN_ERROR;
        string answer_value = "";
        string request = BC_PREFIX + " " + command + " " + mac + (arguments != "" ? " " + arguments : "");

        UInt32 ret = BCExchange(request, line =>
        {
            string[] fields = line.Split(new char[] { ' ' }, 5);
            UInt32 answer_status;
            if (fields.Length < 4 || fields[0] != BC_PREFIX || fields[1] != command ||
                !string.Equals(fields[2], mac, StringComparison.OrdinalIgnoreCase) || !UInt32.TryParse(fields[3], out answer_status))
            {
                return false;
            }
            status = answer_status;
            answer_value = fields.Length == 5 ? fields[4] : "";
            return true;
        });
        value = answer_value;
        return ret != RETURN_OK ? ret : status;
    }

    // MAC addresses of all modules that answer; 1 on error
    public static UInt32 evnolio_bc_get_mac_list(out string[] mac_list, ref UInt32 count)
    {
        List<string> macs = new List<string>();
        UInt32 ret = BCExchange(BC_PREFIX + " SCAN *", line =>
        {
            string[] fields = line.Split(' ');
            if (fields.Length >= 4 && fields[0] == BC_PREFIX && fields[1] == "SCAN" && fields[3] == "0" && !macs.Contains(fields[2].ToUpper()))
            {
                macs.Add(fields[2].ToUpper());
            }
            return false;
        });
        mac_list = macs.ToArray();
        count = (UInt32)mac_list.Length;
        return ret;
    }

    public static UInt32 evnolio_bc_get_string_parameter(string mac, UInt32 param, ref string value)
    {
        string answer;
        UInt32 ret = BCRequest("GET", mac, param.ToString(), out answer);
        if (ret == RETURN_OK)
        {
            value = answer;
        }
        return ret;
    }

    // the bytes are copied to the start of value (which is cleared first, or made larger)
    public static UInt32 evnolio_bc_get_byte_parameter(string mac, UInt32 param, ref byte[] value)
    {
        string answer;
        byte[] data;
        UInt32 ret = BCRequest("GETB", mac, param.ToString(), out answer);
        if (ret != RETURN_OK)
        {
            return ret;
        }
        try
        {
            data = DT_ConvertUtils.HexToByteArray(answer);
        }
        catch (Exception)
        {
            return RETURN_ERROR;
        }
        if (value == null || value.Length < data.Length)
        {
            value = new byte[data.Length];
        }
        Array.Clear(value, 0, value.Length);
        Array.Copy(data, value, data.Length);
        return RETURN_OK;
    }

    public static UInt32 evnolio_bc_set_string_parameter(string mac, UInt32 param, string value)
    {
        string answer;
        return BCRequest("SET", mac, param + " " + value, out answer);
    }

    // makes the module take over the parameters set before
    public static UInt32 evnolio_bc_eth0_config(string mac)
    {
        string answer;
        return BCRequest("ETH0CFG", mac, "", out answer);
    }
}
