using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateHistorySetToHiddenRequest
    {
        public WindowsUpdateHistorySetToHiddenRequest(object requestOriginHost, List<long> historyI3Ds)
        {
            RequestOriginHost = requestOriginHost;
            HistoryI3Ds = historyI3Ds;
        }

        public List<long> HistoryI3Ds { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
