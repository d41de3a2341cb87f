namespace Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory {
	public class ADGroupToGroupFilter {
		public object ChildGroupI3Ds { get; set; }
	}
}
