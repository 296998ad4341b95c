/*
 * Conversions between the byte buffers of the driver and the strings of the forms. Byte buffers
 * hold ASCII text; a text read from a buffer ends at the first NUL byte, so the fixed-size buffers
 * the driver fills (often 256 bytes) give the text without its padding. Hex strings are written in
 * upper case.
 */
using System;
using System.Text;

public class DT_ConvertUtils
{
    // ASCII text of buf[start..start+len), ending at the first NUL
    private static string BytesToText(byte[] buf, int start, int len)
    {
        int end = start;
        while (end < start + len && end < buf.Length && buf[end] != 0)
        {
            end++;
        }
        return Encoding.ASCII.GetString(buf, start, end - start);
    }

    // text of a driver buffer, e.g. a module name or registry value; at most len bytes are read
    public static string ConvertByteArrayToString(byte[] buf, uint len)
    {
        return BytesToText(buf, 0, (int)Math.Min(len, (uint)buf.Length));
    }

    public static string ByteToString(byte[] buf, int start, int len)
    {
        return BytesToText(buf, start, len);
    }

    // ASCII bytes of the text, without a terminating NUL
    public static byte[] ConvertStringToByteArray(string text)
    {
        return Encoding.ASCII.GetBytes(text);
    }

    public static byte[] StringToByte(string text)
    {
        return Encoding.ASCII.GetBytes(text);
    }

    // hex digits without "0x", at least 6 of them: 0x1235 gives "001235", as the
    // last three bytes of a MAC address need (DT_SetMAC)
    public static string ConvertUIntToHexString(uint value)
    {
        return value.ToString("X6");
    }

    // hex coded version: 0x215 gives "2.15", 0x1002 gives "10.02"
    public static string ConvertUIntToHexVersionString(uint version)
    {
        return (version >> 8).ToString("X") + "." + (version & 0xFF).ToString("X2");
    }

    // throws on a string that is not hex
    public static uint ConvertHexStringToUInt(string hex)
    {
        return Convert.ToUInt32(hex, 16);
    }

    // "00C0D5" gives { 0x00, 0xC0, 0xD5 }
    public static byte[] HexToByteArray(string hex)
    {
        byte[] data = new byte[hex.Length / 2];
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
        }
        return data;
    }

    public static string ByteArrayToHexString(byte[] data)
    {
        return BitConverter.ToString(data).Replace("-", "");
    }

    // copy of len bytes of src from start on
    public static byte[] SplitArray(byte[] src, int start, int len)
    {
        byte[] part = new byte[len];
        Array.Copy(src, start, part, 0, len);
        return part;
    }

    // "a.b.c.d" of the field_nr-th 4-byte field of data, counted from 1:
    // 1 gives bytes [0-3] (the IP address of the current TCP configuration)
    public static string Convert4BytesToIPString(byte[] data, int field_nr)
    {
        int pos = (field_nr - 1) * 4;
        return data[pos] + "." + data[pos + 1] + "." + data[pos + 2] + "." + data[pos + 3];
    }

    public static string ByteToIPString(byte[] data)
    {
        return Convert4BytesToIPString(data, 1);
    }

    // "00:C0:D5:12:34:56"
    public static string ByteToMacString(byte[] data)
    {
        return BitConverter.ToString(data, 0, 6).Replace("-", ":");
    }

    // 4 bytes of "a.b.c.d", null if it has not 4 numbers of 0..255
    public static byte[] IPStringToByte(string ip)
    {
        string[] parts = ip.Split('.');
        byte[] data = new byte[4];
        if (parts.Length != 4)
        {
            return null;
        }
        for (int i = 0; i < 4; i++)
        {
            if (!byte.TryParse(parts[i], out data[i]))
            {
                return null;
            }
        }
        return data;
    }

    // 6 bytes of "00:C0:D5:12:34:56", "00-C0-D5-12-34-56" or "00C0D5123456", null on bad input
    public static byte[] MacStringToByte(string mac)
    {
        string hex = mac.Replace(":", "").Replace("-", "");
        if (hex.Length != 12)
        {
            return null;
        }
        try
        {
            return HexToByteArray(hex);
        }
        catch (Exception)
        {
            return null;
        }
    }
}
