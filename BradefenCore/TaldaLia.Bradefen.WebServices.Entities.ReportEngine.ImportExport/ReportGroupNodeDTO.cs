using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ReportEngine.ImportExport
{
    public class ReportGroupNodeDTO
    {
        public ReportGroupNodeDTO()
        {
        }

        public ReportGroupNodeDTO(object parentGroup)
        {
            ParentGroup = parentGroup;
        }

        public List<ReportGroupNodeDTO> Groups { get; set; }

        public object ParentGroup { get; set; }

        public List<ReportNodeDTO> Reports { get; set; }
    }
}
