namespace Bradefen.Data.WebServices.Administration.Employees {
	public class EmployeeSkillsFilter {
		public object PersonalI3D { get; set; }

		public object SkillgroupI3D { get; set; }
	}
}
