namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.ProtectedItemTypeViews
{
    /// <summary>Texts of the disk image and Hyper-V item views.</summary>
    public static class Resources
    {
        public static string CometUnknownSize => "Unknown size";
        public static string CometBibyte => "B";
        public static string CometKibibyte => "KiB";
        public static string CometMebibyte => "MiB";
        public static string CometGibibyte => "GiB";
        public static string CometTebibyte => "TiB";
        public static string QuestionDiskImageSave => "Do you want to save the disk selection?";
        public static string QuestionDiskImageSaveTitle => "Disk image";
        public static string AllHyperVVmsSociable => "All Hyper-V VMs";
    }
}
