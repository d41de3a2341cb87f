namespace TaldaLia.Bradefen.WebServices.Entities.Accounts.AccountContracts
{
    public class GetAccountContractKindsFilter
    {
    }
}
