namespace Bradefen.Data.WebServices.Administration.Customization {
	public class CustomPropertyFilter {
		public bool IsVisible { get; set; }

		public int ObjectI3D { get; set; }

		public object ObjectKind { get; set; }
	}
}
