namespace TaldaLia.Bradefen.WebServices.Entities.EmployeeArea
{
    public class StockDTO
    {
    }
}
