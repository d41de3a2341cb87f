namespace Bradefen.Data.WebServices.Monitoring.Helper {
	/// <summary>
	/// The kind of directory entries an AssetManagementADSaveFilterDTO carries.
	/// </summary>
	public enum ADTypes {
		ADBuiltInDomain,
		ADComputer,
		ADContact,
		ADForeignSecurityPrincipal,
		ADGroup,
		ADInetOgPerson,
		ADUser,
		ADVolume
	}
}
