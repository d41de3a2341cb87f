namespace Bradefen.Data.WebServices.DocuBoard {
	public class AddItemToUnitRequest {
		public object Items { get; set; }
	}
}
