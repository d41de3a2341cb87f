namespace TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine
{
    public class ReportDataQueryDTO
    {
        public int I3D { get; set; }

        public string Name { get; set; }

        public string Statement { get; set; }

        public ReportDataQueryDTO SuperQuery { get; set; }
    }
}
