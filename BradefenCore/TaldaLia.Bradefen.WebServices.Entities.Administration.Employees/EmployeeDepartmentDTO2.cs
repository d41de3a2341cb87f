using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Administration.Employees {
	public class EmployeeDepartmentDTO2 {
		public int I3D { get; set; }

		public int Status { get; set; }

		public string Name { get; set; }

		public bool IsExchangeSyncActive { get; set; }

		public bool IsMyDayActive { get; set; }

		public DateTime? MyDayBegin { get; set; }
	}
}
