namespace TaldaLia.Bradefen.WebServices.Entities.Warehousing.Commissions
{
    public class CommissionOrderEmailDTO
    {
    }
}
