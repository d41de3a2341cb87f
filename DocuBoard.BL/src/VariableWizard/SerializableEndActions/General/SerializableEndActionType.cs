namespace DocuBoard.BL.VariableWizard.SerializableEndActions.General;

/// <summary>
/// The tag a stored end action carries, which decides how its payload is read back. The end
/// actions write these names and the scheduled tasks read them.
/// </summary>
public enum SerializableEndActionType
{
  None,
  ActiveDirectoryInventoryWizardEndAction,
  BackupSystemInventoryWizardEndAction,
  DHCPInventoryWizardEndAction,
  DNSInventoryWizardEndAction,
  ExchangeInventoryWizardEndAction,
  HypervInventoryWizardEndAction,
  IISInventoryWizardEndAction,
  LinuxInventoryWizardEndAction,
  MacInventoryWizardEndAction,
  MsSqlInventoryWizardEndAction,
  SnmpInventoryWizardEndAction,
  EvteToInventoryWizardEndAction,
  WindowsInventoryWizardEndAction,
  WindowsAntivirusInventoryEndAction,
  Authorization,
  Test,
  AuthorizationAnalysisWizardEndAction,
  PrinterCount,
  Igel,
  DeployAgent,
  Documentation,
  Configuration
}
