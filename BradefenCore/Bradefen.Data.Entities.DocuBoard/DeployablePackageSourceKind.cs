namespace Bradefen.Data.Entities.DocuBoard {
	public enum DeployablePackageSourceKind {
		Folder,
		FTP,
		LOCAL_DISK
	}
}
