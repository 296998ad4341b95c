/*
 * Checks and formats the text the user types into the Ethernet forms. The checks return 0 when the
 * text is valid and 1 when it is not, like the other dt_* functions.
 */
using System;
using System.Text.RegularExpressions;

public class DT_StringUtils
{
    private const UInt32 RETURN_OK = 0;
    private const UInt32 RETURN_ERROR = 1;

    // dotted IPv4 address, e.g. "192.168.1.1"
    public static UInt32 dt_check_string_is_ip(string text)
    {
        return Regex.IsMatch(text, @"^\d{1,3}(\.\d{1,3}){3}$") && DT_ConvertUtils.IPStringToByte(text) != null ? RETURN_OK : RETURN_ERROR;
    }

    // host name of labels of letters, digits and '-' (not at the start or end of a label),
    // separated by dots, at most 255 characters
    public static UInt32 dt_check_string_is_hostname(string text)
    {
        if (text.Length > 255)
        {
            return RETURN_ERROR;
        }
        return Regex.IsMatch(text, @"^[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?(\.[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?)*$") ? RETURN_OK : RETURN_ERROR;
    }

    // decimal number with min <= value <= max; (0, 0) accepts exactly 0
    public static UInt32 dt_check_string_is_valid_numeric(string text, UInt32 min, UInt32 max)
    {
        UInt32 value;
        if (!Regex.IsMatch(text, @"^\d+$") || !UInt32.TryParse(text, out value))
        {
            return RETURN_ERROR;
        }
        return (value >= min && value <= max) ? RETURN_OK : RETURN_ERROR;
    }

    // "00C0D5123456" gives "00:C0:D5:12:34:56"
    public static UInt32 dt_convert_string_to_mac_addr_string(string mac, ref string mac_formated)
    {
        byte[] data = DT_ConvertUtils.MacStringToByte(mac);
        if (data == null)
        {
            return RETURN_ERROR;
        }
        mac_formated = DT_ConvertUtils.ByteToMacString(data);
        return RETURN_OK;
    }
}
