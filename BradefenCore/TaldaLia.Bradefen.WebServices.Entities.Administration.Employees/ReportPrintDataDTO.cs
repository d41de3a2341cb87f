namespace TaldaLia.Bradefen.WebServices.Entities.Administration.Employees
{
    public class ReportPrintDataDTO
    {
        public byte[] Report { get; set; }
    }
}
