namespace TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs
{
    public class ActivatedTwinverifyUserDTO
    {
        public string AccountName { get; set; }

        public string AccountRealm { get; set; }

        public int CustomerI3D { get; set; }

        public string CustomerRealm { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public long I3D { get; set; }

        public bool? IsPushEnabled { get; set; }

        public bool? IsWorkgroupUser { get; set; }

        public string LastName { get; set; }

        public string SpecialRealm { get; set; }

        public string UPN { get; set; }

        public string UserSid { get; set; }
    }
}
