namespace Bradefen.Data.WebServices.Merchandise.MaterialGroups {
	public class EmployeeArticleDTO2 {
		public int ArticleI3D { get; set; }

		public string Code { get; set; }

		public bool Default { get; set; }

		public int EmployeeI3D { get; set; }

		public decimal InternalCompanyEK { get; set; }

		public EmployeeSpecialArticleKind? SpecialArticleKind { get; set; }
	}
}
