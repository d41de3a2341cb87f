namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    /// <summary>
    /// The kind texts of the IP information grid of the documentation.
    /// </summary>
    internal static class LanguageKeyHelper
    {
        public static string GetPluginString_DataGrid_Option_Option() => "Option";

        public static string GetPluginString_DataGrid_Device_Windows() => "Windows";

        public static string GetPluginString_DataGrid_Device_Mac() => "Mac";

        public static string GetPluginString_DataGrid_Device_Linux() => "Linux";

        public static string GetPluginString_DataGrid_Device_Switch() => "Switch";

        public static string GetPluginString_DataGrid_Device_SnmpDevice() => "SNMP-Gerät";

        public static string GetPluginString_DataGrid_Device_NetworkDevice() => "Netzwerkgerät";

        public static string GetPluginString_DataGrid_Device_NetworkDiscoveryObject() => "Netzwerkerkennung";
    }
}
