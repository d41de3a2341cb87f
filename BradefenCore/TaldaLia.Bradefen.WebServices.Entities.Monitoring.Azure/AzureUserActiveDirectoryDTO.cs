using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure
{
    public class AzureUserActiveDirectoryDTO
    {
        public string Address { get; set; }

        public DateTimeOffset? ChangedPassword { get; set; }

        public string City { get; set; }

        public string CompanyName { get; set; }

        public string Country { get; set; }

        public DateTimeOffset? CreateDate { get; set; }

        public string Department { get; set; }

        public string DistinguishedName { get; set; }

        public string Email { get; set; }

        public string ImmutableID { get; set; }

        public bool? IsAccountEnabled { get; set; }

        public bool? IsSyncEnabled { get; set; }

        public string JobTitle { get; set; }

        public DateTimeOffset? LastSync { get; set; }

        public string Name { get; set; }

        public string ObjectID { get; set; }

        public string OfficeLocation { get; set; }

        public string PasswordPolicies { get; set; }

        public string PhoneNumber { get; set; }

        public string PostalCode { get; set; }

        public string PrincipalName { get; set; }

        public string SamAccountName { get; set; }

        public string SecurityID { get; set; }

        public string UserType { get; set; }
    }
}
