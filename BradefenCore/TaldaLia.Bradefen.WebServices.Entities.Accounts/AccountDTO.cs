using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Interfaces.BL;

namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class AccountDTO
    {
        public int AccountTypeI3D { get; set; }

        public global::System.Collections.Generic.List<AccountTypeToAccountDTO> AccountTypes { get; set; }

        public bool Active { get; set; }

        public List<AccountAddressDTO> Addresses { get; set; }

        public int? Adviser1I3D { get; set; }

        public int? Adviser2I3D { get; set; }

        public int? Adviser3I3D { get; set; }

        public int? Adviser4I3D { get; set; }

        public int? Adviser5I3D { get; set; }

        public int? Adviser6I3D { get; set; }

        public int DisplayStructure { get; set; }

        public string Email { get; set; }

        public string Fax { get; set; }

        public AccountFlagColor FlagColor { get; set; }

        public int I3D { get; set; }

        public bool InitialPasswordChanged { get; set; }

        public bool IsHidden { get; set; }

        public bool IsManaged { get; set; }

        public bool IsPrivate { get; set; }

        public string Name { get; set; }

        public int Number { get; set; }

        public AccountPasswordComplexity PasswordComplexity { get; set; }

        public string Phone { get; set; }

        public string WebSite { get; set; }

    }
}
