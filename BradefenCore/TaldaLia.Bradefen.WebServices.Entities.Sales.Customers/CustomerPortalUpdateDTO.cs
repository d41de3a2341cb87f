using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    public class CustomerPortalUpdateDTO
    {
        public int MicrosoftWUAUpdateId { get; set; }

        public string KBArticleId { get; set; }

        public string ProductName { get; set; }

        public DateTimeOffset? LastUpdatedDate { get; set; }
    }
}
