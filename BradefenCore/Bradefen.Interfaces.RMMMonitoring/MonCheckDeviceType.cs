namespace Bradefen.Interfaces.RMMMonitoring {
	public enum MonCheckDeviceType {
		Unknown,
		Linux,
		Printer,
		Switch,
		Firewall,
		Windows,
		WindowsServer,
		Agentchecktype,
		Snmp,
		Port,
		Ssh,
		Server,
		Client,
		Host
	}
}
