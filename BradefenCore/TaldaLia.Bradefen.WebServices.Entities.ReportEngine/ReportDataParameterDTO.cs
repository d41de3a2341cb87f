namespace TaldaLia.Bradefen.WebServices.Entities.ReportEngine
{
    public class ReportDataParameterDTO
    {
        public string Description { get; set; }

        public string Expression { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public int ReportGroupToReportDataI3D { get; set; }

        public string Typ { get; set; }
    }
}
