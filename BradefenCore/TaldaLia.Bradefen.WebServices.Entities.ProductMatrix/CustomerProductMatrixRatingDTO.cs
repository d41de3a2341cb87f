using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ProductMatrix
{
    public class CustomerProductMatrixRatingDTO
    {
        public List<CustomerProductMatrixRatingChangeLogDTO> CustomerProductMatrixRatingChangeLogs { get; set; }

        public CustomerProductMatrixRatingValue? CustomerProductMatrixRatingValue { get; set; }
    }
}
