namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoryToUpdatesGetByWinUpdateI3DRequest
    {
        public WindowsUpdateCategoryToUpdatesGetByWinUpdateI3DRequest(object requestOriginHost, int winUpdateI3D)
        {
            RequestOriginHost = requestOriginHost;
            WinUpdateI3D = winUpdateI3D;
        }

        public object RequestOriginHost { get; set; }

        public int WinUpdateI3D { get; set; }
    }
}
