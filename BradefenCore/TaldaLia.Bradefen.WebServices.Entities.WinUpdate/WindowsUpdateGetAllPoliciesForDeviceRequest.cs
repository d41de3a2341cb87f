namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateGetAllPoliciesForDeviceRequest
    {
        public WindowsUpdateGetAllPoliciesForDeviceRequest(object _requestOriginHost, int deviceI3D)
        {
            // TODO _requestOriginHost
            // TODO deviceI3D
        }
    }
}
