namespace Bradefen.BusinessLogic.Administration.Employees {
	public class AppUserFilter {
		public global::System.Collections.Generic.List<int> PersonalI3D { get; set; }
	}
}
