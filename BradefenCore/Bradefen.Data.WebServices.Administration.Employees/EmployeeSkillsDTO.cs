using System;

namespace Bradefen.Data.WebServices.Administration.Employees {
	public class EmployeeSkillsDTO {
		public string Comment { get; set; }

		public DateTime CreateDate { get; set; }

		public int CreatorI3D { get; set; }

		public object CreatorShortSign { get; set; }

		public int PersonalI3D { get; set; }

		public int SkillgroupI3D { get; set; }

		public DateTime? ValidFrom { get; set; }

		public DateTime? ValidUntil { get; set; }
	}
}
