using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.TwoFactor
{
    public class TwinverifyUserSaveRequest
    {
        public string AccountName { get; set; }

        public int CustomerI3D { get; set; }

        public string CustomerName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Mail { get; set; }

        public string SpecialRealm { get; set; }

        public string UniqueId { get; set; }

        public string Upn { get; set; }

        public List<TwinverifyUserSaveRequest> ObjectToList()
        {
            return new List<TwinverifyUserSaveRequest> { this };
        }
    }
}
