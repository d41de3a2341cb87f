using System;
using System.Collections.Generic;
using Bradefen.Interfaces.DocuBoard.Documentation;

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    public class CustomerSiteDTO
    {
        public string AddressAddition { get; set; }

        public int ChangedByI3D { get; set; }

        public CreatedByType ChangedByType { get; set; }

        public DateTime ChangedDate { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public int CreatedByI3D { get; set; }

        public CreatedByType CreatedByType { get; set; }

        public DateTime CreatedDate { get; set; }

        public int CustomerI3D { get; set; }

        public string Description { get; set; }

        public string Email { get; set; }

        public string Fax { get; set; }

        public int I3D { get; set; }

        public bool IsDeleted { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }

        public string PostOfficeBox { get; set; }

        public string Street { get; set; }

        public string Zip { get; set; }

        public List<CustomerSiteDTO> ObjectToList()
        {
            return new List<CustomerSiteDTO> { this };
        }
    }
}
