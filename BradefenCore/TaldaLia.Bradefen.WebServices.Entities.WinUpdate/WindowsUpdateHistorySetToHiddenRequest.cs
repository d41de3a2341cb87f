using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateHistorySetToHiddenRequest
    {
        public WindowsUpdateHistorySetToHiddenRequest(object _requestOriginHost, List<long> historyI3Ds)
        {
            _requestOriginHost = _requestOriginHost;
            HistoryI3Ds = historyI3Ds;
        }

        public object _requestOriginHost { get; set; }

        public List<long> HistoryI3Ds { get; set; }
    }
}
