using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class AccountAddressDTO
    {
        public string City { get; set; }

        public List<AccountAddressContactDTO> Contacts { get; set; }

        public int CountryI3D { get; set; }

        public int CurrencyI3D { get; set; }

        public object Department { get; set; }

        public int I3D { get; set; }

        public bool IsActive { get; set; }

        public bool IsDefault { get; set; }

        public int LanguageI3D { get; set; }

        public int OldReferenceI3D { get; set; }

        public string Street { get; set; }

        public string Zip { get; set; }
    }
}
