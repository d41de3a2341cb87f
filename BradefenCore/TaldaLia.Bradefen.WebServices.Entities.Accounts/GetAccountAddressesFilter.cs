namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class GetAccountAddressesFilter
    {
        public object AccountI3Ds { get; set; }

        public bool IsDefault { get; set; }
    }
}
