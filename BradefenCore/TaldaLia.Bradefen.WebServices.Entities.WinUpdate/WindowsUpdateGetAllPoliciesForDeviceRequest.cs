namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateGetAllPoliciesForDeviceRequest
    {
        public WindowsUpdateGetAllPoliciesForDeviceRequest(object requestOriginHost, int deviceI3D)
        {
            RequestOriginHost = requestOriginHost;
            DeviceI3D = deviceI3D;
        }

        public int DeviceI3D { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
