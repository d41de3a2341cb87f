using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateHistorySetToHiddenRequest
    {
        public WindowsUpdateHistorySetToHiddenRequest(object _requestOriginHost, List<long> historyI3Ds)
        {
            // TODO _requestOriginHost
            // TODO historyI3Ds
        }
    }
}
