namespace Bradefen.Data.Entities.Monitoring.Nable.Assets {
	public enum UserAccountControl {
	}
}
