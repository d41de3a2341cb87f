namespace Bradefen.Interfaces.CustomCategory {
	public class AssetManagementCustomCategoryObjectKind {
		public static AssetManagementCustomCategoryObjectKind ADComputer { get; set; }

		public static AssetManagementCustomCategoryObjectKind ADContact { get; set; }

		public static AssetManagementCustomCategoryObjectKind ADGroup { get; set; }

		public static AssetManagementCustomCategoryObjectKind ADUser { get; set; }

		public static AssetManagementCustomCategoryObjectKind AD_BUILT_DOMAIN { get; set; }

		public static AssetManagementCustomCategoryObjectKind ActiveDirectoryGroup { get; set; }

		public static AssetManagementCustomCategoryObjectKind AgentEvteToHost { get; set; }

		public static AssetManagementCustomCategoryObjectKind AmmVmMachine { get; set; }

		public static object Application { get; set; }

		public static AssetManagementCustomCategoryObjectKind AssetManagementADInetOrgPerson { get; set; }

		public static AssetManagementCustomCategoryObjectKind AssetManagementCustomInventories { get; set; }

		public static AssetManagementCustomCategoryObjectKind AssetManagementDHCPServer { get; set; }

		public static AssetManagementCustomCategoryObjectKind AssetManagementHVServerDdo { get; set; }

		public static AssetManagementCustomCategoryObjectKind AssetManagementIisServer { get; set; }

		public static AssetManagementCustomCategoryObjectKind AssetManagementSNMPDetail { get; set; }

		public static AssetManagementCustomCategoryObjectKind BackupJob { get; set; }

		public static AssetManagementCustomCategoryObjectKind Client { get; set; }

		public static AssetManagementCustomCategoryObjectKind Computer { get; set; }

		public static AssetManagementCustomCategoryObjectKind CustomDevice { get; set; }

		public static AssetManagementCustomCategoryObjectKind Customer { get; set; }

		public static AssetManagementCustomCategoryObjectKind DHCPServer { get; set; }

		public static AssetManagementCustomCategoryObjectKind Device { get; set; }

		public static AssetManagementCustomCategoryObjectKind DhcpServer { get; set; }

		public static AssetManagementCustomCategoryObjectKind DnsServer { get; set; }

		public static AssetManagementCustomCategoryObjectKind EvteToHost { get; set; }

		public static AssetManagementCustomCategoryObjectKind EvteToVM { get; set; }

		public static AssetManagementCustomCategoryObjectKind ExchangeServer { get; set; }

		public static AssetManagementCustomCategoryObjectKind HyperVHost { get; set; }

		public static AssetManagementCustomCategoryObjectKind HyperVVM { get; set; }

		public static AssetManagementCustomCategoryObjectKind IisServer { get; set; }

		public static AssetManagementCustomCategoryObjectKind LinuxDevice { get; set; }

		public static AssetManagementCustomCategoryObjectKind MacDevice { get; set; }

		public static AssetManagementCustomCategoryObjectKind NableBackupJob { get; set; }

		public static AssetManagementCustomCategoryObjectKind Network { get; set; }

		public static AssetManagementCustomCategoryObjectKind NetworkDevice { get; set; }

		public static AssetManagementCustomCategoryObjectKind NetworkManagement { get; set; }

		public static AssetManagementCustomCategoryObjectKind None { get; set; }

		public static AssetManagementCustomCategoryObjectKind PresentableObject { get; set; }

		public static AssetManagementCustomCategoryObjectKind PublicNetworks { get; set; }

		public static object Rds { get; set; }

		public static AssetManagementCustomCategoryObjectKind RemoteAgent { get; set; }

		public static AssetManagementCustomCategoryObjectKind SQLServer { get; set; }

		public static AssetManagementCustomCategoryObjectKind Server { get; set; }

		public static AssetManagementCustomCategoryObjectKind ServerAzure { get; set; }

		public static AssetManagementCustomCategoryObjectKind ServerDevice { get; set; }

		public static AssetManagementCustomCategoryObjectKind ServerLocal { get; set; }

		public static AssetManagementCustomCategoryObjectKind ServerMicrosoft365 { get; set; }

		public static AssetManagementCustomCategoryObjectKind SnmpDevice { get; set; }

		public static object Sql { get; set; }

		public static AssetManagementCustomCategoryObjectKind SqlServer { get; set; }

		public static AssetManagementCustomCategoryObjectKind Switch { get; set; }

		public static AssetManagementCustomCategoryObjectKind VLan { get; set; }

		public AssetManagementCustomCategoryObjectKind Value { get; set; }

		public static AssetManagementCustomCategoryObjectKind Vlan { get; set; }

		public static AssetManagementCustomCategoryObjectKind WindowsDevice { get; set; }
	}
}
