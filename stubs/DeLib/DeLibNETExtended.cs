// Stand-in for the vendor's DELIB driver (namespace DeLib): the extended functions (registry and
// module-table commands, debug channel, programming of simulated modules).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace DeLib
{
    public class DeLibNETExtended
    {
        class ProgJob
        {
            public SimModule module;
            public SimSubmodule sub;        // target 16 + n
            public uint result;     // 0 running, 1 module not found, 2 file not found, 3 flash data error
            public uint percent;
            public string file;
            public SimFlashFile image;
            public int next;        // next data record to write
            public bool debug;      // flags 0x8000: detailed text
        }

        static Dictionary<uint, ProgJob> progJobs = new Dictionary<uint, ProgJob>();
        static uint nextProgHandle = 0x100;

        /// <summary>
        /// 1 / 2 read / write the string value name2 under the registry key name1 (buf, ASCII),
        /// 3 / 4 read / write the word value name2 under name1 (moduleID carries the value),
        /// each returning 0 on success and 1 otherwise;
        /// 9 = module name of ID moduleID into buf ("UNKNOWN" for an unknown ID), returns 0;
        /// 11 = interface type of ID moduleID (1 CAN, 2 USB, 3 ETH, 4 SER, 0 unknown);
        /// 12 = registry sub key of ID moduleID into buf, returns 0 (1 for an unknown ID);
        /// 13 = info text of the module moduleID = id | nr &lt;&lt; 24 into buf, returns 0.
        /// </summary>
        public static uint DapiInternCommand(uint cmd, string name1, string name2, byte[] buf, uint len, ref uint moduleID)
        {
            SimModule m;
            switch (cmd)
            {
                case 1:
                    string text = DeLibSim.RegistryReadString(name1, name2);
                    if (text == null)
                        return 1;
                    DeLibSim.PutString(text, buf, len);
                    return 0;

                case 2:
                    return DeLibSim.RegistryWriteString(name1, name2, DeLibSim.GetString(buf, len)) ? 0u : 1u;

                case 3:
                    uint value;
                    if (!DeLibSim.RegistryReadWord(name1, name2, out value))
                        return 1;
                    moduleID = value;
                    return 0;

                case 4:
                    return DeLibSim.RegistryWriteWord(name1, name2, moduleID) ? 0u : 1u;

                case 9:
                    m = DeLibSim.FindById(moduleID);
                    DeLibSim.PutString(m == null ? "UNKNOWN" : m.name, buf, len);
                    return 0;

                case 11:
                    m = DeLibSim.FindById(moduleID);
                    return m == null ? 0 : m.interfaceType;

                case 12:
                    string key = DeLibSim.RegistrySubKey(moduleID, DeLibSim.Modules);
                    DeLibSim.PutString(key ?? "", buf, len);
                    return key == null ? 1u : 0u;

                case 13:
                    m = DeLibSim.Resolve(moduleID & 0xFFFFFF, moduleID >> 24);
                    if (m == null)
                    {
                        DeLibSim.PutString("UNKNOWN", buf, len);
                        return 0;
                    }
                    DeLibSim.PutString(m.name + "\nModule-ID: " + m.id + "  Module-Nr: " + (moduleID >> 24)
                        + "\nInterface: " + DeLibSim.InterfaceName(m.interfaceType) + (m.IsETH ? " (" + m.host + ")" : "")
                        + "\nFirmware: " + m.firmware, buf, len);
                    return 0;
            }
            DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_COMMAND_NOT_SUPPORTED, "intern command " + cmd + " not supported");
            return 1;
        }

        // ---------------------------------------------------------------- debug channel

        public static uint DapiOpenDebugChannel(uint moduleID, uint moduleNr)
        {
            SimModule m = DeLibSim.Resolve(moduleID, moduleNr);
            if (m == null)
            {
                DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_DEVICE_NOT_FOUND,
                    "module ID " + moduleID + " Nr " + moduleNr + " not found");
                return 0;
            }
            return DeLibSim.Open(m, true);
        }

        /// <summary>Bytes the module wrote since the last call (at most max); waits 100 ms when there are none.</summary>
        public static uint DapiReadDebugChannel(uint handle, byte[] buf, uint max)
        {
            uint n = 0;
            lock (DeLibSim.sync)
            {
                SimModule m = DeLibSim.Get(handle);
                if (m == null)
                    return 0;
                while (m.debugOut.Count > 0 && n < max && n < buf.Length)
                    buf[n++] = m.debugOut.Dequeue();
            }
            if (n == 0)
                Thread.Sleep(100);
            return n;
        }

        // ---------------------------------------------------------------- programming

        /// <summary>
        /// Starts programming file into module (target 0 main module, 16 + n submodule n); flags
        /// 0x8000 gives a detailed text per step.
        /// </summary>
        public static uint DapiProgDevice(uint moduleID, uint moduleNr, uint target, uint flags, string file, uint x)
        {
            ProgJob job = new ProgJob();
            job.file = file;
            job.debug = (flags & 0x8000) != 0;
            job.module = DeLibSim.Resolve(moduleID, moduleNr);
            if (job.module != null && target >= 16)
                job.sub = target - 16 < job.module.submodules.Length ? job.module.submodules[target - 16] : null;
            string path = file == null ? null : File.Exists(file) ? file : file.Replace('\\', '/');
            if (job.module == null || (target >= 16 && job.sub == null))
                job.result = 1;
            else if (path == null || !File.Exists(path))
                job.result = 2;
            else if ((job.image = SimFlashFile.Read(path)) == null)
                job.result = 3;
            lock (DeLibSim.sync)
            {
                progJobs[nextProgHandle] = job;
                return nextProgHandle++;
            }
        }

        /// <summary>
        /// One programming step (a tenth of the file's data records): 0 while busy, 100 when done
        /// (the module then runs the firmware version the file carries), 1 module not found, 2 file
        /// not found, 3 flash data error.
        /// </summary>
        public static uint DapiProgDeviceNextState(uint progHandle, StringBuilder text, uint textCap, ref uint percent)
        {
            ProgJob job;
            lock (DeLibSim.sync)
            {
                if (!progJobs.TryGetValue(progHandle, out job))
                {
                    DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_ILLEGAL_HANDLE, "illegal programming handle 0x" + progHandle.ToString("X"));
                    SetText(text, textCap, "Programming: illegal handle");
                    return 1;
                }
            }
            if (job.result != 0)
            {
                lock (DeLibSim.sync) progJobs.Remove(progHandle);
            }
            if (job.result == 1)
            {
                DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_DEVICE_NOT_FOUND, "programming: module not found");
                SetText(text, textCap, "Programming: could not open module");
                return 1;
            }
            if (job.result == 2)
            {
                DeLibSim.SetError(DeLibErrorCodes.DAPI_ERR_FILE_NOT_FOUND, "programming: file " + job.file + " not found");
                SetText(text, textCap, "Programming: file not found");
                return 2;
            }
            if (job.result == 3)
            {
                SetText(text, textCap, "Programming: flash data error in " + job.file);
                return 3;
            }
            Thread.Sleep(50);
            int count = job.image.data.Count;
            int first = job.next;
            int bytes = 0;
            job.next = Math.Min(count, job.next + (count + 9) / 10);
            for (int i = first; i < job.next; i++) bytes += job.image.data[i].Length;
            job.percent = (uint)(job.next * 100 / count);
            percent = job.percent;
            if (job.next < count)
            {
                if (job.debug)
                    SetText(text, textCap, "Write 0x" + job.image.addresses[first].ToString("X4") + " - 0x"
                        + (job.image.addresses[job.next - 1] + job.image.data[job.next - 1].Length - 1).ToString("X4")
                        + " (" + bytes + " bytes) - " + job.percent + "%");
                else
                    SetText(text, textCap, "Programming " + Path.GetFileName(job.file.Replace('\\', '/')) + " ... " + job.percent + "%");
                return 0;
            }
            lock (DeLibSim.sync)
            {
                if (job.sub != null)
                {
                    job.sub.firmware = job.image.version;
                    job.sub.inBootloader = false;
                }
                else
                {
                    job.module.firmware = job.image.version;
                    DeLibSim.SetFirmwareRegister(job.module);
                    job.module.Restart();
                }
                job.module.SaveState();
                progJobs.Remove(progHandle);
            }
            SetText(text, textCap, "Programming finished - firmware " + job.image.version);
            return 100;
        }

        static void SetText(StringBuilder sb, uint cap, string text)
        {
            if (sb == null) return;
            if (cap > 0 && text.Length > cap - 1)
                text = text.Substring(0, (int)cap - 1);
            sb.Length = 0;
            sb.Append(text);
        }
    }
}
