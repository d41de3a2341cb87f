using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class SaveExcludedWindowsServiceRequest
    {
        public List<AssetManagementExcludedWindowsServiceDTO> ServiceList { get; set; }

        public string Ticket { get; set; }
    }
}
