namespace Bradefen.Data.WebServices.Administration.Employees {
	public class EmployeeDepartmentDTO {
		public global::System.Collections.ObjectModel.ObservableCollection<EmployeePreviewDTO> Employees { get; set; }

		public int I3D { get; set; }

		public bool IsVisible { get; set; }

		public string Name { get; set; }

		public int SortPosition { get; set; }

		public int State { get; set; }
	}
}
