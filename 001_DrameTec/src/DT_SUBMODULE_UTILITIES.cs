/*
 * Identifies I/O submodules attached to a DELIB main module and reports what each one is and what
 * state it is in. MainModuleSupportsSubmodules and SubmoduleGetInfos both ask the main module for
 * its type with the same special command and branch on the top byte of the reply.
 * SubmoduleGetInfos then reads a raw info buffer for one submodule number. From that buffer it
 * builds IDs, decodes a four-digit ASCII version and looks up names through GetProductName.
 * Callers get a SubmoduleInfos value whose ScanOK flag says whether the other fields can be relied
 * on; no state is kept between calls.
 */
using DeLib;
using System;

public class DT_SUBMODULE_UTILITIES {
    #region DT Constants

    public const uint MAX_NR_OF_SUBMODULES = 16;

    /// <summary>
    /// Bootloader IDs share the high byte 0xFF; the 0x01/0x02 branch of SubmoduleGetInfos builds
    /// them by OR-ing a reply byte into 0xFF00.
    /// </summary>
    public const uint RO_BOOTLOAD_ID_RO_SER = 0xFF00;
    public const uint RO_BOOTLOAD_ID_RO_CAN = 0xFF01;
    public const uint RO_BOOTLOAD_ID_RO_AD16DA4 = 0xFF02;
    public const uint RO_BOOTLOAD_ID_RO_DA2_ISO = 0xFF03;
    public const uint RO_BOOTLOAD_ID_RO_STEPPER2 = 0xFF04;
    public const uint RO_BOOTLOAD_ID_RO_Ox_Rx = 0xFF05;
    public const uint RO_BOOTLOAD_ID_RO_PT100 = 0xFF06;
    public const uint RO_BOOTLOAD_ID_RO_CNT8 = 0xFF07;

    /// <summary>
    /// Firmware IDs share the high byte 0x7F and are built the same way from 0x7F00; low bytes of
    /// 128 or more (0x7FF0, 0x7FF1) mark submodules without a CPU.
    /// </summary>
    public const uint RO_CPU_ID_DA2 = 0x7F01;
    public const uint RO_CPU_ID_AD16_DA4 = 0x7F02;
    public const uint RO_CPU_ID_AD16 = 0x7F03;
    public const uint RO_CPU_ID_DA4 = 0x7F04;
    public const uint RO_CPU_ID_AD16_ISO = 0x7F05;
    public const uint RO_CPU_ID_STEPPER2 = 0x7F06;
    public const uint RO_CPU_ID_O8_R8 = 0x7F07;
    public const uint RO_CPU_ID_PT100 = 0x7F08;
    public const uint RO_CPU_ID_CNT_8 = 0x7F09;
    public const uint RO_CPU_ID_CNT_IGR = 0x7F0A;
    public const uint RO_CPU_ID_DA8 = 0x7F0B;
    public const uint RO_CPU_ID_MOS16 = 0x7F0C;
    public const uint RO_CPU_ID_MOS16_PWM = 0x7F0D;
    public const uint RO_CPU_ID_R8_UM = 0x7F0E;
    public const uint RO_CPU_ID_OUTPUT = 0x7FF0;
    public const uint RO_CPU_ID_INPUT = 0x7FF1;

    public const uint NET_BOOTLOAD_DEV_ID_DI_DO = 0xFE10;

    public const uint NET_DEV_ID_O8_R8 = 0x7E10;
    public const uint NET_DEV_ID_REL16 = 0x7E12;

    #endregion

    #region structures

    /// <summary>
    /// Filled by SubmoduleGetInfos; when a read fails, fields stay at their defaults (false, 0,
    /// null strings).
    /// </summary>
    public struct SubmoduleInfos
    {
        public bool ScanOK;
        public uint FirmwareID;
        public float FirmwareCurrent;
        public string Name;
        public string NameBootloader;
        public uint BootloaderID;
        public uint BootloaderIDXX;
        public uint BootloaderConf;
        public bool IsInBootloader;
        public bool WithoutCPU;
    }

    #endregion

    #region public functions

    /// <summary>
    /// Maps a firmware or bootloader ID to a display name; some defined IDs, such as
    /// RO_BOOTLOAD_ID_RO_SER and RO_BOOTLOAD_ID_RO_CAN, have no case and yield "".
    /// </summary>
    public static string GetProductName(uint moduleID)
    {
        string retVal = "";
        switch (moduleID)
        {
            case RO_CPU_ID_DA2: retVal = "RO-DA2_ISO"; break;
            case RO_CPU_ID_AD16_DA4: retVal = "RO-AD16DA4"; break;
            case RO_CPU_ID_AD16: retVal = "RO-AD16"; break;
            case RO_CPU_ID_DA4: retVal = "RO-DA4"; break;
            case RO_CPU_ID_DA8: retVal = "RO-DA8"; break;
            case RO_CPU_ID_AD16_ISO: retVal = "RO-AD16_ISO"; break;
            case RO_CPU_ID_STEPPER2: retVal = "RO-STEPPER2"; break;
            case RO_CPU_ID_O8_R8: retVal = "RO-O8_R8"; break;
            case RO_CPU_ID_MOS16: retVal = "RO-MOS16"; break;
            case RO_CPU_ID_MOS16_PWM: retVal = "RO-MOS-PWM"; break;
            case RO_CPU_ID_R8_UM: retVal = "RO-R8_UM"; break;
            case RO_CPU_ID_PT100: retVal = "RO-PT100"; break;
            case RO_CPU_ID_CNT_8: retVal = "RO-CNT_8"; break;
            case RO_CPU_ID_CNT_IGR: retVal = "RO-CNT_IGR"; break;
            case RO_CPU_ID_OUTPUT: retVal = "RO-DO"; break;
            case RO_CPU_ID_INPUT: retVal = "RO-DI"; break;
            case RO_BOOTLOAD_ID_RO_Ox_Rx: retVal = "BL:RO_OxRx"; break;
            case RO_BOOTLOAD_ID_RO_AD16DA4: retVal = "BL:RO_ADDA"; break;
            case RO_BOOTLOAD_ID_RO_DA2_ISO: retVal = "BL:RO_DA2"; break;
            case RO_BOOTLOAD_ID_RO_STEPPER2: retVal = "BL:RO_STEP"; break;
            case RO_BOOTLOAD_ID_RO_CNT8: retVal = "BL:RO_CNT"; break;
            case RO_BOOTLOAD_ID_RO_PT100: retVal = "BL:RO_PT100"; break;
            case NET_BOOTLOAD_DEV_ID_DI_DO: retVal = "BL:NET_DI_DO"; break;
            case NET_DEV_ID_O8_R8: retVal = "NET-O8-R8"; break;
            case NET_DEV_ID_REL16: retVal = "NET-REL16"; break;
            // Unknown IDs, including 0x7F00 when a submodule reports a zero firmware byte, give an
            // empty string rather than null.
            default: retVal = ""; break;
        }
        return retVal;
    }

    public static bool MainModuleSupportsSubmodules(uint handle)
    {
        uint retVal;
        bool supported;
        byte[] buf = new byte[20];

        // A zero handle means no main module, so no command is sent.
        if (handle == uint.MinValue)
            return false;

        // get module type from bootloader or firmware
        retVal = DeLibNET.DapiSpecialCommand(handle, 1, 13, 0, 0);
        DELIB_UTILITIES.IsError();

        // Only the top byte of the reply counts: for example 0x02xxxxxx supports submodules and
        // 0x03xxxxxx does not. These are the same three values that SubmoduleGetInfos handles.
        switch (retVal & 0xFF000000)
        {
            case 0x01000000:
            case 0x02000000:
            case 0x04000000:
                supported = true;
                break;
            default:
                supported = false;
                break;
        }
        return supported;
    }
    public static SubmoduleInfos SubmoduleGetInfos(uint handle, uint submodule_nr, bool update_updates_cfg)
    {
        uint retVal;
        // 32 bytes, because the 0x04 branch reads up to buf[31].
        byte[] buf = new byte[32];
        uint c, k, m, n;
        byte[] s = new Byte[1];
        // u and s are passed for every ref and extra byte-array argument of both
        // DapiSpecialCommandExt calls; only buf is read afterwards.
        uint u = 0;
        SubmoduleInfos retVal_s = new SubmoduleInfos();

        // A zero handle returns ScanOK false while all IDs are 0 and the names are null.
        if (handle == uint.MinValue)
        {
            retVal_s.ScanOK = false;
            return retVal_s;
        }
        // get module type from bootloader or firmware
        retVal = DeLibNET.DapiSpecialCommand(handle, 1, 13, 0, 0);
        DELIB_UTILITIES.IsError();
        // Any other main-module type leaves the struct at its defaults, so ScanOK is false.
        switch (retVal & 0xFF000000)
        {
            case 0x01000000:
            case 0x02000000:
                // read firmware id, bootloader id and firmware version

                if (DeLibNET.DapiGetDELIBVersion(0, 0)
                    < 533)
                {
                    // DELIB versions below 533 take the older command code, with the submodule
                    // number as the next argument; both paths are read with the same byte layout
                    // below.
                    DeLibNET.DapiSpecialCommandExt(handle, 0xF00000FF, 0xF0001003, submodule_nr, 0, ref u, ref u, ref u,
                     buf, 0, s, 0, s, 0, ref u);
                }
                else
                {
                    DeLibNET.DapiSpecialCommandExt(handle, 0xF0000014, submodule_nr,
                    0, 0, ref u, ref u, ref u, buf, 0, s, 0, s, 0, ref u);
                }
                // On error the method returns early, before any ID or name is set.
                if (DeLibNET.DapiGetLastError() != 0)
                {
                    retVal_s.ScanOK = false;
                    return retVal_s;
                }
                // Example: buf[0] = 0x07 gives 0x7F07, named "RO-O8_R8".
                retVal_s.FirmwareID = (uint)0x7F00 | buf[0];
                retVal_s.BootloaderID = (uint)0xFF00 | buf[1];
                retVal_s.BootloaderConf = (byte)buf[2];
                retVal_s.BootloaderIDXX = (byte)buf[3];
                // Each version byte is an ASCII digit: '1','2','3','4' give c=1, k=2, m=3, n=4, so
                // FirmwareCurrent = 10 + 2 + 0.3 + 0.04 = 12.34.
                c = (uint)buf[4] - Convert.ToUInt32('0');
                k = (uint)buf[5] - Convert.ToUInt32('0');
                m = (uint)buf[6] - Convert.ToUInt32('0');
                n = (uint)buf[7] - Convert.ToUInt32('0');
                retVal_s.FirmwareCurrent = (float)c * 10f + (float)k + (float)m / 10f + (float)n / 100f;

                retVal_s.Name = GetProductName(retVal_s.FirmwareID);
                retVal_s.NameBootloader = GetProductName(retVal_s.BootloaderID);
                retVal_s.IsInBootloader = false;
                retVal_s.WithoutCPU = false;

                // If both low bytes are zero, no submodule answered and ScanOK keeps its default
                // of false; every path inside this block ends with ScanOK true.
                if (((retVal_s.BootloaderID & 0xFF) != 0) || ((retVal_s.FirmwareID & 0xFF) != 0))
                {
                    retVal_s.ScanOK = false;
                    // A firmware byte of 128 or more, such as 0xF0 for "RO-DO", marks a submodule
                    // without a CPU; the bootloader check applies only below 128.
                    if ((retVal_s.FirmwareID & 0xFF) < 128)
                    {
                        // Bit 0 of BootloaderConf clear means the submodule is in its bootloader,
                        // so the version is reported as 0.0.
                        if ((retVal_s.BootloaderConf & 0x01) == 0 && (retVal_s.FirmwareID & 0xFF) < 128)
                        {
                            retVal_s.FirmwareCurrent = 0.0f;
                            retVal_s.IsInBootloader = true;
                        }
                    }
                    else
                        retVal_s.WithoutCPU = true;

                    retVal_s.ScanOK = true;
                }
                break;

            case 0x04000000:
                DeLibNET.DapiSpecialCommandExt(handle, 0xF0000015, submodule_nr,
                    0, 0, ref u, ref u, ref u, buf, 0, s, 0, s, 0, ref u);
                if (DeLibNET.DapiGetLastError() != 0)
                {
                    retVal_s.ScanOK = false;
                    return retVal_s;
                }
                // The IDs are little-endian 16-bit values: buf[4] = 0x10 and buf[5] = 0x7E give
                // 0x7E10, named "NET-O8-R8".
                retVal_s.BootloaderID = (uint)buf[2] | (((uint)buf[3]) << 8);
                retVal_s.FirmwareID = (uint)buf[4] | (((uint)buf[5]) << 8);

                // This uses the same digit formula as the 0x01/0x02 branch, but the digits sit at
                // offsets 12 to 15.
                c = (uint)buf[12] - Convert.ToUInt32('0');
                k = (uint)buf[13] - Convert.ToUInt32('0');
                m = (uint)buf[14] - Convert.ToUInt32('0');
                n = (uint)buf[15] - Convert.ToUInt32('0');
                retVal_s.FirmwareCurrent = (float)c * 10f + (float)k + (float)m / 10f + (float)n / 100f;

                retVal_s.Name = GetProductName(retVal_s.FirmwareID);
                retVal_s.NameBootloader = GetProductName(retVal_s.BootloaderID);
                retVal_s.WithoutCPU = false;
                // buf[31] must be exactly 154; otherwise ScanOK is false even though IDs, version
                // and names have already been filled, so callers must check ScanOK first.
                if (buf[31] != 154)
                {
                    retVal_s.ScanOK = false;
                }
                else
                {
                    retVal_s.ScanOK = true;
                    retVal_s.IsInBootloader = false;
                    // Bit 0 of buf[6] marks bootloader mode; unlike the other branch,
                    // FirmwareCurrent is not cleared here.
                    if ((buf[6] & 0x01) == 0x01)
                    {
                        retVal_s.IsInBootloader = true;
                    }
                }
                break;
        }

        return retVal_s;
    }
    #endregion
}
