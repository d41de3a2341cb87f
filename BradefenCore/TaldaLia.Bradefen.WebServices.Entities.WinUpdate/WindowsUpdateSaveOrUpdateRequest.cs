using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateSaveOrUpdateRequest
    {
        public WindowsUpdateSaveOrUpdateRequest(object requestOriginHost, WindowsUpdateDTO update)
        {
            RequestOriginHost = requestOriginHost;
            Update = update;
        }

        public object RequestOriginHost { get; set; }

        public WindowsUpdateDTO Update { get; set; }
    }
}
