/*
 * Identifies the submodules behind a main module through the DELIB driver and turns their IDs into
 * display names. MainModuleSupportsSubmodules and SubmoduleGetInfos both send the same special
 * command and use the top byte of its result to pick the bus protocol. SubmoduleGetInfos then
 * reads one submodule's identity over that protocol and fills a SubmoduleInfos record. Every ID it
 * reads passes through GetProductName, which maps the RO, NET and COS constants to product or
 * bootloader names. Nothing is kept between calls, so each query stands alone for the given handle
 * and submodule number.
 */
using System;

public class DT_SUBMODULE_UTILITIES
{
    /// <summary>
    /// Result of one SubmoduleGetInfos call; a fresh value starts with every flag false, every ID
    /// zero and both names null, which is what a caller gets back when an early return leaves
    /// fields unset.
    /// </summary>
    public struct SubmoduleInfos
    {
        /// <summary>
        /// True only when a protocol branch accepts the reply; a zero handle also sets it true,
        /// with every other field left at its default.
        /// </summary>
        public bool ScanOK;

        /// <summary>
        /// Module type as read from the submodule: on the serial protocol it is rebuilt as 0x7f00
        /// plus one reply byte, on NET it is 16 bits little-endian, and on CANopen it is the raw
        /// value of object 0x5f00 sub-index 3.
        /// </summary>
        public uint FirmwareID;
        /// <summary>
        /// Firmware version built from four ASCII digits as dd.dd, so digits 1, 2, 3, 4 give
        /// (1000+200+30+4)/100 = 12.34; the serial branch sets it to 0 when the module sits in its
        /// bootloader.
        /// </summary>
        public float FirmwareCurrent;
        /// <summary>
        /// Empty when GetProductName has no match for FirmwareID, and null after an early return.
        /// </summary>
        public string Name;
        public string NameBootloader;

        /// <summary>
        /// Filled on every protocol; the serial branch composes it as 0xff00 plus one reply byte.
        /// </summary>
        public uint BootloaderID;
        /// <summary>
        /// Only the serial branch fills BootloaderIDXX and BootloaderConf, from reply bytes 3 and
        /// 2; bit 0 of BootloaderConf clear marks bootloader mode there.
        /// </summary>
        public uint BootloaderIDXX;
        public uint BootloaderConf;

        /// <summary>
        /// Derived per protocol: serial from BootloaderConf bit 0, NET from reply byte 6 bit 0,
        /// CANopen from a module state of 1.
        /// </summary>
        public bool IsInBootloader;
        /// <summary>
        /// Set true only on the serial protocol, when the low byte of FirmwareID is 0x80 or higher.
        /// </summary>
        public bool WithoutCPU;
    };

    /// <summary>
    /// Max nr of submodules for one main module
    /// </summary>
    public const uint MAX_NR_OF_SUBMODULES = 16;

    /* CPU IDs of submodules in RO protocol */
    public const uint RO_BOOTLOAD_ID_RO_SER = 0xff00;		// RO-SER-IO
    /// <summary>
    /// SubmoduleGetInfos forms serial bootloader IDs as 0xff00 plus reply byte 1, so these differ
    /// only in their low byte; RO_SER and RO_CAN have no case in GetProductName and map to an empty
    /// name.
    /// </summary>
    public const uint RO_BOOTLOAD_ID_RO_CAN = 0xff01;		// RO-CAN-IO
    public const uint RO_BOOTLOAD_ID_RO_AD16DA4 = 0xff02;	// RO-AD16DA4
    public const uint RO_BOOTLOAD_ID_RO_DA2_ISO = 0xff03;	// RO-DA2_ISO
    public const uint RO_BOOTLOAD_ID_RO_STEPPER2 = 0xff04;	// RO-STEPPER2
    public const uint RO_BOOTLOAD_ID_RO_Ox_Rx = 0xff05;	// RO-Ox_Rx
    public const uint RO_BOOTLOAD_ID_RO_PT100 = 0xff06;	// RO-PT100
    public const uint RO_BOOTLOAD_ID_RO_CNT8 = 0xff07;		// RO-CNT8

    /// <summary>
    /// Serial firmware IDs are 0x7f00 plus reply byte 0, so only the low byte of each of these
    /// travels over the serial protocol.
    /// </summary>
    public const uint RO_CPU_ID_DA2 = 0x7f01;	// RO-DA2_ISO
    public const uint RO_CPU_ID_AD16_DA4 = 0x7f02;	// RO-AD16DA4
    public const uint RO_CPU_ID_AD16 = 0x7f03;	// RO-AD16
    public const uint RO_CPU_ID_DA4 = 0x7f04;	// RO-DA4
    public const uint RO_CPU_ID_AD16_ISO = 0x7f05;	// RO-AD16_ISO
    public const uint RO_CPU_ID_STEPPER2 = 0x7f06;	// RO-STEPPER2
    public const uint RO_CPU_ID_O8_R8 = 0x7f07;	// RO-O8_R8
    public const uint RO_CPU_ID_PT100 = 0x7f08;	// RO-PT100
    public const uint RO_CPU_ID_CNT_8 = 0x7f09;	// RO-CNT8
    public const uint RO_CPU_ID_CNT_IGR = 0x7f0a;	// RO-CNT_IGR
    public const uint RO_CPU_ID_DA8 = 0x7f0b;	// RO-DA8 (via I2C RO_DA4)
    public const uint RO_CPU_ID_MOS16 = 0x7f0c;	// RO-MOS16
    public const uint RO_CPU_ID_MOS16_PWM = 0x7f0d;	// RO-MOS16_PWM
    public const uint RO_CPU_ID_R8_UM = 0x7f0e;	// RO-R8_UM
    /// <summary>
    /// RO_CPU_ID_OUTPUT and RO_CPU_ID_INPUT have low bytes 0xf0 and 0xf1, at or above 0x80, so a
    /// serial scan reporting them sets WithoutCPU.
    /// </summary>
    public const uint RO_CPU_ID_OUTPUT = 0x7ff0;	// RO_OUTPUT
    public const uint RO_CPU_ID_INPUT = 0x7ff1;	// RO_INPUT

	/* Bootloader IDs in COS protocol */
    public const uint COS_BOOTLOAD_DEV_ID_DI_DO = 0x102fe10;	// COS-DIDO
    /// <summary>
    /// Each COS bootloader ID is the NET one plus 0x1020000, e.g. 0xfe10 + 0x1020000 = 0x102fe10.
    /// </summary>
    public const uint COS_BOOTLOAD_DEV_ID_AD_DA = 0x102fe11;	// COS-ADDA
    public const uint COS_BOOTLOAD_DEV_ID_TEMP = 0x102fe12;	// COS-TEMP
    public const uint COS_BOOTLOAD_DEV_ID_AD16 = 0x102fe13;	// COS-AD16

    /* Bootloader IDs in NET protocol */
    public const uint NET_BOOTLOAD_DEV_ID_DI_DO = 0xfe10;   // NET-DIDO
    public const uint NET_BOOTLOAD_DEV_ID_AD_DA = 0xfe11;   // NET-ADDA
    public const uint NET_BOOTLOAD_DEV_ID_TEMP = 0xfe12;    // NET-TEMP
    public const uint NET_BOOTLOAD_DEV_ID_AD16 = 0xfe13;    // NET-AD16

	/* Device IDs for network protocol boards */
	public const uint NET_DEV_ID_O8_R8 =		0x7e10;
	/// <summary>
	/// COS device IDs follow the same rule, 0x7e10 + 0x1020000 = 0x1027e10, so a 16-bit NET ID and
	/// its COS counterpart never collide in GetProductName's switch.
	/// </summary>
	public const uint COS_DEV_ID_O8_R8 =		0x1027e10;
	public const uint NET_DEV_ID_OPTO16 =	    0x7e11;
	public const uint NET_DEV_ID_REL16 =		0x7e12;
	public const uint NET_DEV_ID_REL16_NEU =	0x7e13;
	public const uint COS_DEV_ID_REL16_NEU =	0x1027e13;
    public const uint NET_DEV_ID_REL4_10A =     0x7e14;
    public const uint COS_DEV_ID_REL4_10A =		0x1027e14;
	public const uint NET_DEV_ID_REL8_SAFE =	0x7e15;
	public const uint NET_DEV_ID_MOS16 =		0x7e16;
	public const uint NET_DEV_ID_MOS16_PWM =	0x7e17;
	public const uint NET_DEV_ID_DIO8 =			0x7e18;
	public const uint COS_DEV_ID_DIO8 =			0x1027e18;
    public const uint NET_DEV_ID_AD2_18 =       0x7e20;
    public const uint NET_DEV_ID_AD2_16 =       0x7e21;
    public const uint NET_DEV_ID_DA2_ISO =      0x7e22;
    public const uint NET_DEV_ID_DA4_8 =        0x7e23;
    public const uint NET_DEV_ID_TEMP4 =        0x7e24;

    public const uint NET_DEV_ID_AD16_16 =      0x7e30;
    public const uint NET_DEV_ID_AD16_18 =      0x7e31;

    /// <summary>
    /// Converts the submodule moduleID into a string that containes the product name.
    /// </summary>
    public static string GetProductName(uint moduleID)
    {
        // Any ID without a case, such as 0 from a reply with no data, falls to default and yields
        // an empty string, never null.
        string retStr="";


        // One flat switch serves all three protocols because the RO, NET and COS ID ranges are
        // disjoint, e.g. 0x7f02 is RO-AD16DA4 while 0x7e10 is NET-O8-R8.
        switch (moduleID)
        {
            //**********************************************************
            // RO cpu IDs
            //**********************************************************
            case RO_CPU_ID_DA2:
                retStr = "RO-DA2_ISO";
                break;
            case RO_CPU_ID_AD16_DA4:
                retStr = "RO-AD16DA4";
                break;
            case RO_CPU_ID_AD16:
                retStr = "RO-AD16";
                break;
            case RO_CPU_ID_DA4:
                retStr = "RO-DA4";
                break;
            case RO_CPU_ID_DA8:
                retStr = "RO-DA8";
                break;
            case RO_CPU_ID_AD16_ISO:
                retStr = "RO-AD16_ISO";
                break;
            case RO_CPU_ID_STEPPER2:
                retStr = "RO-STEPPER2";
                break;
            case RO_CPU_ID_O8_R8:
                retStr = "RO-O8_R8";
                break;
            case RO_CPU_ID_MOS16:
                retStr = "RO-MOS16";
                break;
            case RO_CPU_ID_MOS16_PWM:
                retStr = "RO-MOS-PWM";
                break;
            case RO_CPU_ID_R8_UM:
                retStr = "RO-R8_UM";
                break;
            case RO_CPU_ID_PT100:
                retStr = "RO-PT100";
                break;
            case RO_CPU_ID_CNT_8:
                retStr = "RO-CNT_8";
                break;
            case RO_CPU_ID_CNT_IGR:
                retStr = "RO-CNT_IGR";
                break;
            case RO_CPU_ID_OUTPUT:
                retStr = "RO-DO";
                break;
            case RO_CPU_ID_INPUT:
                retStr = "RO-DI";
                break;

            //**********************************************************
            // NET device IDs
            //**********************************************************
            case NET_DEV_ID_O8_R8:
                retStr = "NET-O8-R8";
                break;
            case NET_DEV_ID_OPTO16:
                retStr = "NET-OPTO16";
                break;
            case NET_DEV_ID_REL16:
                retStr = "NET-REL16";
                break;
            case NET_DEV_ID_REL4_10A:
                retStr = "NET-REL4_10A";
                break;
            // Shares its name with NET_DEV_ID_REL16, so the two device IDs can't be told apart by
            // the returned string.
            case NET_DEV_ID_REL16_NEU:
                retStr = "NET-REL16";
                break;
            case NET_DEV_ID_REL8_SAFE:
                retStr = "NET-REL8_SAFE";
                break;
            case NET_DEV_ID_MOS16:
                retStr = "NET-MOS16";
                break;
            case NET_DEV_ID_MOS16_PWM:
                retStr = "NET-PWM16";
                break;
            case NET_DEV_ID_DIO8:
                retStr = "NET-DIO8";
                break;
            case NET_DEV_ID_AD2_16:
                retStr = "NET-AD2_16_ISO";
                break;
            case NET_DEV_ID_AD2_18:
                retStr = "NET-AD2_18_ISO";
                break;
            case NET_DEV_ID_DA2_ISO:
                retStr = "NET-DA2_ISO";
                break;
            case NET_DEV_ID_DA4_8:
                retStr = "NET-DA4/8";
                break;
            case NET_DEV_ID_TEMP4:
                retStr = "NET-TEMP4";
                break;
            case NET_DEV_ID_AD16_16:
                retStr = "NET-AD16_16";
                break;
            case NET_DEV_ID_AD16_18:
                retStr = "NET-AD16_18";
                break;

            //**********************************************************
            // RO bootldr IDs
            //**********************************************************
            case RO_BOOTLOAD_ID_RO_AD16DA4:
                retStr = "BL:RO_ADDA";
                break;
            case RO_BOOTLOAD_ID_RO_DA2_ISO:
                retStr = "BL:RO_DA2";
                break;
            case RO_BOOTLOAD_ID_RO_STEPPER2:
                retStr = "BL:RO_STEP";
                break;
            case RO_BOOTLOAD_ID_RO_Ox_Rx:
                retStr = "BL:RO_OxRx";
                break;
            case RO_BOOTLOAD_ID_RO_PT100:
                retStr = "BL:RO_PT100";
                break;
            case RO_BOOTLOAD_ID_RO_CNT8:
                retStr = "BL:RO_CNT";
                break;

            //**********************************************************
            // COS device IDs
            //**********************************************************
            case COS_DEV_ID_O8_R8:
                retStr = "COS-O8-R8";
                break;

            case COS_DEV_ID_REL4_10A:
                retStr = "COS-REL4_10A";
                break;
            case COS_DEV_ID_REL16_NEU:
                retStr = "COS-REL16";
                break;
            case COS_DEV_ID_DIO8:
                retStr = "COS-DIO8";
                break;

            // Listed among the COS cases but matches 0xfe10, the NET DIDO bootloader value.
            case NET_BOOTLOAD_DEV_ID_DI_DO:
                retStr = "BL:NET_DIDO";
                break;

            //**********************************************************
            // NET bootldr IDs
            //**********************************************************
            case NET_BOOTLOAD_DEV_ID_AD_DA:
                retStr = "BL:NET_ADDA";
                break;
            case NET_BOOTLOAD_DEV_ID_AD16:
                retStr = "BL:NET_AD16";
                break;
            case NET_BOOTLOAD_DEV_ID_TEMP:
                retStr = "BL:NET_TEMP";
                break;

            //**********************************************************
            // COS bootldr IDs
            //**********************************************************
            case COS_BOOTLOAD_DEV_ID_DI_DO:
                retStr = "BL:COS_DIDO";
                break;
            case COS_BOOTLOAD_DEV_ID_AD_DA:
                retStr = "BL:COS_ADDA";
                break;
            case COS_BOOTLOAD_DEV_ID_AD16:
                retStr = "BL:COS_AD16";
                break;
            case COS_BOOTLOAD_DEV_ID_TEMP:
                retStr = "BL:COS_TEMP";
                break;

            default:
                retStr = "";
                break;
        };

        return retStr;
    }

    //***********************************************************************
    // MainModuleSupportsSubmodules
    //***********************************************************************
    public static bool MainModuleSupportsSubmodules(uint handle)
    {
        uint returnValue;

        byte[] buf = new byte[20];            // allocate array of type byte

        // A zero handle returns false before any DELIB call is made.
        if (handle == 0)
        {
            return false;
        }

        // Same query that SubmoduleGetInfos starts with; only the top byte of the 32-bit result
        // matters here.
        returnValue = DeLib.DeLibNET.DapiSpecialCommand(handle, 1, 13, 0, 0);
        DELIB_UTILITIES.IsError();		// Check for errorcode

        // Top byte 0x01 or 0x02 is the serial protocol, 0x04 NET and 0x06 CANopen, the same values
        // SubmoduleGetInfos branches on; e.g. 0x04001234 masks to 0x04000000 and returns true,
        // while any other top byte returns false.
        switch (returnValue & 0xff000000)
        {
            case 0x01000000:
            case 0x02000000:
            case 0x04000000:
            case 0x06000000:
                return true;

            default:
                return false;
        }
    }

    //***********************************************************************
    // SubmoduleGetInfos
    //***********************************************************************
    public static SubmoduleInfos SubmoduleGetInfos(uint handle, uint submodule_nr, bool update_updates_cfg)
    {
        uint returnValue;
        uint ret_val;

        byte[] buf = new byte[32];    // allocate array of type byte
        uint st_cpu_id, dev_nr, rev, beta;
        byte[] dummy = new byte[1];
        uint tmp = 0;

        // Starts at defaults so early returns carry ScanOK false and null names.
        SubmoduleInfos modInfo = new SubmoduleInfos();

        // A zero handle returns at once with ScanOK false and all IDs zero.
        if (handle == 0)
        {
            modInfo.ScanOK = false;
            return modInfo;
        }

        returnValue = DeLib.DeLibNET.DapiSpecialCommand(handle, 1, 13, 0, 0);
        DELIB_UTILITIES.IsError();		// Check for errorcode

        // A top byte outside 0x01, 0x02, 0x04 and 0x06 matches no case, so the record comes back
        // untouched with ScanOK false.
        switch (returnValue & 0xff000000)
        {
            //*********************
            // SERIAL main module
            //*********************
            case 0x01000000:
            case 0x02000000:
                // DELIB versions below 533 take the older command form with the submodule number
                // as third argument, newer ones use command 0xf0000014; both fill buf, of which
                // bytes 0 to 7 are read below.
                if (DeLib.DeLibNET.DapiGetDELIBVersion(0, 0) < 533)
                {
                    DeLib.DeLibNET.DapiSpecialCommandExt(handle, 0xf00000ff, 0xf0001003, submodule_nr, 0, ref tmp, ref tmp, ref tmp,
                        buf, 0, dummy, 0, dummy, 0, ref tmp);
                }
                else
                {
                    DeLib.DeLibNET.DapiSpecialCommandExt(handle, 0xf0000014, submodule_nr, 0, 0, ref tmp, ref tmp, ref tmp,
                        buf, 0, dummy, 0, dummy, 0, ref tmp);
                }
                // Failure is read from DELIB's last-error state and cleared so the next DELIB call
                // or check doesn't see it again.
                if (DeLib.DeLibNET.DapiGetLastError() != 0)
                {
                    DeLib.DeLibNET.DapiClearLastError();
                    modInfo.ScanOK = false;
                    return modInfo;
                }

                // Only the low byte of each ID comes over the wire; e.g. buf[0] = 0x05 gives
                // 0x7f05, which GetProductName names RO-AD16_ISO.
                modInfo.FirmwareID = (uint)(0x7f00 | buf[0]);
                modInfo.BootloaderID = (uint)(0xff00 | buf[1]);
                modInfo.BootloaderConf = buf[2];
                modInfo.BootloaderIDXX = buf[3];
                // Version bytes are ASCII digits; a byte below '0' wraps around in the unsigned
                // subtraction and gives a large value.
                dev_nr = (uint)(buf[4] - Convert.ToUInt32('0'));
                rev = (uint)(buf[5] - Convert.ToUInt32('0'));
                beta = (uint)(buf[6] - Convert.ToUInt32('0'));
                st_cpu_id = (uint)(buf[7] - Convert.ToUInt32('0'));
                modInfo.FirmwareCurrent = (float)((dev_nr * 1000) + (rev * 100) + (beta * 10) + st_cpu_id) / 100;
                modInfo.Name = GetProductName(modInfo.FirmwareID);
                modInfo.NameBootloader = GetProductName(modInfo.BootloaderID);
                modInfo.IsInBootloader = false;
                modInfo.WithoutCPU = false;
                // ScanOK is reset here and becomes true only through the check below.
                modInfo.ScanOK = false;

                // A reply with both low ID bytes zero is rejected; a nonzero byte in either one is
                // accepted.
                if ((modInfo.BootloaderID & 0xff) != 0 || (modInfo.FirmwareID & 0xff) != 0)
                {
                    // A low byte below 0x80 is a module with firmware, and bit 0 of BootloaderConf
                    // clear then means it runs its bootloader, so its version is zeroed; e.g.
                    // buf[0] = 0x03 with buf[2] = 0x00 gives IsInBootloader true and
                    // FirmwareCurrent 0.
                    if ((modInfo.FirmwareID & 0xff) < 0x80)
                    {
                        if ((modInfo.BootloaderConf & 0x1) == 0
                           && (modInfo.FirmwareID & 0xff) < 0x80)
                        {
                            modInfo.FirmwareCurrent = 0;
                            modInfo.IsInBootloader = true;
                        }
                    }
                    else
                    {
                        // A low byte of 0x80 or above marks a module without CPU and keeps the
                        // parsed version.
                        modInfo.WithoutCPU = true;
                    }

                    modInfo.ScanOK = true;
                }
                else
                {
                    modInfo.ScanOK = false;
                }
                break;

            //****************************
            // NET-PROTOCOL main module
            //****************************
            case 0x04000000:
                // The NET reply uses the whole 32-byte buffer: IDs in bytes 2 to 5, state in byte
                // 6, version digits in 12 to 15 and a check byte in 31.
                DeLib.DeLibNET.DapiSpecialCommandExt(handle, 0xf0000015, submodule_nr, 0, 0, ref tmp, ref tmp, ref tmp,
                        buf, 0, dummy, 0, dummy, 0, ref tmp);
                if (DeLib.DeLibNET.DapiGetLastError() != 0)
                {
                    DeLib.DeLibNET.DapiClearLastError();
                    modInfo.ScanOK = false;
                    return modInfo;
                }

                // Both IDs are 16-bit little-endian: buf[4] = 0x10 and buf[5] = 0x7e give 0x7e10,
                // NET-O8-R8.
                modInfo.BootloaderID = (uint)(buf[2] | ((uint)buf[3] << 8));
                modInfo.FirmwareID = (uint)(buf[4] | ((uint)buf[5] << 8));
                dev_nr = (uint)(buf[12] - Convert.ToUInt32('0'));
                rev = (uint)(buf[13] - Convert.ToUInt32('0'));
                beta = (uint)(buf[14] - Convert.ToUInt32('0'));
                st_cpu_id = (uint)(buf[15] - Convert.ToUInt32('0'));
                modInfo.FirmwareCurrent = (float)((dev_nr * 1000) + (rev * 100) + (beta * 10) + st_cpu_id) / 100;
                modInfo.Name = GetProductName(modInfo.FirmwareID);
                modInfo.NameBootloader = GetProductName(modInfo.BootloaderID);
                modInfo.WithoutCPU = false;

                // Byte 31 must equal 0x9a for the reply to count; otherwise ScanOK is false while
                // the parsed IDs, names and version stay in the record.
                if (buf[31] != 0x9a)
                {
                    modInfo.ScanOK = false;
                }
                else
                {
                    modInfo.ScanOK = true;
                    // Bit 0 of byte 6 set means bootloader mode; unlike the serial branch, the
                    // version is not zeroed here.
                    modInfo.IsInBootloader = false;
                    if ((buf[6] & 0x01) == 0x01)
                    {
                        modInfo.IsInBootloader = true;
                    }
                }
                break;

            //*********************
            // CANOpen main module
            //*********************
            case 0x06000000:
                // Only submodule 0 is queried on CANopen; any higher number returns ScanOK false
                // without a bus call.
                if (submodule_nr >= 1)
                {
                    modInfo.ScanOK = false;
                    return modInfo;
                }

                // The 0x16/0x2 calls read an object dictionary entry given as index and sub-index;
                // the result of the first call here is overwritten by the vendor read before it is
                // used.
                ret_val = DeLib.DeLibNET.DapiSpecialCommand(handle, 0x16, 0x1, 0, 0);
                ret_val = DeLib.DeLibNET.DapiSpecialCommand(handle, 0x16, 0x2, 0x1018, 0x1);
                // Each read is followed by an error check, and a failure shows a modal message box
                // and returns ScanOK false, so a scan can stop partway with some fields already
                // set.
                if ((returnValue = DELIB_UTILITIES.IsErrorWithCode()) != 0)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Error while reading CANopen VendorID (0x1018:1) - ErrorCode=0x{0}", returnValue.ToString("X")));
                    modInfo.ScanOK = false;
                    return modInfo;
                }
                // The vendor value must equal 0x44f or the scan stops with ScanOK false.
                if (ret_val != 0x44f)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Selected module is no EVNOLIO CANopen module - VendorID=0x{0} (expected:0x44F)", ret_val.ToString("X")));
                    modInfo.ScanOK = false;
                    return modInfo;
                }

                // The product code from 0x1018:2 is stored as BootloaderID and the module type
                // from 0x5f00:3 as FirmwareID, and both are named through GetProductName.
                modInfo.BootloaderID = DeLib.DeLibNET.DapiSpecialCommand(handle, 0x16, 0x2, 0x1018, 0x2);
                if ((returnValue = DELIB_UTILITIES.IsErrorWithCode()) != 0)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Error while reading CANopen ProductCode (0x1018:2) - ErrorCode=0x{0}", returnValue.ToString("X")));
                    modInfo.ScanOK = false;
                    return modInfo;
                }

                modInfo.FirmwareID = DeLib.DeLibNET.DapiSpecialCommand(handle, 0x16, 0x2, 0x5f00, 0x3);
                if ((returnValue = DELIB_UTILITIES.IsErrorWithCode()) != 0)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Error while reading CANopen ModuleType (0x5f00:3) - ErrorCode=0x{0}", returnValue.ToString("X")));
                    modInfo.ScanOK = false;
                    return modInfo;
                }

                ret_val = DeLib.DeLibNET.DapiSpecialCommand(handle, 0x16, 0x2, 0x1018, 0x3);
                if ((returnValue = DELIB_UTILITIES.IsErrorWithCode()) != 0)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Error while reading CANopen RevisionNumber (0x1018:3) - ErrorCode=0x{0}", returnValue.ToString("X")));
                    modInfo.ScanOK = false;
                    return modInfo;
                }
                // The revision packs four ASCII digits lowest byte first: 0x34333231 gives 1, 2,
                // 3, 4 and thus 12.34.
                dev_nr = (uint)((ret_val & 0xff) - Convert.ToUInt32('0'));
                rev = (uint)(((ret_val >> 8) & 0xff) - Convert.ToUInt32('0'));
                beta = (uint)(((ret_val >> 16) & 0xff) - Convert.ToUInt32('0'));
                st_cpu_id = (uint)(((ret_val >> 24) & 0xff) - Convert.ToUInt32('0'));
                modInfo.FirmwareCurrent = (float)((dev_nr * 1000) + (rev * 100) + (beta * 10) + st_cpu_id) / 100;
                modInfo.Name = GetProductName(modInfo.FirmwareID);
                modInfo.NameBootloader = GetProductName(modInfo.BootloaderID);
                modInfo.WithoutCPU = false;

                ret_val = DeLib.DeLibNET.DapiSpecialCommand(handle, 0x16, 0x2, 0x5f00, 0x1);
                if ((returnValue = DELIB_UTILITIES.IsErrorWithCode()) != 0)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Error while reading CANopen ModuleState (0x5f00:1) - ErrorCode=0x{0}", returnValue.ToString("X")));
                    modInfo.ScanOK = false;
                    return modInfo;
                }
                // Module state 2 sets IsInBootloader false and state 1 sets it true; any other
                // state returns ScanOK false with the IDs, names and version already filled.
                if (ret_val == 2)
                {
                    modInfo.ScanOK = true;
                    modInfo.IsInBootloader = false;
                }
                else if (ret_val == 1)
                {
                    modInfo.ScanOK = true;
                    modInfo.IsInBootloader = true;
                }
                else
                {
                    modInfo.ScanOK = false;
                    return modInfo;
                }
                break;
        }

        return modInfo;
    }
}
