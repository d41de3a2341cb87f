using Bradefen.Data.WebServices.Administration.Employees;

namespace Bradefen.Data.WebServices.Sales.Customers {
	public class CustomerDTO : CustomerPreviewDTO {
		public EmployeePreviewDTO Adviser1 { get; set; }

		public EmployeePreviewDTO Adviser2 { get; set; }

		public EmployeePreviewDTO Adviser3 { get; set; }

		public EmployeePreviewDTO Adviser4 { get; set; }

		public EmployeePreviewDTO Adviser5 { get; set; }

		public EmployeePreviewDTO Adviser6 { get; set; }

		public int? CustomerCategoryId { get; set; }

		public string EMail { get; set; }

		public string Fax { get; set; }

		public string Phone { get; set; }

		public string Website { get; set; }
	}
}
