namespace Bradefen.Interfaces.CustomCategory {
	public interface ICustomCategoryColumnParameter {
		int? AssetManagementCustomCategoryColumnI3D { get; set; }
	}
}
