using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSaveOrUpdateRequest
    {
        public WindowsUpdateSaveOrUpdateRequest(object _requestOriginHost, WindowsUpdateDTO update)
        {
            // TODO _requestOriginHost
            // TODO update
        }
    }
}
