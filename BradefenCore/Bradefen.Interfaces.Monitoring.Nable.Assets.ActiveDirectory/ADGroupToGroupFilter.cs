namespace Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory {
	public class ADGroupToGroupFilter {
	}
}
