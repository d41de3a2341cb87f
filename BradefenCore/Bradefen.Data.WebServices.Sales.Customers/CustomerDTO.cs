namespace Bradefen.Data.WebServices.Sales.Customers {
	public class CustomerDTO : CustomerPreviewDTO {
		public object Adviser1 { get; set; }

		public object Adviser2 { get; set; }

		public object Adviser3 { get; set; }

		public object Adviser4 { get; set; }

		public object Adviser5 { get; set; }

		public object Adviser6 { get; set; }

		public int? CustomerCategoryId { get; set; }

		public string EMail { get; set; }

		public string Fax { get; set; }

		public string Phone { get; set; }

		public string Website { get; set; }
	}
}
