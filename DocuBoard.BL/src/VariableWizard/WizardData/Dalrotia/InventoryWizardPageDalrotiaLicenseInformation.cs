/*
 * Holds the free license count and the license file hash passed to the constructor. Both setters
 * are public, so later code can replace either value.
 */
namespace DocuBoard.BL.VariableWizard.WizardData.Dalrotia;

public class InventoryWizardPageDalrotiaLicenseInformation : IHaveVariableWizardData
{
  public InventoryWizardPageDalrotiaLicenseInformation(int freeLicenseCount, string licenseFileHash)
  {
    this.FreeLicenseCount = freeLicenseCount;
    this.LicenseFileHash = licenseFileHash;
  }
  public int FreeLicenseCount { get; set; }

  public string LicenseFileHash { get; set; }
}
