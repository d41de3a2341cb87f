using System;
using Bradefen.Data.WebServices.Administration.Employees;

namespace Bradefen.Data.WebServices.Sales.Support {
	public class HelpdeskDTO {
		public string AdditionalText2 { get; set; }

		public int? AddressI3D { get; set; }

		public int? AdressContactI3D { get; set; }

		public DateTime? ClosedDate { get; set; }

		public int ConnectionNumber { get; set; }

		public EmployeePreviewDTO CreatedBy { get; set; }

		public DateTime? CreatedDate { get; set; }

		public string CustomerAdviser1 { get; set; }

		public string CustomerAdviser2 { get; set; }

		public string CustomerAdviser3 { get; set; }

		public string CustomerAdviser4 { get; set; }

		public int? CustomerI3D { get; set; }

		public string CustomerName { get; set; }

		public string Description { get; set; }

		public global::System.Collections.Generic.List<EmployeePreviewDTO> Editors { get; set; }

		public int HelpdeskPriorityI3D { get; set; }

		public int HelpdeskStatusI3D { get; set; }

		public int HelpdeskTypeI3D { get; set; }

		public int I3D { get; set; }

		public int? MainCategoryI3D { get; set; }

		public string Number { get; set; }

		public float? PlannedDurationInHours { get; set; }

		public EmployeePreviewDTO ResponsiblePerson { get; set; }

		public string ShortDescription { get; set; }

		public int? SubCategory1I3D { get; set; }

		public int? SubCategory2I3D { get; set; }

		public string Version { get; set; }
	}
}
