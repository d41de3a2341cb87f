namespace DocuBoard.WPF.Views.NavigationTree.TreeItems
{
    /// <summary>
    /// Device class texts of Linux and macOS devices in the device tree.
    /// </summary>
    public static class ClientClassEnum
    {
        public const string Linux = "Linux";
        public const string MacOS = "Mac";
    }
}
