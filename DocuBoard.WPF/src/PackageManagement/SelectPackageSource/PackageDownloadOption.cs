namespace DocuBoard.WPF.Views.PackageManagement.SelectPackageSource
{
    /// <summary>
    /// Which versions of the selected packages are downloaded.
    /// </summary>
    public enum PackageDownloadOption
    {
        DownloadAllVersions,
        DownloadNewestVersion
    }
}
