namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.CustomerAssets.Contracts
{
    public class ArticleWorkItemDTO
    {
        public int ObjectI3D { get; set; }

        public int ObjectKind { get; set; }
    }
}
