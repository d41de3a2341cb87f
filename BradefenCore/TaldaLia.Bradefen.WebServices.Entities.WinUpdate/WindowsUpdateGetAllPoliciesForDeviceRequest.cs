namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateGetAllPoliciesForDeviceRequest
    {
        public WindowsUpdateGetAllPoliciesForDeviceRequest(object _requestOriginHost, int deviceI3D)
        {
            _requestOriginHost = _requestOriginHost;
            DeviceI3D = deviceI3D;
        }

        public object _requestOriginHost { get; set; }

        public int DeviceI3D { get; set; }
    }
}
