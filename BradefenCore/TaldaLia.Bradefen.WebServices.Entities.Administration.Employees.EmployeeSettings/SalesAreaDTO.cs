namespace TaldaLia.Bradefen.WebServices.Entities.Administration.Employees.EmployeeSettings
{
    public class SalesAreaDTO
    {
    }
}
