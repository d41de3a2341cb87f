namespace TaldaLia.Bradefen.WebServices.Entities.ProductMatrix
{
    public enum CustomerProductMatrixRatingValue
    {
        Good,
        Medium,
        Bad,
        Nothing
    }
}
