namespace Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory {
	public enum LocalGroupAssigneType {
		Group,
		ForeignGroup,
		ForeignUser,
		User,
		AdGroup
	}
}
