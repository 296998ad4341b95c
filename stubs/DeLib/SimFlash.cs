// Stand-in for the vendor's DELIB driver (namespace DeLib): the submodules behind a simulated main
// module and the flash files it is programmed from.
//
// A submodule is given in modules.txt as subN=BOOTLOADER_ID:FIRMWARE_ID:X.YZ (slot N = 0..15) and
// answers the submodule info commands of its main module (8-byte block of the serial protocol or
// 32-byte block of the NET protocol, after the main module's hw=0x01/0x02 or 0x04 top byte).
// A flash file is Intel HEX (.hex) or Motorola S-records (.mot, .srec, ...); its data carries the
// firmware version as the ASCII text "VERSION:X.YZ", which the programmed module runs afterwards.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DeLib
{
    internal class SimSubmodule
    {
        public uint bootloaderId;
        public uint firmwareId;
        public string firmware;
        public bool inBootloader;      // set by "prepare for programming", cleared by programming it

        public static SimSubmodule Parse(string value)
        {
            string[] p = value.Split(':');
            SimSubmodule s = new SimSubmodule();
            s.bootloaderId = Convert.ToUInt32(p[0].Replace("0x", ""), 16);
            s.firmwareId = Convert.ToUInt32(p[1].Replace("0x", ""), 16);
            s.firmware = p[2];
            return s;
        }

        /// <summary>Version X.YZ as four ASCII digits: 1.05 gives "0105".</summary>
        byte[] VersionDigits()
        {
            uint v = (uint)Math.Round(double.Parse(firmware, CultureInfo.InvariantCulture) * 100);
            return Encoding.ASCII.GetBytes(v.ToString("0000"));
        }

        /// <summary>Serial protocol: firmware ID low byte, bootloader ID low byte, config (bit 0 set = firmware runs), 0, version digits.</summary>
        public void InfoSerial(byte[] buf)
        {
            buf[0] = (byte)firmwareId;
            buf[1] = (byte)bootloaderId;
            buf[2] = (byte)(inBootloader ? 0 : 1);
            buf[3] = 0;
            Array.Copy(VersionDigits(), 0, buf, 4, 4);
        }

        /// <summary>NET protocol: bootloader ID [2-3] and firmware ID [4-5] little-endian, state [6] (bit 0 bootloader), version digits [12-15], check byte 0x9A [31].</summary>
        public void InfoNet(byte[] buf)
        {
            buf[2] = (byte)bootloaderId;
            buf[3] = (byte)(bootloaderId >> 8);
            buf[4] = (byte)firmwareId;
            buf[5] = (byte)(firmwareId >> 8);
            buf[6] = (byte)(inBootloader ? 1 : 0);
            Array.Copy(VersionDigits(), 0, buf, 12, 4);
            buf[31] = 0x9A;
        }
    }

    internal class SimFlashFile
    {
        public List<uint> addresses = new List<uint>();
        public List<byte[]> data = new List<byte[]>();
        public string version;

        /// <summary>The data records of the file; null when a record or its checksum is wrong or no version is found.</summary>
        public static SimFlashFile Read(string path)
        {
            SimFlashFile f = new SimFlashFile();
            StringBuilder text = new StringBuilder();
            try
            {
                foreach (string raw in File.ReadAllLines(path))
                {
                    string line = raw.Trim();
                    if (line.Length == 0)
                        continue;
                    byte[] b = FromHex(line.Substring(line[0] == ':' ? 1 : 2));
                    byte sum = 0;
                    foreach (byte x in b) sum += x;
                    if (line[0] == ':')
                    {
                        // Intel HEX: count, address (2), type, data, checksum (all bytes sum to 0)
                        if (sum != 0 || b.Length != b[0] + 5)
                            return null;
                        if (b[3] != 0)
                            continue;
                        f.Add((uint)(b[1] << 8 | b[2]), b, 4, b[0], text);
                    }
                    else if (line[0] == 'S')
                    {
                        // S-record: count, address (2/3/4 for S1/S2/S3), data, checksum (ones' complement)
                        if (sum != 0xFF || b.Length != b[0] + 1)
                            return null;
                        int alen = line[1] == '1' ? 2 : line[1] == '2' ? 3 : line[1] == '3' ? 4 : 0;
                        if (alen == 0)
                            continue;
                        uint addr = 0;
                        for (int i = 1; i <= alen; i++) addr = addr << 8 | b[i];
                        f.Add(addr, b, 1 + alen, b.Length - alen - 2, text);
                    }
                    else
                        return null;
                }
            }
            catch (FormatException)
            {
                return null;
            }
            int at = text.ToString().IndexOf("VERSION:");
            if (at < 0 || at + 12 > text.Length)
                return null;
            f.version = text.ToString(at + 8, 4);
            return f.data.Count == 0 ? null : f;
        }

        void Add(uint addr, byte[] b, int start, int count, StringBuilder text)
        {
            byte[] d = new byte[count];
            Array.Copy(b, start, d, 0, count);
            addresses.Add(addr);
            data.Add(d);
            text.Append(Encoding.ASCII.GetString(d));
        }

        static byte[] FromHex(string s)
        {
            if (s.Length % 2 != 0)
                throw new FormatException("odd number of hex digits");
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = byte.Parse(s.Substring(2 * i, 2), NumberStyles.HexNumber);
            return b;
        }
    }
}
