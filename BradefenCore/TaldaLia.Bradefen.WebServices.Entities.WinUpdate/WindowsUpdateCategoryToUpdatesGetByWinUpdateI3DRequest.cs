namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoryToUpdatesGetByWinUpdateI3DRequest
    {
        public WindowsUpdateCategoryToUpdatesGetByWinUpdateI3DRequest(object _requestOriginHost, int winUpdateI3D)
        {
            _requestOriginHost = _requestOriginHost;
            WinUpdateI3D = winUpdateI3D;
        }

        public object _requestOriginHost { get; set; }

        public int WinUpdateI3D { get; set; }
    }
}
