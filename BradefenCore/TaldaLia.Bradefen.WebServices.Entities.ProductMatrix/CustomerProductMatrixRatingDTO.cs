namespace TaldaLia.Bradefen.WebServices.Entities.ProductMatrix
{
    public class CustomerProductMatrixRatingDTO
    {
        public object CustomerProductMatrixRatingChangeLogs { get; set; }

        public string CustomerProductMatrixRatingValue { get; set; }
    }
}
