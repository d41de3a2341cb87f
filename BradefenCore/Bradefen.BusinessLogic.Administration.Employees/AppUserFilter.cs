namespace Bradefen.BusinessLogic.Administration.Employees {
	public class AppUserFilter {
		public global::System.Collections.Generic.List<object> PersonalI3D { get; set; }
	}
}
