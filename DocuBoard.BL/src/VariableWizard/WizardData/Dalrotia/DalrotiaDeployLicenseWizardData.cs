/*
 * Holds a license hash string that is set once in the constructor and cannot be changed
 * afterwards.
 */
namespace DocuBoard.BL.VariableWizard.WizardData.Dalrotia;

public class DalrotiaDeployLicenseWizardData : IHaveVariableWizardData
{
  public string DalrotiaLicenseHash { get; }

  public DalrotiaDeployLicenseWizardData(string dalrotiaLicenseHash) => this.DalrotiaLicenseHash = dalrotiaLicenseHash;
}
