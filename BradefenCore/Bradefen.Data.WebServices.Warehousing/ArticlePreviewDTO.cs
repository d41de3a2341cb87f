namespace Bradefen.Data.WebServices.Warehousing {
	public class ArticlePreviewDTO {
		public int? ArticleUnitI3D { get; set; }

		public string Articlecode { get; set; }

		public string Description { get; set; }

		public bool EOL { get; set; }

		public int I3D { get; set; }

		public decimal Price1 { get; set; }

		public decimal PurchasePrice { get; set; }

		public string ShortDescription { get; set; }

		public int? WorkUnitFactor { get; set; }
	}
}
