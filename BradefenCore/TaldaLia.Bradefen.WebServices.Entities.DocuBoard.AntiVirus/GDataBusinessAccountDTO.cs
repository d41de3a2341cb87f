using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class GDataBusinessAccountDTO
    {
        public string AddressSuffix { get; set; }

        public string City { get; set; }

        public string Company { get; set; }

        public string Country { get; set; }

        public int CustomerI3D { get; set; }

        public string EMail { get; set; }

        public string FirstName { get; set; }

        public int I3D { get; set; }

        public bool IsDisabled { get; set; }

        public string LastName { get; set; }

        public string Password { get; set; }

        public string Phone { get; set; }

        public string ReferenceNumber { get; set; }

        public string Street { get; set; }

        public string TaxId { get; set; }

        public string Title { get; set; }

        public string UserName { get; set; }

        public string Zip { get; set; }

        public List<GDataBusinessAccountDTO> ObjectToList()
        {
            return new List<GDataBusinessAccountDTO> { this };
        }
    }
}
