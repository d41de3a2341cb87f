namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices
{
    /// <summary>
    /// Texts the Windows device items join into names and descriptions; Server is matched in lower-cased device classes.
    /// </summary>
    internal static class Constants
    {
        public const string Space = " ";
        public const string Minus = " - ";
        public const string Server = "server";
    }

    /// <summary>
    /// Log texts of the Windows device group.
    /// </summary>
    internal static class Variables
    {
        public const string ErrorWhileTryingToGetDalrotiaInformation = "Error while trying to get Dalrotia information: ";
    }

    /// <summary>
    /// Caption key of the antivirus error message.
    /// </summary>
    internal static class AntiVirusText
    {
        public const string AntivirusProductTreeItemViewModel_Antivirus = "Antivirus";
    }
}
