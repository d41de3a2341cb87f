namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.Tree
{
    /// <summary>
    /// Installation state of one update on a device.
    /// </summary>
    public enum InstallationInformationenum
    {
        NotInstalled,
        Error,
        Installed,
        SetToInstall
    }
}
