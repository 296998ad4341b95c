// Stand-in for the vendor's DELIB driver (namespace DeLib): version, errors, scan, open/close and
// register access. The modules and their state are in DeLibSim.cs.
using System;
using System.Text;

namespace DeLib
{
    public partial class DeLibNET
    {
        /// <summary>Packed as hex digits: 0x240 = 2.40, above every program's VERSION_DELIB_MIN (2.33 at most).</summary>
        const uint DELIB_VERSION = 0x240;
        const uint DELIB_SUB_VERSION = 0;

        /// <summary>Connection data of an Ethernet module (fields: the callers pass them by ref).</summary>
        public struct DAPI_OPENMODULEEX_STRUCT
        {
            public string address;
            public uint portno;
            public uint timeout;
            public uint encryption_type;
            public string encryption_password;
        }

        /// <summary>(0,0) version, (0,1) sub/beta digit, (1,0) bitness 32 or 64.</summary>
        public static uint DapiGetDELIBVersion(uint mode, uint par)
        {
            if (mode == 0 && par == 0) return DELIB_VERSION;
            if (mode == 0 && par == 1) return DELIB_SUB_VERSION;
            if (mode == 1 && par == 0) return (uint)IntPtr.Size * 8;
            return 0;
        }

        // ---------------------------------------------------------------- errors

        public static uint DapiGetLastError()
        {
            return DeLibSim.LastError;
        }

        public static void DapiClearLastError()
        {
            DeLibSim.ClearError();
        }

        public static uint DapiGetLastErrorText(StringBuilder msg, uint max)
        {
            string text = DeLibSim.LastErrorText;
            if (max > 0 && text.Length > max - 1)
                text = text.Substring(0, (int)max - 1);
            msg.Length = 0;
            msg.Append(text);
            return (uint)text.Length;
        }

        // ---------------------------------------------------------------- scan, open, close

        /// <summary>0 = number of modules; 1..n = module n as id (bits 0-15) | nr (bits 16-23).</summary>
        public static uint DapiScanAllModulesAvailable(uint index)
        {
            return DeLibSim.Scan(index);
        }

        public static uint DapiOpenModule(uint moduleID, uint moduleNr)
        {
            SimModule m = DeLibSim.Resolve(moduleID, moduleNr);
            if (m == null)
            {
                DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_DEVICE_NOT_FOUND,
                    "module ID " + moduleID + " Nr " + moduleNr + " not found");
                return 0;
            }
            return DeLibSim.Open(m, false);
        }

        /// <summary>Opens the Ethernet module whose host is s.address (port and timeout are not checked; encryption: DeLibNET.ETH.cs).</summary>
        public static uint DapiOpenModuleEx(uint moduleID, uint moduleNr, DAPI_OPENMODULEEX_STRUCT s, uint flags)
        {
            SimModule m = DeLibSim.ResolveHost(s.address);
            if (m == null)
            {
                DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_DEVICE_NOT_FOUND,
                    "no module answers at " + s.address + ":" + s.portno);
                return 0;
            }
            if (!EncryptionAccepted(m, s))
                return 0;
            return DeLibSim.Open(m, false);
        }

        public static uint DapiCloseModule(uint handle)
        {
            return DeLibSim.Close(handle) ? 0u : 1u;
        }

        // ---------------------------------------------------------------- registers

        /// <summary>
        /// Byte-addressed register map, multi-byte values little-endian. 0xFFF4..0xFFF7 hold the
        /// firmware version (read only); 0xE000..0xEFFF is outside the map and fails with 0x331.
        /// </summary>
        static bool RegisterCheck(SimModule m, uint addr)
        {
            if (addr >= 0xE000 && addr <= 0xEFFF)
            {
                DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_DEV_IO_REGISTER,
                    "module " + m.name + ": register 0x" + addr.ToString("X4") + " not available");
                return false;
            }
            return true;
        }

        static ulong RegisterRead(uint handle, uint addr, int bytes)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !RegisterCheck(m, addr))
                    return 0;
                ulong value = 0;
                for (int i = 0; i < bytes; i++)
                {
                    byte b;
                    // Reads come from the module's in-memory byte map, not from a device. Any
                    // address that was never written reads as 0. Values can be set by a reg_ key
                    // in modules.txt, by a register write or by the firmware bytes.
                    m.registers.TryGetValue(addr + (uint)i, out b);
                    value |= (ulong)b << (8 * i);
                }
                return value;
            }
        }

        static void RegisterWrite(uint handle, uint addr, ulong value, int bytes)
        {
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null || !RegisterCheck(m, addr))
                    return;
                for (int i = 0; i < bytes; i++)
                {
                    uint a = addr + (uint)i;
                    if (a < 0xFFF4 || a > 0xFFF7)
                        m.registers[a] = (byte)(value >> (8 * i));
                }
            }
        }

        public static uint DapiReadByte(uint handle, uint address)
        {
            return (uint)RegisterRead(handle, address, 1);
        }

        public static uint DapiReadWord(uint handle, uint address)
        {
            return (uint)RegisterRead(handle, address, 2);
        }

        public static uint DapiReadLong(uint handle, uint address)
        {
            return (uint)RegisterRead(handle, address, 4);
        }

        public static ulong DapiReadLongLong(uint handle, uint address)
        {
            return RegisterRead(handle, address, 8);
        }

        public static void DapiWriteByte(uint handle, uint address, uint value)
        {
            RegisterWrite(handle, address, value, 1);
        }

        public static void DapiWriteWord(uint handle, uint address, uint value)
        {
            RegisterWrite(handle, address, value, 2);
        }

        public static void DapiWriteLong(uint handle, uint address, uint value)
        {
            RegisterWrite(handle, address, value, 4);
        }

        public static void DapiWriteLongLong(uint handle, uint address, ulong value)
        {
            RegisterWrite(handle, address, value, 8);
        }
    }
}
