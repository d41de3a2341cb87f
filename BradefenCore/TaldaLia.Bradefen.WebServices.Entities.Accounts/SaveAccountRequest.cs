namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class SaveAccountRequest
    {
        public AccountDTO Account { get; set; }

        public bool MixMode { get; set; }
    }
}
