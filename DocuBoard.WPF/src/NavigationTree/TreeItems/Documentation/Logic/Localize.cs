namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    /// <summary>
    /// Device classes the IP information of the documentation is grouped by, and its messages.
    /// </summary>
    internal static class Localize
    {
        public const string Windows_Workstation = "Workstation";

        public const string Windows_Server = "Server";

        public const string DocumentationPageLogic_CreateIPInformations_MacOSX = "MacOSX";

        public const string DocumentationPageLogic_CreateIPInformations_Linux = "Linux";

        public const string DocumentationPageLogic_CreateIPInformations_SNMPStringProperty = "SNMP";

        public const string NetworkManagement_ServerRackCreator_Failure = "Fehler";

        public const string DocumentationPageLogic_GetServerRackImage_ErrorWhileGettingDataFromDB = "Fehler beim Laden der Daten aus der Datenbank.";
    }
}
