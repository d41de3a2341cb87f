/*
 * Collects the configuration choices for a setup: a default configuration, a license key hash, a
 * setup mode and a flag for applying a password. The constructor sets only these four values. All
 * properties have public setters, so later wizard steps can overwrite any of them.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;

namespace DocuBoard.BL.VariableWizard.WizardData.Dalrotia;

public class InventoryWizardPageDalrotiaConfigurationInformation : IHaveVariableWizardData
{
  public InventoryWizardPageDalrotiaConfigurationInformation(
    AssetManagementDalrotiaConfigurationDTO defaultConfiguration,
    string licenseKeyHash,
    global::Bradefen.Interfaces.Dalrotia.DalrotiaSetupModeEnum setupMode,
    bool applyPassword)
  {
    this.DefaultConfiguration = defaultConfiguration;
    this.LicenseKeyHash = licenseKeyHash;
    this.SetupMode = setupMode;
    this.ApplyPassword = applyPassword;
  }

  /// <summary>
  /// The constructor does not set this map, so it stays null until a caller assigns it. Readers
  /// should check for null before looking up an int key.
  /// </summary>
  public Dictionary<int, AssetManagementDalrotiaConfigurationDTO> DevicesConfiguration { get; set; }

  public AssetManagementDalrotiaConfigurationDTO DefaultConfiguration { get; set; }

  public string LicenseKeyHash { get; set; }

  public global::Bradefen.Interfaces.Dalrotia.DalrotiaSetupModeEnum SetupMode { get; set; }

  public bool ApplyPassword { get; set; }
}
