namespace TaldaLia.Bradefen.WebServices.Entities.ReportEngine
{
    public class ReportDefaultToGroupDTO
    {
        public int? FaxReportI3D { get; set; }

        public int GroupI3D { get; set; }

        public int? MailReportI3D { get; set; }

        public int? PrintReportI3D { get; set; }
    }
}
