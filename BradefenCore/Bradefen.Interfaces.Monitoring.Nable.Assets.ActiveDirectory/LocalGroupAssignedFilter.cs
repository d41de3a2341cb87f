namespace Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory {
	public class LocalGroupAssignedFilter {
		public object LocalGroupI3Ds { get; set; }
	}
}
