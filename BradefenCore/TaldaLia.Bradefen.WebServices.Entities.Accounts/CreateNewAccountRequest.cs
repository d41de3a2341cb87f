using Bradefen.Interfaces.Accounts;

namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class CreateNewAccountRequest
    {
        public AccountTypeKind DefaultAccountType { get; set; }

        public bool MixMode { get; set; }
    }
}
