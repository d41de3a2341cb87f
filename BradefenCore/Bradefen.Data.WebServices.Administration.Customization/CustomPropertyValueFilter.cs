namespace Bradefen.Data.WebServices.Administration.Customization {
	public class CustomPropertyValueFilter {
		public object CustomPropertyI3D { get; set; }

		public int? ObjectI3D { get; set; }

		public object ObjectKind { get; set; }
	}
}
