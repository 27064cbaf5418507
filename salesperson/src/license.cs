using System;
using System.Management;

namespace salesperson
{
    /// <summary>
    /// The hardware ids a licence key is tied to, read through WMI. Where the machine has several
    /// of a kind (processors, disk drives), their ids are joined by '`' in the order WMI lists
    /// them; the first one is the main id.
    /// </summary>
    public class license
    {
        public string getProcessorId()
        {
            return getIds("select ProcessorId from Win32_Processor", "ProcessorId");
        }

        public string GetMotherBoardID()
        {
            return getIds("select SerialNumber from Win32_BaseBoard", "SerialNumber");
        }

        /// <summary>
        /// The plug-and-play device ids of the disk drives.
        /// </summary>
        public string getpnpid()
        {
            return getIds("select PNPDeviceID from Win32_DiskDrive", "PNPDeviceID");
        }

        private string getIds(string query, string property)
        {
            string ids = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            foreach (ManagementObject mo in searcher.Get())
            {
                if (mo[property] == null) continue;
                if (ids != "") ids += "`";
                ids += mo[property].ToString().Trim();
            }
            return ids;
        }
    }
}
