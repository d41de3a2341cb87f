namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoryToUpdatesGetByWinUpdateI3DRequest
    {
        public WindowsUpdateCategoryToUpdatesGetByWinUpdateI3DRequest(object _requestOriginHost, int winUpdateI3D)
        {
            // TODO _requestOriginHost
            // TODO winUpdateI3D
        }
    }
}
