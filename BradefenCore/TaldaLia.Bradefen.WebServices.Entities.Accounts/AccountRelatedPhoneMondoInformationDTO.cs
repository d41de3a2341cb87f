namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class AccountRelatedPhoneMondoInformationDTO
    {
        public object Account { get; set; }

        public object AccountInformation { get; set; }

        public object ContactInformation { get; set; }
    }
}
