namespace Bradefen.Data.WebServices.Administration.Employees {
	public class SkillgroupFilter {
	}
}
