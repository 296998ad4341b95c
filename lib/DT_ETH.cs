/*
 * Ethernet helpers: ping with MAC lookup, the network adapters of this computer, and the settings
 * of an Ethernet module. The named parameters of a module (e.g. "usr_mgr_enabled") are read and
 * written through the module handle (DapiSpecialCommandExt 0xF000001D / 0xF000001E: name in buf1,
 * value out in buf3 / in from buf2). No driver command is known for reading a module's
 * configuration or DIP switch over its TCP connection, so these go over the broadcast
 * configuration (DT_BCFunctions) to the module's MAC address. Where only a module handle is given,
 * the MAC address is read from the module through the driver first (command 0xF0000010, as in
 * DT_SetMAC). The uint functions return 0 for success, else an error code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

public class DT_ETH
{
    private const UInt32 RETURN_OK = 0;
    private const UInt32 RETURN_ERROR = 1;
    private const UInt32 DAPI_SPECIAL_CMDEXT_GET_MAC = 0xF0000010;
    private const UInt32 DAPI_SPECIAL_CMDEXT_GET_PARAMETER = 0xF000001D;
    private const UInt32 DAPI_SPECIAL_CMDEXT_SET_PARAMETER = 0xF000001E;
    private const string ARP_TABLE = "/proc/net/arp";

    public class PingReturn
    {
        public bool pingSuccess;
        public byte[] ip;       // IPv4 address, 4 bytes
        public bool macSuccess;
        public byte[] mac;      // 6 bytes
    }

    /// <summary>
    /// One network adapter of this computer with its IPv4 address.
    /// </summary>
    public class NetworkAdapterInfo
    {
        public string name;
        public string description;
        public byte[] mac;
        public byte[] ip;
        public byte[] netmask;
    }

    // the adapters that are up and have an IPv4 address (loopback left out)
    public static UInt32 GetNetworkAdapterInfo(List<NetworkAdapterInfo> adapters)
    {
        adapters.Clear();
        try
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation address in nic.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        NetworkAdapterInfo info = new NetworkAdapterInfo();
                        info.name = nic.Name;
                        info.description = nic.Description;
                        info.mac = nic.GetPhysicalAddress().GetAddressBytes();
                        info.ip = address.Address.GetAddressBytes();
                        info.netmask = address.IPv4Mask.GetAddressBytes();
                        adapters.Add(info);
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

    // pings the IPv4 address of host; on success looks up its MAC address: that of a local
    // adapter for an address of this computer, else the ARP table of the system
    public static UInt32 Ping(string host, int timeout_ms, out PingReturn result)
    {
        result = new PingReturn();
        try
        {
            IPAddress ip = Array.Find(Dns.GetHostAddresses(host), a => a.AddressFamily == AddressFamily.InterNetwork);
            if (ip == null || new System.Net.NetworkInformation.Ping().Send(ip, timeout_ms).Status != IPStatus.Success)
            {
                return RETURN_ERROR;
            }
            result.pingSuccess = true;
            result.ip = ip.GetAddressBytes();
            result.mac = LookupMac(ip);
            result.macSuccess = result.mac != null && result.mac.Length == 6;
        }
        catch (Exception)
        {
            return RETURN_ERROR;
        }
        return RETURN_OK;
    }

    private static byte[] LookupMac(IPAddress ip)
    {
        foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
        {
            foreach (UnicastIPAddressInformation address in nic.GetIPProperties().UnicastAddresses)
            {
                if (address.Address.Equals(ip))
                {
                    return nic.GetPhysicalAddress().GetAddressBytes();
                }
            }
        }
        // lines of "IP address  HW type  Flags  HW address  Mask  Device"
        if (File.Exists(ARP_TABLE))
        {
            foreach (string line in File.ReadAllLines(ARP_TABLE))
            {
                string[] fields = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length >= 4 && fields[0] == ip.ToString())
                {
                    return DT_ConvertUtils.MacStringToByte(fields[3]);
                }
            }
        }
        return null;
    }

    // MAC address (12 hex digits) of the module behind handle
    private static UInt32 GetModuleMac(UInt32 handle, out string mac)
    {
        UInt32 dummy = 0;
        UInt32 len = 0;
        byte[] buffer = new byte[12];
        UInt32 ret = DeLib.DeLibNET.DapiSpecialCommandExt(handle, DAPI_SPECIAL_CMDEXT_GET_MAC, 0, 0, 0, ref dummy, ref dummy, ref dummy, new byte[1], 0, new byte[1], 0, buffer, (UInt32)buffer.Length, ref len);
        if (ret == RETURN_OK)
        {
            ret = DELIB_UTILITIES.IsErrorWithCode();
        }
        mac = DT_ConvertUtils.ConvertByteArrayToString(buffer, len);
        return ret;
    }

    // value of the module parameter key as ASCII in data (rest of data set to 0)
    public static UInt32 GetParameter(UInt32 handle, string key, byte[] data)
    {
        UInt32 dummy = 0;
        UInt32 len = 0;
        byte[] name = Encoding.ASCII.GetBytes(key);
        return DeLib.DeLibNET.DapiSpecialCommandExt(handle, DAPI_SPECIAL_CMDEXT_GET_PARAMETER, 0, 0, 0, ref dummy, ref dummy, ref dummy, name, (UInt32)name.Length, new byte[1], 0, data, (UInt32)data.Length, ref len);
    }

    public static UInt32 SetParameter(UInt32 handle, string key, string value)
    {
        UInt32 dummy = 0;
        byte[] name = Encoding.ASCII.GetBytes(key);
        byte[] text = Encoding.ASCII.GetBytes(value);
        return DeLib.DeLibNET.DapiSpecialCommandExt(handle, DAPI_SPECIAL_CMDEXT_SET_PARAMETER, 0, 0, 0, ref dummy, ref dummy, ref dummy, name, (UInt32)name.Length, text, (UInt32)text.Length, new byte[1], 0, ref dummy);
    }

    // current TCP configuration of the device (layout: ETHDeviceConfig.SetDeviceConfig), for
    // either connection type (1 TCP, 2 broadcast) read by broadcast
    public static UInt32 GetEthernetDeviceConfig(UInt32 handle, DT_BCFunctions.ETHDeviceConfig device, UInt32 connection_type, ref byte[] config)
    {
        return DT_BCFunctions.evnolio_bc_get_byte_parameter(device.Network.mac, DT_BCFunctions.BCMParameters.BCM_PARAM_CURRENT_TCP_CONFIG, ref config);
    }

    // the 4 DIP switches as bits 0-3 (bit set = switch on), from the config mode byte of the
    // current TCP configuration
    public static UInt32 GetEthernetDeviceDIPSwitch(UInt32 handle, ref UInt32 dip_switch)
    {
        string mac;
        byte[] config = new byte[128];
        UInt32 ret = GetModuleMac(handle, out mac);
        if (ret == RETURN_OK)
        {
            ret = DT_BCFunctions.evnolio_bc_get_byte_parameter(mac, DT_BCFunctions.BCMParameters.BCM_PARAM_CURRENT_TCP_CONFIG, ref config);
        }
        if (ret == RETURN_OK)
        {
            dip_switch = (UInt32)(config[14] & 0x0F);
        }
        return ret;
    }

    // lets the device blink its LED count times (on/off times in ms), for either connection type
    public static UInt32 IdentifyEthernetDevice(UInt32 handle, DT_BCFunctions.ETHDeviceConfig device, UInt32 connection_type, UInt32 count, UInt32 time_on_ms, UInt32 time_off_ms)
    {
        string answer;
        return DT_BCFunctions.BCRequest("IDENTIFY", device.Network.mac, count + " " + time_on_ms + " " + time_off_ms, out answer);
    }
}
