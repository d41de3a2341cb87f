namespace Bradefen.Data.WebServices.Administration.Employees {
	public class SkillGroupDTO {
		public global::System.Collections.Generic.List<SkillGroupDTO> Children { get; set; }

		public string DescriptionShort { get; set; }

		public int I3D { get; set; }

		public int OwnerI3D { get; set; }

		public int Status { get; set; }
	}
}
