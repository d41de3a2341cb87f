namespace TaldaLia.Bradefen.WebServices.Entities.Accounts.ExtendedFilters
{
    public class AccountExtendedSearchFilter
    {
    }
}
