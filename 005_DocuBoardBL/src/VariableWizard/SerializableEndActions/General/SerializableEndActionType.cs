namespace DocuBoard.BL.VariableWizard.SerializableEndActions.General;

/// <summary>
/// The tag a stored end action carries, which decides how its payload is read back. The end
/// actions write the names after their class; those are the same values as the short names the
/// scheduled tasks read.
/// </summary>
public enum SerializableEndActionType
{
  None,
  AD,
  BackupSystem,
  DHCP,
  DNS,
  Exchange,
  HyperV,
  IIS,
  Linux,
  Mac,
  MsSql,
  Snmp,
  EvteTo,
  Windows,
  WindowsAntivirus,
  Authorization,
  Test,
  AuthorizationAnalysis,
  PrinterCount,
  Igel,
  DeployAgentWithDomain,
  Documentation,
  Configuration,

  ActiveDirectoryInventoryWizardEndAction = AD,
  BackupSystemInventoryWizardEndAction = BackupSystem,
  DHCPInventoryWizardEndAction = DHCP,
  DNSInventoryWizardEndAction = DNS,
  ExchangeInventoryWizardEndAction = Exchange,
  HypervInventoryWizardEndAction = HyperV,
  IISInventoryWizardEndAction = IIS,
  LinuxInventoryWizardEndAction = Linux,
  MacInventoryWizardEndAction = Mac,
  MsSqlInventoryWizardEndAction = MsSql,
  SnmpInventoryWizardEndAction = Snmp,
  EvteToInventoryWizardEndAction = EvteTo,
  WindowsInventoryWizardEndAction = Windows,
  WindowsAntivirusInventoryEndAction = WindowsAntivirus,
  AuthorizationAnalysisWizardEndAction = AuthorizationAnalysis,
  DeployAgent = DeployAgentWithDomain
}
