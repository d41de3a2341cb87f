/*
 * Pairs an I3D value with a host name or IP string.
 */
namespace DocuBoard.BL.VariableWizard.WizardData.Dalrotia;

public class DalrotiaLicenseUpdateDevice
{
  public int I3D { get; set; }

  public string HostnameOrIp { get; set; }
}
