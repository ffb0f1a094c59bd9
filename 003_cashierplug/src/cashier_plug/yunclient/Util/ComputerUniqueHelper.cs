using System;
using System.Management;
using cashier_common.util;

namespace cashier_plug.yunclient.Util
{
    /// <summary>
    /// Hardware identifiers of this computer, read through WMI.
    /// </summary>
    public class ComputerUniqueHelper
    {
        /// <summary>
        /// The system's UUID, or the computer's name where WMI gives none.
        /// </summary>
        public static string GetSystemId()
        {
            string id = Query("Win32_ComputerSystemProduct", "UUID");
            return id.Length > 0 ? id : Environment.MachineName;
        }

        /// <summary>
        /// The first processor's id, or empty.
        /// </summary>
        public static string GetCpuID()
        {
            return Query("Win32_Processor", "ProcessorId");
        }

        /// <summary>
        /// The first disk's serial number, or empty.
        /// </summary>
        public static string GetDiskID()
        {
            return Query("Win32_DiskDrive", "SerialNumber");
        }

        private static string Query(string wmiClass, string property)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
                {
                    foreach (ManagementBaseObject mo in searcher.Get())
                    {
                        object value = mo[property];
                        if (value != null)
                        {
                            return value.ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Warn("[ComputerUniqueHelper] " + wmiClass + ": " + ex.Message);
            }
            return string.Empty;
        }
    }
}
