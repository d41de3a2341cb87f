namespace DocuBoard.WPF.Resources
{
    /// <summary>
    /// Realm names that stand for no domain (users known by their e-mail address, workgroup users), texts of the monitoring
    /// views and the column headers of the network overviews (IP list, VLANs).
    /// </summary>
    public static class Strings
    {
        public const string Email_Domain = "Email";

        public const string WORKGROUP_Domain = "WORKGROUP";

        public const string PatchManagement = "Patch Management";

        public const string UpdateManager_Sandbox_does_not_exist = "Sandbox does not exist";

        public const string CustomerResultsOverviewViewModel_StartDirectNowPlusConnection_StartForward = "startforward:";

        public const string MonDeviceTreeItemViewModel_IsWindowsClass_Windows = "Windows";

        public const string MonDeviceTreeItemViewModel_IsWindowsClass_WindowsServer = "Windows Server";

        public const string MonDeviceTreeItemViewModel_IsWindowsClass_Server = "Server";

        public const string MonDeviceTreeItemViewModel_IsWindowsClass_NAS = "NAS";

        public const string MonDeviceTreeItemViewModel_IsWindowsClass_Router = "Router";

        public const string ContextMenuHelper_InstallSupRemoRemoteAgent_Selected_device_information_for_installing_supremo_configuration_is_null = "Selected device information for installing supremo configuration is null";

        public const string ContextMenuHelper_InstallSupRemoRemoteAgent_Loaded_asset_managment_device_information_has_data_corruption_some_relevant_infromation_are_null = "Loaded asset managment device information has data corruption, some relevant infromation are null";

        public const string Kind = "Art";
        public const string Name = "Name";
        public const string Description = "Beschreibung";
        public const string IP = "IP";
        public const string IPAddress = "IP-Adresse";
        public const string IPModel_MachineName = "Computername";
        public const string IPModel_MACAdress = "MAC-Adresse";
        public const string IPModel_DomainName = "Domänenname";
        public const string Vendor = "Hersteller";
        public const string CreatedAt = "Erstellt am";
        public const string LastSeen = "Zuletzt gesehen";
        public const string CustomType = "Typ";
        public const string Note = "Notiz";
        public const string DHCP = "DHCP";
        public const string Gateway = "Gateway";
        public const string VlanId = "VLAN-ID";

        /// <summary>Start of the default title of an exception rule (special product), followed by the update.</summary>
        public static string WithPrefix() => "Ausnahmeregel für ";
    }
}
