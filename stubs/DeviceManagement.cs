// Stands in for OpenNETCF.WindowsCE.DeviceManagement (OpenNETCF Smart Device Framework):
// the handheld's device id. Here it is this machine's id from /etc/machine-id.
using System.IO;

namespace OpenNETCF.WindowsCE
{
    public static class DeviceManagement
    {
        public static string GetDeviceID()
        {
            return File.ReadAllText("/etc/machine-id").Trim();
        }
    }
}
