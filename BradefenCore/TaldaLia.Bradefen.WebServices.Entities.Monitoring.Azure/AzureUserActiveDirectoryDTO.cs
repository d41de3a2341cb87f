using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure
{
    public class AzureUserActiveDirectoryDTO
    {
        public string Address { get; set; }

        public string ChangedPassword { get; set; }

        public object City { get; set; }

        public string CompanyName { get; set; }

        public object Country { get; set; }

        public DateTime CreateDate { get; set; }

        public object Department { get; set; }

        public string DistinguishedName { get; set; }

        public string Email { get; set; }

        public object ImmutableID { get; set; }

        public bool IsAccountEnabled { get; set; }

        public bool IsSyncEnabled { get; set; }

        public string JobTitle { get; set; }

        public object LastSync { get; set; }

        public string Name { get; set; }

        public int ObjectID { get; set; }

        public object OfficeLocation { get; set; }

        public object PasswordPolicies { get; set; }

        public int PhoneNumber { get; set; }

        public string PostalCode { get; set; }

        public string PrincipalName { get; set; }

        public string SamAccountName { get; set; }

        public int SecurityID { get; set; }

        public bool UserType { get; set; }
    }
}
