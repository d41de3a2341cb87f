/*
 * Wraps a list of configuration DTOs offered by the wizard. The constructor stores the list
 * reference as passed, and the public setter lets later code replace it. The class has no
 * DataContract attributes.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;

namespace DocuBoard.BL.VariableWizard.WizardData.Dalrotia;

public class DalrotiaAvailableConfigurationsWizardData : IHaveVariableWizardData
{
  public DalrotiaAvailableConfigurationsWizardData(List<AssetManagementDalrotiaConfigurationDTO> availableConfigurations) =>
    this.AvailableConfigurations = availableConfigurations;

  public List<AssetManagementDalrotiaConfigurationDTO> AvailableConfigurations { get; set; }
}
