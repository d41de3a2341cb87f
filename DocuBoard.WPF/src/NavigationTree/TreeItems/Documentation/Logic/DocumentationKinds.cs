using Bradefen.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    /// <summary>
    /// The object kind ids the comment filters of the documentation ask for.
    /// </summary>
    internal static class BradefenObjectKindID
    {
        public static ObjectKindId AssetManagementSQLServer => new ObjectKindId(BradefenObjectKindNumeric.AssetManagementSQLServer);
        public static ObjectKindId AssetManagementDnsServer => new ObjectKindId(BradefenObjectKindNumeric.AssetManagementDnsServer);
        public static ObjectKindId AssetManagementDhcpServer => new ObjectKindId(BradefenObjectKindNumeric.AssetManagementDhcpServer);
        public static ObjectKindId AssetManagementIISServer => new ObjectKindId(BradefenObjectKindNumeric.AssetManagementIISServer);
        public static ObjectKindId AssetManagementExServer => new ObjectKindId(BradefenObjectKindNumeric.AssetManagementExServer);

        internal sealed class ObjectKindId
        {
            public ObjectKindId(BradefenObjectKindNumeric kind)
            {
                ID = (int)kind;
            }

            public int ID { get; }
        }
    }

    /// <summary>
    /// The device class texts the documentation selects devices by.
    /// </summary>
    internal static class DeviceClassIds
    {
        public static string WindowsWorkstation() => Localize.Windows_Workstation;
        public static string WindowsServer() => Localize.Windows_Server;
        public static string MacWorkstation() => Localize.DocumentationPageLogic_CreateIPInformations_MacOSX;
        public static string LinuxWorkstation() => Localize.DocumentationPageLogic_CreateIPInformations_Linux;
    }

    /// <summary>
    /// Column names of the domain trust table of the documentation.
    /// </summary>
    internal static class ADPropertyConstants
    {
        public const string TrustType = "TrustType";
        public const string TrustTypeName = "TrustTypeName";
        public const string TrustDirection = "TrustDirection";
        public const string TrustDirectionName = "TrustDirectionName";
    }
}
