namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class AccountTypeToAccountDTO
    {
        public AccountTypeDTO AccountType { get; set; }

        public AccountCustomerDTO CustomerData { get; set; }
    }
}
