namespace TaldaLia.Bradefen.WebServices.Entities.Administration.Employees
{
    public class GetReportForPrintingRequest
    {
    }
}
