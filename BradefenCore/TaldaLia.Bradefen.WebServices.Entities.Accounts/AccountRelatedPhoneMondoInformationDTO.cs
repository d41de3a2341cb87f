namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class AccountRelatedPhoneMondoInformationDTO
    {
        public global::Bradefen.Data.WebServices.Accounts.AccountPreviewDTO Account { get; set; }

        public global::Bradefen.Data.WebServices.Accounts.AccountPreviewDTO AccountInformation { get; set; }

        public global::Bradefen.Data.WebServices.Sales.Customers.AddressContactDTO ContactInformation { get; set; }
    }
}
