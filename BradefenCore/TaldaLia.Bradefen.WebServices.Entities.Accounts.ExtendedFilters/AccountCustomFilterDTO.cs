namespace TaldaLia.Bradefen.WebServices.Entities.Accounts.ExtendedFilters
{
    public class AccountCustomFilterDTO
    {
        public int I3D { get; set; }
    }
}
