namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class AccountAddressContactDTO
    {
        public int AccountAddressI3D { get; set; }

        public bool DefaultTicket { get; set; }

        public int? DepartmentI3D { get; set; }

        public string Email1 { get; set; }

        public string Fax1 { get; set; }

        public string Firstname { get; set; }

        public int I3D { get; set; }

        public bool IsActive { get; set; }

        public bool IsDefault { get; set; }

        public string Lastname { get; set; }

        public int? OldReferenceI3D { get; set; }

        public string Phone1 { get; set; }

        public int? SalutationI3D { get; set; }
    }
}
