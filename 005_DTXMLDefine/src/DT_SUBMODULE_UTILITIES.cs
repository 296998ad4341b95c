/*
 * Identifies the extension modules attached to a main module by querying it through the DeLib
 * driver and decoding the reply bytes. MainModuleSupportsSubmodules and SubmoduleGetInfos both
 * read the main module's ID with the same special command and branch on its top byte; only the
 * 0x01, 0x02 and 0x04 families are handled. SubmoduleGetInfos then sends a per-slot command and
 * fills a SubmoduleInfos record with IDs, a decimal firmware version and mode flags. It resolves
 * names through GetProductName, whose 16-bit ID constants have the family code as high byte and
 * the product as low byte.
 */
using System;
using System.Windows.Forms;

/**
 * 
 * Utility functions to manage sub modules
 * 
 */ 
public class DT_SUBMODULE_UTILITIES
{
    /// <summary>
    /// Result of one slot query; ScanOK false means the slot gave no usable answer, and the other
    /// fields are then only partly filled or left at their defaults.
    /// </summary>
    public struct SubmoduleInfos
    {
        public bool ScanOK;
        public uint FirmwareID;
        /// <summary>
        /// Version as a decimal number built from four ASCII digits, e.g. "0123" gives 1.23; set to
        /// 0 when a 0x01/0x02-family module is found in bootloader mode.
        /// </summary>
        public float FirmwareCurrent;
        public string Name;
        public string NameBootloader;
        public uint BootloaderID;
        public uint BootloaderIDXX;
        /// <summary>
        /// Bit 0 clear marks bootloader mode for the 0x01/0x02 families; the 0x04 family leaves
        /// this and BootloaderIDXX at 0.
        /// </summary>
        public uint BootloaderConf;
        public bool IsInBootloader;
        /// <summary>
        /// Set only for 0x01/0x02-family replies whose firmware low byte is 0x80 or above, as with
        /// RO_CPU_ID_OUTPUT and RO_CPU_ID_INPUT.
        /// </summary>
        public bool WithoutCPU;
    }
    
    // Konstanten für Submodule
    public const uint MAX_NR_OF_SUBMODULES = 16;
    
    // BOOTLOADER MODULE MIT CPU DER CPU REGISTER FAMILIE 16 BITS, FAMILY-CODE 0xFF
    public const uint RO_BOOTLOAD_ID_RO_SER     = 0xFF00;  // 65280
    public const uint RO_BOOTLOAD_ID_RO_CAN     = 0xFF01;  // 65281
    public const uint RO_BOOTLOAD_ID_RO_AD16DA4 = 0xFF02;  // 65282
    public const uint RO_BOOTLOAD_ID_RO_DA2_ISO = 0xFF03;  // 65283
    public const uint RO_BOOTLOAD_ID_RO_STEPPER2 = 0xFF04; // 65284
    public const uint RO_BOOTLOAD_ID_RO_Ox_Rx = 0xFF05;    // 65285
    public const uint RO_BOOTLOAD_ID_RO_PT100 = 0xFF06;    // 65286
    public const uint RO_BOOTLOAD_ID_RO_CNT8  = 0xFF07;    // 65287

    // MODULE MIT CPU DER CPU REGISTER FAMILIE 16 BITS, FAMILY-CODE 0x7F
    public const uint RO_CPU_ID_DA2       = 0x7F01;   // 32513
    public const uint RO_CPU_ID_AD16_DA4  = 0x7F02;   // 32514
    public const uint RO_CPU_ID_AD16      = 0x7F03;   // 32515
    public const uint RO_CPU_ID_DA4       = 0x7F04;   // 32516
    public const uint RO_CPU_ID_AD16_ISO  = 0x7F05;   // 32517
    public const uint RO_CPU_ID_STEPPER2  = 0x7F06;   // 32518
    public const uint RO_CPU_ID_O8_R8     = 0x7F07;   // 32519
    public const uint RO_CPU_ID_PT100     = 0x7F08;   // 32520
    public const uint RO_CPU_ID_CNT_8     = 0x7F09;   // 32521 
    public const uint RO_CPU_ID_CNT_IGR   = 0x7F0A;   // 32522
    public const uint RO_CPU_ID_DA8       = 0x7F0B;   // 32523 
    public const uint RO_CPU_ID_MOS16     = 0x7F0C;   // 32524
    public const uint RO_CPU_ID_MOS16_PWM = 0x7F0D;   // 32525    
    public const uint RO_CPU_ID_R8_UM     = 0x7F0E;   // 32526    

    // MODULE OHNE CPU
    public const uint RO_CPU_ID_OUTPUT = 0x7FF0;      // 32752
    public const uint RO_CPU_ID_INPUT  = 0x7FF1;      // 32753

    // HOTSWAPPABLE NETMODULES - BOOTLOADER (BL) --> Wenn das CPU-Firmware-Flash zerstört ist (FamilyCode 0xFE)
    public const uint NET_BOOTLOAD_DEV_ID_DI_DO = 0xFE10;   // 65040

    // HOTSWAPPABLE NETMODULES - FIRMWARE (FW) --> Firmware-Flash ist intakt (FamilyCode 0x7E)
    public const uint NET_DEV_ID_O8_R8     = 0x7E10;      // 32272
    public const uint NET_DEV_ID_OPTO16    = 0x7E11;      // 32273
    public const uint NET_DEV_ID_REL16     = 0x7E12;      // 32274
    public const uint NET_DEV_ID_REL8_16A  = 0x7E14;      // 32276
    public const uint NET_DEV_ID_REL8_SAFE = 0x7E15;      // 32277
    public const uint NET_DEV_ID_MOS16     = 0x7E16;      // 32278
    public const uint NET_DEV_ID_MOS16_PWM = 0x7E17;      // 32279

    /// <summary>
    /// Maps a full 16-bit ID to its display name by exact match, e.g. 0x7F05 returns "RO-AD16_ISO";
    /// any unlisted ID, including RO_BOOTLOAD_ID_RO_SER and RO_BOOTLOAD_ID_RO_CAN, yields an empty
    /// string.
    /// </summary>
    public static string GetProductName(uint moduleID)
    {
        string moduleName = "";
        switch (moduleID)
        {
            case RO_CPU_ID_DA2: moduleName = "RO-DA2_ISO"; break;//32513
            case RO_CPU_ID_AD16_DA4: moduleName = "RO-AD16DA4"; break;//32514
            case RO_CPU_ID_AD16: moduleName = "RO-AD16"; break;//32515
            case RO_CPU_ID_DA4: moduleName = "RO-DA4"; break;//32516
            case RO_CPU_ID_DA8: moduleName = "RO-DA8"; break;//32523
            case RO_CPU_ID_AD16_ISO: moduleName = "RO-AD16_ISO"; break;//32517
            case RO_CPU_ID_STEPPER2: moduleName = "RO-STEPPER2"; break;//32518
            case RO_CPU_ID_O8_R8: moduleName = "RO-O8_R8"; break;//32519
            case RO_CPU_ID_MOS16: moduleName = "RO-MOS16"; break;//32524
            case RO_CPU_ID_MOS16_PWM: moduleName = "RO-MOS-PWM"; break;//32525
            case RO_CPU_ID_R8_UM: moduleName = "RO-R8_UM"; break;//32526
            case RO_CPU_ID_PT100: moduleName = "RO-PT100"; break;//32520
            case RO_CPU_ID_CNT_8: moduleName = "RO-CNT_8"; break;//32521
            case RO_CPU_ID_CNT_IGR: moduleName = "RO-CNT_IGR"; break;//32522
            case RO_BOOTLOAD_ID_RO_AD16DA4: moduleName = "BL:RO_ADDA"; break;//65282
            case RO_BOOTLOAD_ID_RO_DA2_ISO: moduleName = "BL:RO_DA2"; break;//65283
            case RO_BOOTLOAD_ID_RO_STEPPER2: moduleName = "BL:RO_STEP"; break;//65284
            case RO_BOOTLOAD_ID_RO_Ox_Rx: moduleName = "BL:RO_OxRx"; break;//65285
            case RO_BOOTLOAD_ID_RO_PT100: moduleName = "BL:RO_PT100"; break;//65286
            case RO_BOOTLOAD_ID_RO_CNT8: moduleName = "BL:RO_CNT"; break;//65287
            case NET_BOOTLOAD_DEV_ID_DI_DO: moduleName = "BL:NET_DI_DO"; break;//65040            
            case RO_CPU_ID_OUTPUT: moduleName = "RO-DO"; break;//32752
            case RO_CPU_ID_INPUT: moduleName = "RO-DI"; break;//32753            
            case NET_DEV_ID_O8_R8: moduleName = "NET-O8-R8"; break;//32272
            case NET_DEV_ID_OPTO16: moduleName = "NET-OPTO16"; break;//32273
            case NET_DEV_ID_REL16: moduleName = "NET-REL16"; break;//32274
            case NET_DEV_ID_REL8_16A: moduleName = "NET-REL8_16A"; break;//32276
            case NET_DEV_ID_REL8_SAFE: moduleName = "NET-REL8_SAFE"; break;//32277
            case NET_DEV_ID_MOS16: moduleName = "NET-MOS16"; break;//32278
            case NET_DEV_ID_MOS16_PWM: moduleName = "NET-MOS16_PWM"; break;//32279
            default: moduleName = ""; break;            
        }
        
        return moduleName;
    }

    /// <summary>
    /// Answers true only when the main module's ID has 0x01, 0x02 or 0x04 in its top byte, the same
    /// families SubmoduleGetInfos can read; a zero handle returns false without any driver call.
    /// </summary>
    public static bool MainModuleSupportsSubmodules(uint handle)
    {
        uint moduleID;
        bool mSupportsSubMods;
        byte[] data = new byte[20];

        if (handle == 0)
        {
            return false;
        }
        else
        {
            // check if main module supports submodules
            moduleID = DeLib.DeLibNET.DapiSpecialCommand(handle, 1, 13, 0, 0);
            DELIB_UTILITIES.IsError();

            // Only the top byte matters, e.g. 0x02001234 masks to 0x02000000 and yields true,
            // while any 0x03xxxxxx ID yields false.
            switch (moduleID & 0xFF000000)
            {
                case 0x01000000: mSupportsSubMods = true; break;
                case 0x02000000: mSupportsSubMods = true; break;
                case 0x04000000: mSupportsSubMods = true; break;
                default: mSupportsSubMods = false; break;
            }

            return mSupportsSubMods;
        }
    }

    /// <summary>
    /// The main module's family decides which command is sent and how the reply buffer is laid out;
    /// a driver error after the command returns at once with ScanOK false, so a failed call never
    /// decodes the buffer.
    /// </summary>
    public static SubmoduleInfos SubmoduleGetInfos(uint handle, uint submodule_nr, bool update_updates_cfg)
    {        
        uint vmaj0, vmaj1, vmin0, vmin1;
        uint dummy = 0;
        byte[] data = new byte[32];
        byte[] iID2 = new byte[1], iData2 = new byte[1];
        SubmoduleInfos result = new SubmoduleInfos();
        uint moduleID;

        if (handle == 0)
        {
            result.ScanOK = false;
            return result;
        }
        
        // check if main module supports submodules
        moduleID = DeLib.DeLibNET.DapiSpecialCommand(handle, 1, 13, 0, 0);
        DELIB_UTILITIES.IsError();

        switch (moduleID & 0xFF000000)
        {
            case 0x01000000:
            case 0x02000000:
                {
                    // Driver versions below 533 take a different command code with the slot number
                    // in a different argument position, so the request is built to match the
                    // installed library.
                    if (DeLib.DeLibNET.DapiGetDELIBVersion(0, 0) < 533)
                    {
                        DeLib.DeLibNET.DapiSpecialCommandExt(handle, 0xF000F00F, 0xF000F003, submodule_nr, 0, ref dummy, ref dummy, ref dummy, data, 0, iData2, 0, iID2, 0, ref dummy);
                    }
                    else
                    {
                        DeLib.DeLibNET.DapiSpecialCommandExt(handle, 0xF000F00C, submodule_nr, 0, 0, ref dummy, ref dummy, ref dummy, data, 0, iData2, 0, iID2, 0, ref dummy);
                    }
                    if (DeLib.DeLibNET.DapiGetLastError() != 0)
                    {
                        result.ScanOK = false;
                        return result;
                    }

                    // The reply holds only the low byte; OR-ing the family code rebuilds the full
                    // ID, e.g. data[0] = 0x05 gives 0x7F05 and data[1] = 0x02 gives 0xFF02.
                    result.FirmwareID = (uint)(0x7F00 | data[0]);
                    result.BootloaderID = (uint)(0xFF00 | data[1]);
                    result.BootloaderConf = (uint)data[2];
                    result.BootloaderIDXX = (uint)data[3];
                    // Bytes 4 to 7 are ASCII digits for major tens, major units, minor tenths and
                    // minor hundredths; subtracting '0' gives each value, so '0','1','2','3'
                    // becomes 0*10 + 1 + 0.2 + 0.03 = 1.23.
                    vmaj0 = (uint)(data[4] - Convert.ToUInt32('0'));
                    vmaj1 = (uint)(data[5] - Convert.ToUInt32('0'));
                    vmin0 = (uint)(data[6] - Convert.ToUInt32('0'));
                    vmin1 = (uint)(data[7] - Convert.ToUInt32('0'));
                    result.FirmwareCurrent = (float)vmaj0 * 10 + vmaj1 + (float)vmin0 / 10 + (float)vmin1 / 100;

                    result.Name = GetProductName(result.FirmwareID);
                    result.NameBootloader = GetProductName(result.BootloaderID);
                    result.IsInBootloader = false;
                    result.WithoutCPU = false;
                    result.ScanOK = false;                                        
                   
                    // Both low bytes zero is taken as an empty slot and leaves ScanOK false.
                    if ((result.BootloaderID & 0xFF) != 0 || (result.FirmwareID & 0xFF) != 0)
                    {                                                
                        // A firmware low byte below 0x80 marks a module with its own CPU; 0xF0 and
                        // 0xF1, the RO-DO and RO-DI IDs, fall to the else branch.
                        if ((result.FirmwareID & 0xFF) < 0x80) // is module with cpu?
                        {
                            // Bit 0 of the configuration byte clear means the CPU runs its
                            // bootloader, so no firmware version is reported.
                            if (((result.BootloaderConf & 0x01) == 0) && ((result.FirmwareID & 0xFF) < 0x80))
                            {
                                // module is in boot loader mode
                                result.FirmwareCurrent = (float)0;
                                result.IsInBootloader = true;
                            }
                        }
                        else
                        {
                            result.WithoutCPU = true;
                        }

                        result.ScanOK = true;
                    }
                    else
                    {
                        result.ScanOK = false;
                    }

                    break;
                }
            case 0x04000000:
                {
                    // This family returns a fuller record with 16-bit little-endian IDs, and its
                    // version digits sit at bytes 12 to 15, decoded as in the other branch.
                    DeLib.DeLibNET.DapiSpecialCommandExt(handle, 0xF000F00D, submodule_nr, 0, 0, ref dummy, ref dummy, ref dummy, data, 0, iData2, 0, iID2, 0, ref dummy);
                    if (DeLib.DeLibNET.DapiGetLastError() != 0)
                    {
                        result.ScanOK = false;
                        return result;
                    }
                    
                    // E.g. data[4] = 0x10 and data[5] = 0x7E give 0x7E10, which GetProductName
                    // maps to "NET-O8-R8".
                    result.BootloaderID = (uint)data[2] + (uint)data[3] * 256;
                    result.FirmwareID = (uint)data[4] + (uint)data[5] * 256;
                    vmaj0 = (uint)(data[12] - Convert.ToUInt32('0'));
                    vmaj1 = (uint)(data[13] - Convert.ToUInt32('0'));
                    vmin0 = (uint)(data[14] - Convert.ToUInt32('0'));
                    vmin1 = (uint)(data[15] - Convert.ToUInt32('0'));
                    result.FirmwareCurrent = (float)vmaj0 * 10 + vmaj1 + (float)vmin0 / 10 + (float)vmin1 / 100;

                    result.Name = GetProductName(result.FirmwareID);
                    result.NameBootloader = GetProductName(result.BootloaderID);
                    result.WithoutCPU = false;
                    
                    // The reply counts as valid only when byte 31 holds 0x9A; otherwise the IDs
                    // and names already filled stay in the record but ScanOK is false.
                    if (data[31] != 0x9A)
                    {
                        result.ScanOK = false;
                        return result;
                    }
                    else
                    {                        
                        result.ScanOK = true;
                        result.IsInBootloader = false;
                        // Bit 0 of byte 6 marks bootloader mode; unlike the other branch,
                        // FirmwareCurrent keeps its decoded value.
                        if ((data[6] & 0x01) == 1)
                        {
                            // in boot loader mode
                            result.IsInBootloader = true;
                        }                                                
                        return result;
                    }
                }
        }

        // Reached after the 0x01/0x02 branch breaks, or for unlisted families, where the record is
        // still the default with ScanOK false.
        return result;
    }
}
