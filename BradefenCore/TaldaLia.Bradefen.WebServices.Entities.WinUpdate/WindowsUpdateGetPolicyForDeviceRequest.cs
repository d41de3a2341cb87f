namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateGetPolicyForDeviceRequest
    {
        public WindowsUpdateGetPolicyForDeviceRequest(object _requestOriginHost, int deviceI3D)
        {
            // TODO _requestOriginHost
            // TODO deviceI3D
        }
    }
}
