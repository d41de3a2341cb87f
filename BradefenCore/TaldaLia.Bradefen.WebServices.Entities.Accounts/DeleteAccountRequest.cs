namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class DeleteAccountRequest
    {
        public int AccountI3D { get; set; }

        public bool MixMode { get; set; }
    }
}
