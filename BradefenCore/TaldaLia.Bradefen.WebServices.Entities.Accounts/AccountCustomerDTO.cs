namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class AccountCustomerDTO
    {
        public int Number { get; set; }
    }
}
