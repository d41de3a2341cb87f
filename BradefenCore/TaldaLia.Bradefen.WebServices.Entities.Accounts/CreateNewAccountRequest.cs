namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class CreateNewAccountRequest
    {
        public object DefaultAccountType { get; set; }

        public bool MixMode { get; set; }
    }
}
