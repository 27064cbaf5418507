// Stand-in for WMI (System.Management), a device host: Mono's System.Management is not
// implemented. It answers the few WMI queries the licence class makes (select ... from
// Win32_Processor, Win32_BaseBoard, Win32_DiskDrive) from this machine: /proc/cpuinfo,
// /sys/class/dmi/id (or /etc/machine-id where the board cannot be read) and /sys/block.
// Only the members the program calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string wmiClass;

        // Takes "select <properties> from <class> [where ...]"; only the class is used.
        public ManagementObjectSearcher(string queryString)
        {
            string[] words = queryString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("from", StringComparison.OrdinalIgnoreCase));
            wmiClass = from >= 0 && from + 1 < words.Length ? words[from + 1].ToLowerInvariant() : "";
        }

        public ManagementObjectCollection Get()
        {
            switch (wmiClass)
            {
                case "win32_processor": return new ManagementObjectCollection(Device.Processors());
                case "win32_baseboard": return new ManagementObjectCollection(Device.BaseBoards());
                case "win32_diskdrive": return new ManagementObjectCollection(Device.DiskDrives());
                default: throw new NotSupportedException("WMI stand-in: no class " + wmiClass);
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string name, object value) { properties[name] = value; }

        public object this[string propertyName]
        {
            get { object v; return properties.TryGetValue(propertyName, out v) ? v : null; }
        }
    }

    // Reads this machine.
    internal static class Device
    {
        // One Win32_Processor per physical package. ProcessorId as WMI writes it, 16 hex digits:
        // on x86 the CPUID signature from family, model and stepping; on ARM the main ID
        // register from implementer, variant, part and revision.
        internal static List<ManagementObject> Processors()
        {
            var list = new List<ManagementObject>();
            var seen = new HashSet<string>();
            foreach (string block in File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var f = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (string line in block.Split('\n'))
                {
                    int c = line.IndexOf(':');
                    if (c > 0) f[line.Substring(0, c).Trim()] = line.Substring(c + 1).Trim();
                }
                if (!f.ContainsKey("processor")) continue;
                string package;
                if (!f.TryGetValue("physical id", out package)) package = "0";
                if (!seen.Add(package)) continue;
                long id = 0;
                if (f.ContainsKey("cpu family"))
                {
                    long family = Number(f, "cpu family"), model = Number(f, "model"), stepping = Number(f, "stepping");
                    id = stepping | (model & 0xF) << 4 | (Math.Min(family, 15) & 0xF) << 8
                        | (model >> 4 & 0xF) << 16 | Math.Max(family - 15, 0) << 20;
                }
                else if (f.ContainsKey("CPU implementer"))
                {
                    id = Number(f, "CPU implementer") << 24 | Number(f, "CPU variant") << 20 | 0xFL << 16
                        | Number(f, "CPU part") << 4 | Number(f, "CPU revision");
                }
                list.Add(new ManagementObject("ProcessorId", id.ToString("X16")));
            }
            return list;
        }

        // The board's serial number, or this machine's id where the firmware gives none.
        internal static List<ManagementObject> BaseBoards()
        {
            string serial = Read("/sys/class/dmi/id/board_serial");
            if (serial == "") serial = Read("/etc/machine-id");
            return new List<ManagementObject> { new ManagementObject("SerialNumber", serial) };
        }

        // Disks are the block devices backed by hardware (loop and RAM disks have no device).
        // PNPDeviceID: STORAGE\<name>\<serial> (the disk's serial or world-wide id, where it has one).
        internal static List<ManagementObject> DiskDrives()
        {
            var list = new List<ManagementObject>();
            if (!Directory.Exists("/sys/block")) return list;
            foreach (string dir in Directory.GetDirectories("/sys/block").OrderBy(d => d, StringComparer.Ordinal))
            {
                string device = Path.Combine(dir, "device");
                if (!Directory.Exists(device)) continue;
                string serial = Read(Path.Combine(dir, "serial"));
                if (serial == "") serial = Read(Path.Combine(device, "serial"));
                if (serial == "") serial = Read(Path.Combine(dir, "wwid"));
                list.Add(new ManagementObject("PNPDeviceID", ("STORAGE\\" + Path.GetFileName(dir) + "\\" + serial).ToUpperInvariant()));
            }
            return list;
        }

        private static long Number(Dictionary<string, string> f, string key)
        {
            string v;
            if (!f.TryGetValue(key, out v)) return 0;
            return v.StartsWith("0x") ? Convert.ToInt64(v.Substring(2), 16) : long.Parse(v);
        }

        private static string Read(string path)
        {
            try { return File.ReadAllText(path).Trim(); }
            catch (Exception) { return ""; }
        }
    }
}
