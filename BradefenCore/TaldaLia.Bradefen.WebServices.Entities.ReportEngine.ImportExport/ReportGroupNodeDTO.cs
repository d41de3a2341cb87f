using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ReportEngine.ImportExport
{
    public class ReportGroupNodeDTO
    {
        public ReportGroupNodeDTO(object parentGroup)
        {
            // TODO parentGroup
        }

        public List<ReportGroupNodeDTO> Groups { get; set; }

        public List<ReportNodeDTO> Reports { get; set; }
    }
}
