using Bradefen.Interfaces.Accounts;

namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class AccountTypeDTO
    {
        public int I3D { get; set; }

        public AccountTypeKind Kind { get; set; }
    }
}
