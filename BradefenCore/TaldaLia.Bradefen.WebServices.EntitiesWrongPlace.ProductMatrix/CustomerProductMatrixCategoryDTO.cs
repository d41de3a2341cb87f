namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.ProductMatrix
{
    public class CustomerProductMatrixCategoryDTO
    {
    }
}
