// Stand-in for the vendor's DELIB driver (namespace DeLib): DapiSpecialCommand and
// DapiSpecialCommandExt of the simulated modules (configuration, timeout, EEPROM image, EE
// directories, program name, submodule info, MAC, RTC, address mode).
using System;
using System.Linq;

namespace DeLib
{
    public partial class DeLibNET
    {
        /// <summary>
        /// 1 = module configuration value p1 (1..12 I/O counts, 13 HW interface, 14 SW features,
        /// 15 interface flags, 17 module ID); 2 = auto-off timeout (p1: 1 set p2 seconds, 2 on,
        /// 3 off, 4 status 0 off / 1 on / 2 occurred); 0x0D = restart; 11 = 48-bit counter group
        /// (p1: 2 reset, 3 latch, p2 = first channel); 14 = rescan submodules; 15 = check module
        /// configuration; 0x10 with p1 = 2 = erase the EEPROM; 0xF0000001 with p1 = 1 = set module
        /// number p2; 0xF0000004 = prepare submodule p1 for programming (it enters its bootloader); 0xF0000005 = restart (debug
        /// channel). Failing commands return their error code.
        /// </summary>
        public static uint DapiSpecialCommand(uint handle, uint cmd, uint p1, uint p2, uint p3)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null)
                    return cmd == 1 ? 0 : DeLibErrorCodes.DAPI_ERR_ILLEGAL_HANDLE;

                switch (cmd)
                {
                    case 1:
                        return p1 < m.config.Length ? m.config[p1] : 0;

                    case 2:
                        switch (p1)
                        {
                            case 1: m.timeoutSeconds = p2; return 0;
                            case 2: m.timeoutEnabled = true; m.timeoutOccurred = false; m.OutputWritten(); return 0;
                            case 3: m.timeoutEnabled = false; m.timeoutOccurred = false; return 0;
                            case 4: return m.timeoutOccurred ? 2u : m.timeoutEnabled ? 1u : 0u;
                        }
                        break;

                    case 0x0D:
                    case 0xF0000005:
                        m.Restart();
                        return 0;

                    case 11:
                        if (p1 == 2 || p1 == 3)
                            return CounterGroupCommand(m, p1, p2);
                        break;

                    case 14:
                    case 15:
                        return 0;

                    case 0xF0000004:
                        if (p1 < m.submodules.Length && m.submodules[p1] != null)
                            m.submodules[p1].inBootloader = true;
                        return 0;

                    case 0x10:
                        if (p1 == 2)
                        {
                            for (int i = 0; i < m.eeprom.Length; i++) m.eeprom[i] = 0xFF;
                            m.SaveState();
                            return 0;
                        }
                        break;

                    case 0xF0000001:
                        if (p1 == 1)
                        {
                            m.nr = p2;
                            m.SaveState();
                            return 0;
                        }
                        break;
                }
                return NotSupported(m, "special command 0x" + cmd.ToString("X") + " (0x" + p1.ToString("X") + ")");
            }
        }

        static uint NotSupported(SimModule m, string what)
        {
            DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_COMMAND_NOT_SUPPORTED, "module " + m.name + ": " + what + " not supported");
            return DeLibErrorCodes.DAPI_ERR_COMMAND_NOT_SUPPORTED;
        }

        /// <summary>
        /// Returns 0 on success. Data goes in and out through buf1 (the directory read and the MAC
        /// read also fill buf3); r4 gets the number of bytes read.
        /// 0xF0000016 / 0xF0000017 read / write the EEPROM image (old DELIB: 0xF00000FF with p1 18 / 17),
        /// 0xF0000011 / 0xF0000012 read / write EE directory p2 of submodule p1,
        /// 0xF0000013 set the program name (old: 0xF00000FF, 0xF0000004),
        /// 0xF0000014 / 0xF0000015 submodule p1 info, 8 / 32 bytes (old: 0xF00000FF, 0xF0001003, p2),
        /// 0xF0000010 / 0xF000000F read / write the MAC address (ASCII hex), 0xF000000D apply it,
        /// 0xF0000019 / 0xF0000018 get / set the RTC (Unix time in r1),
        /// 0xF000001B / 0xF000001C get / set the NET 32-bit address mode (r1),
        /// 0xF000001D / 0xF000001E get / set the named string parameter buf1 (ASCII, len1): the value
        /// goes out through buf3 (NUL padded, r4 = its length) / comes in through buf2 (len2).
        /// </summary>
        public static uint DapiSpecialCommandExt(uint handle, uint cmd, uint p1, uint p2, uint p3,
            ref uint r1, ref uint r2, ref uint r3,
            byte[] buf1, uint len1, byte[] buf2, uint len2, byte[] buf3, uint len3, ref uint r4)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null)
                    return DeLibErrorCodes.DAPI_ERR_ILLEGAL_HANDLE;

                if (cmd == 0xF00000FF)
                {
                    // old command codes: p1 selects the function, the rest moves one place
                    switch (p1)
                    {
                        case 18: cmd = 0xF0000016; break;
                        case 17: cmd = 0xF0000017; break;
                        case 0xF0000004: cmd = 0xF0000013; break;
                        case 0xF0001003: cmd = 0xF0000014; p1 = p2; break;
                        default: return NotSupported(m, "special command 0xF00000FF (0x" + p1.ToString("X") + ")");
                    }
                }

                string dirKey = p1 + "." + p2;
                byte[] data;
                switch (cmd)
                {
                    case 0xF0000016:
                        r4 = DeLibSim.PutBytes(m.eeprom, buf1, 0);
                        return 0;

                    case 0xF0000017:
                        if (buf1 == null)
                            break;
                        Array.Copy(buf1, m.eeprom, Math.Min(buf1.Length, m.eeprom.Length));
                        m.SaveState();
                        return 0;

                    case 0xF0000011:
                        // directory 128 of the module itself is its MAC address, the one its broadcast answers give
                        if (dirKey == "0.128")
                            data = BitConverter.GetBytes(Convert.ToUInt64(m.mac, 16)).Take(6).Reverse().ToArray();
                        else if (!m.directories.TryGetValue(dirKey, out data))
                            data = new byte[0];
                        DeLibSim.PutBytes(data, buf3, len3);
                        r4 = DeLibSim.PutBytes(data, buf1, 0);
                        return 0;

                    case 0xF0000012:
                        if (buf1 == null)
                            break;
                        data = new byte[(len1 == 0 || len1 > buf1.Length) ? buf1.Length : (int)len1];
                        Array.Copy(buf1, data, data.Length);
                        m.directories[dirKey] = data;
                        m.SaveState();
                        return 0;

                    case 0xF0000013:
                        m.programName = DeLibSim.GetString(buf1, 0);
                        return 0;

                    case 0xF0000014:
                    case 0xF0000015:
                        // an empty slot answers with an empty info block
                        if (buf1 != null)
                        {
                            Array.Clear(buf1, 0, Math.Min(buf1.Length, cmd == 0xF0000014 ? 8 : 32));
                            SimSubmodule sub = p1 < m.submodules.Length ? m.submodules[p1] : null;
                            if (sub != null && cmd == 0xF0000014 && buf1.Length >= 8)
                                sub.InfoSerial(buf1);
                            else if (sub != null && buf1.Length >= 32)
                                sub.InfoNet(buf1);
                        }
                        return 0;

                    case 0xF0000010:
                        DeLibSim.PutBytes(System.Text.Encoding.ASCII.GetBytes(m.mac), buf3, len3);
                        r4 = (uint)Math.Min(m.mac.Length, buf3 == null ? 0 : buf3.Length);
                        return 0;

                    case 0xF000000F:
                        m.mac = DeLibSim.GetString(buf1, len1);
                        m.SaveState();
                        return 0;

                    case 0xF000000D:
                        return 0;

                    case 0xF0000019:
                        r1 = (uint)(UnixNow() + m.rtcOffset);
                        return 0;

                    case 0xF0000018:
                        m.rtcOffset = (long)r1 - UnixNow();
                        return 0;

                    case 0xF000001B:
                        r1 = m.addressMode32;
                        return 0;

                    case 0xF000001C:
                        m.addressMode32 = r1;
                        return 0;

                    case 0xF000001D:
                        string value;
                        if (!m.parameters.TryGetValue(DeLibSim.GetString(buf1, len1), out value))
                            value = "";
                        if (buf3 != null)
                            Array.Clear(buf3, 0, (len3 == 0 || len3 > buf3.Length) ? buf3.Length : (int)len3);
                        r4 = DeLibSim.PutBytes(System.Text.Encoding.ASCII.GetBytes(value), buf3, len3);
                        return 0;

                    case 0xF000001E:
                        m.parameters[DeLibSim.GetString(buf1, len1)] = DeLibSim.GetString(buf2, len2);
                        m.SaveState();
                        return 0;
                }
                return NotSupported(m, "special command ext 0x" + cmd.ToString("X"));
            }
        }

        static long UnixNow()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }
    }
}
