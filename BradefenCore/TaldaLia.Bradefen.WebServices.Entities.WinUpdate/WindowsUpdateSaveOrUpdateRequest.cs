using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSaveOrUpdateRequest
    {
        public WindowsUpdateSaveOrUpdateRequest(object _requestOriginHost, WindowsUpdateDTO update)
        {
            _requestOriginHost = _requestOriginHost;
            Update = update;
        }

        public object _requestOriginHost { get; set; }

        public WindowsUpdateDTO Update { get; set; }
    }
}
