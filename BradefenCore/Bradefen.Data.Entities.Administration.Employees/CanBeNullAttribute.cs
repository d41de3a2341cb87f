namespace Bradefen.Data.Entities.Administration.Employees {
	public class CanBeNullAttribute : global::System.Attribute {
	}
}
