using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ReportEngine.ImportExport
{
    public class ReportNodeDTO
    {
        public ReportNodeDTO(object item)
        {
            Value = item;
        }

        public string Description { get; set; }

        public string Name { get; set; }

        public List<ReportDataQueryNodeDTO> Queries { get; set; }

        public object ReportBase64 { get; set; }

        public object Value { get; set; }
    }
}
