/*
 * Finds the COM port of a USB device by matching its vendor and product IDs against the Plug and
 * Play IDs of WMI serial ports. Returns null if nothing matches or the query fails.
 */
using System;
using System.Management;

namespace SocialAlarmClockConfig
{
    class ArduinoDevice
    {
        public static string DetectDevicePort(string vid, string pid)
        {
            string port = null; // COMx

            // For example, "2341" and "804e" give "VID_2341&PID_804E". Upper-casing both sides
            // makes the match case-insensitive.
            string lookup = string.Format("VID_{0}&PID_{1}", vid.ToUpper(), pid.ToUpper());
            ManagementScope scope = new ManagementScope();
            SelectQuery query = new SelectQuery("SELECT * FROM Win32_SerialPort");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            try
            {
                foreach (ManagementObject mo in searcher.Get())
                {
                    if (mo["PNPDeviceID"].ToString().ToUpper().Contains(lookup))
                    {
                        // Later matches overwrite earlier ones, so the last matching port is
                        // returned.
                        port = mo["DeviceID"].ToString();
                    }
                }
            }
            catch { }
            searcher.Dispose();
            return port;
        }
    }
}
