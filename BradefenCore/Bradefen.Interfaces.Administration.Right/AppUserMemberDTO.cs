namespace Bradefen.Interfaces.Administration.Right {
	public class AppUserMemberDTO {
		public int AppUserI3D { get; set; }

		public int GroupI3D { get; set; }

		public object I3D { get; set; }
	}
}
