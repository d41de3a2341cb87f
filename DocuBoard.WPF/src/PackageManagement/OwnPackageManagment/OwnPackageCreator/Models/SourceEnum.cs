namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.Models
{
    /// <summary>
    /// What a copy-file step copies: one file or a folder.
    /// </summary>
    public enum SourceEnum
    {
        File,
        Folder
    }
}
