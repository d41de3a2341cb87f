namespace TaldaLia.Bradefen.Data.WebServices.Administration.Employees
{
    public class EmployeePreviewListThroughPagingDTO
    {
    }
}
