namespace Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory {
	public class ADUserToGroupFilter {
		public object UserI3Ds { get; set; }
	}
}
