using System;
using System.Management;
using System.ServiceProcess;

namespace DocuBoard.BL.Registry
{
    /// <summary>
    /// Start mode and state of a Windows service on a machine, read and changed through WMI's
    /// Win32_Service (StartMode: Auto, Manual, Disabled).
    /// </summary>
    public static class ServiceHelper
    {
        public static (string startType, string state) GetServiceInfo(string machine, ServiceController controller)
        {
            using (var service = GetService(machine, controller))
            {
                return (Convert.ToString(service["StartMode"]), Convert.ToString(service["State"]));
            }
        }

        public static void ChangeStartMode(string machine, ServiceController controller, ServiceStartMode mode)
        {
            using (var service = GetService(machine, controller))
            {
                var returnValue = Convert.ToUInt32(service.InvokeMethod("ChangeStartMode", new object[] { mode.ToString() }));
                if (returnValue != 0)
                {
                    throw new InvalidOperationException($"The start mode of {controller.ServiceName} could not be changed (Win32_Service error {returnValue}).");
                }
            }
        }

        private static ManagementObject GetService(string machine, ServiceController controller)
        {
            var scope = new ManagementScope($@"\\{machine}\root\cimv2");
            var service = new ManagementObject(scope, new ManagementPath($"Win32_Service.Name='{controller.ServiceName}'"), null);
            service.Get();
            return service;
        }
    }

    /// <summary>
    /// Keys the registry helper puts into Exception.Data.
    /// </summary>
    public static class ExceptionKeys
    {
        public const string REGISTRY_NO_ACCESS = "REGISTRY_NO_ACCESS";
    }
}
