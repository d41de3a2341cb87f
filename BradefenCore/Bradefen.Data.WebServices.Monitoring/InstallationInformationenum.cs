namespace Bradefen.Data.WebServices.Monitoring {
	public enum InstallationInformationenum {
		NotInstalled,
		Error,
		Installed,
		SetToInstall
	}
}
