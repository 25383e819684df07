// STAND-IN for the framework's System.Management (WMI), not the real one: Mono throws
// NotImplementedException in ManagementObjectSearcher, and this machine has no tool to find.
// Only what GetToolCOMportList uses. The Win32_PnPEntity query is answered with one serial port
// device per simulated tool (SimulatedTool.cs): Caption "USB Serial Device (COMn)", DeviceID with
// the tool's vendor and product IDs. Each query also tells DeviceWatcher (plug and unplug) what the
// program saw; the first starts it.
using System.Collections.Generic;
using SYNETIX;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string strQuery;

        public ManagementObjectSearcher(string scope, string query)
        {
            strQuery = query;
        }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection moc = new ManagementObjectCollection();
            if (strQuery.Contains("Win32_PnPEntity"))
            {
                List<string> lstCaption = new List<string>();
                foreach (SimulatedTool st in SimulatedTool.LoadAll())
                {
                    ManagementObject mo = new ManagementObject();
                    mo.dicProperty["Caption"] = DeviceWatcher.Caption(st);
                    mo.dicProperty["DeviceID"] = @"USB\VID_04DA&PID_4050\" + st.SerialNumber;
                    moc.Add(mo);
                    lstCaption.Add(DeviceWatcher.Caption(st));
                }
                DeviceWatcher.Start(lstCaption);
            }
            return moc;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> dicProperty = new Dictionary<string, object>();

        public object GetPropertyValue(string propertyName)
        {
            return dicProperty[propertyName];
        }
    }
}
