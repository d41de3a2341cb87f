using System.Management;
using System.ServiceProcess;

namespace DocuBoard.Common.Helper
{
    /// <summary>
    /// Reads and sets the start mode of a Windows service on a host.
    /// </summary>
    public static class ServiceHelper
    {
        /// <summary>
        /// The service's start mode as WMI names it ("Auto", "Manual", "Disabled", ...) and its state.
        /// </summary>
        public static (string startType, string state) GetServiceInfo(string host, ServiceController serviceController)
        {
            using (var service = GetService(host, serviceController))
            {
                service.Get();
                return ((string)service["StartMode"], (string)service["State"]);
            }
        }

        public static void ChangeStartMode(string host, ServiceController serviceController, ServiceStartMode mode)
        {
            using (var service = GetService(host, serviceController))
            {
                service.InvokeMethod("ChangeStartMode", new object[] { mode.ToString() });
            }
        }

        private static ManagementObject GetService(string host, ServiceController serviceController)
        {
            return new ManagementObject($@"\\{host}\root\cimv2:Win32_Service.Name='{serviceController.ServiceName}'");
        }
    }
}
