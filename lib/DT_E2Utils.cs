/*
 * Settings of a module kept in its EEPROM, so the module starts with them after a power cycle.
 * The EEPROM image (1024 bytes) is read with the driver command 0xF0000016 and written back with
 * 0xF0000017, both with parameter 2, as the CAN and watchdog configuration do; a function changes
 * only its own bytes of the image.
 */
using System;
using DeLib;

public class DT_E2Utils
{
    private const UInt32 DAPI_SPECIAL_CMDEXT_EEPROM_READ = 0xF0000016;
    private const UInt32 DAPI_SPECIAL_CMDEXT_EEPROM_WRITE = 0xF0000017;
    private const UInt32 EEPROM_PAR = 2;
    private const int EEPROM_SIZE = 1024;

    // reads the image, lets change() alter it and writes it back; 0 = OK, else the driver error
    private static UInt32 E2Change(UInt32 handle, Action<byte[]> change)
    {
        UInt32 dummy = 0;
        byte[] image = new byte[EEPROM_SIZE];
        byte[] unused = new byte[1];
        UInt32 ret = DeLibNET.DapiSpecialCommandExt(handle, DAPI_SPECIAL_CMDEXT_EEPROM_READ, EEPROM_PAR, 0, 0, ref dummy, ref dummy, ref dummy, image, 0, unused, 0, unused, 0, ref dummy);
        if (ret == 0)
        {
            ret = DELIB_UTILITIES.IsErrorWithCode();
        }
        if (ret != 0)
        {
            return ret;
        }
        change(image);
        ret = DeLibNET.DapiSpecialCommandExt(handle, DAPI_SPECIAL_CMDEXT_EEPROM_WRITE, EEPROM_PAR, 0, 0, ref dummy, ref dummy, ref dummy, image, 0, unused, 0, unused, 0, ref dummy);
        if (ret == 0)
        {
            ret = DELIB_UTILITIES.IsErrorWithCode();
        }
        return ret;
    }

    public class RO
    {
        /// <summary>
        /// 48-bit counter channels: the start mode of channel ch is the 32-bit value (low byte
        /// first) at byte 4 * ch of the EEPROM image.
        /// </summary>
        public class CNT48
        {
            public const UInt32 MODE_DEFAULT = 0;

            private static UInt32 E2ChannelModeWrite(UInt32 handle, UInt32 ch, UInt32 mode)
            {
                return E2Change(handle, image => Array.Copy(BitConverter.GetBytes(mode), 0, image, (int)ch * 4, 4));
            }

            // stores the current mode of channel ch as its start mode
            public static UInt32 E2ChannelConfigSave(UInt32 handle, UInt32 ch)
            {
                UInt32 mode = DeLibNET.DapiCnt48ModeGet(handle, ch);
                UInt32 ret = DELIB_UTILITIES.IsErrorWithCode();
                if (ret != 0)
                {
                    return ret;
                }
                return E2ChannelModeWrite(handle, ch, mode);
            }

            // stores the default mode as start mode of channel ch
            public static UInt32 E2ChannelConfigLoad(UInt32 handle, UInt32 ch)
            {
                return E2ChannelModeWrite(handle, ch, MODE_DEFAULT);
            }
        }
    }
}
