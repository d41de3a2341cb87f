namespace TaldaLia.Bradefen.WebServices.Entities.EmployeeArea
{
    public class ArticleDTO
    {
        public string ArticleCode { get; set; }

        public int? ArticleUnitI3D { get; set; }

        public string Description { get; set; }

        public int I3D { get; set; }

        public int? MaterialGroupI3D { get; set; }

        public double Price1 { get; set; }

        public double PurchasePrice { get; set; }

        public string ShortDescription { get; set; }

        public int? WorkUnitFactor { get; set; }
    }
}
