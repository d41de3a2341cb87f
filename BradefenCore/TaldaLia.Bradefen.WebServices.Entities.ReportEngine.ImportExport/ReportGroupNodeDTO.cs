namespace TaldaLia.Bradefen.WebServices.Entities.ReportEngine.ImportExport
{
    public class ReportGroupNodeDTO
    {
        public ReportGroupNodeDTO(object parentGroup)
        {
            // TODO parentGroup
        }

        public object Groups { get; set; }

        public object Reports { get; set; }
    }
}
