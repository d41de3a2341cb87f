using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.DataObjects.Entities;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions.General;

/// <summary>
/// Base for every end action; each subclass adds its own DataMember on top of these shared fields.
/// </summary>
[DataContract]
public class SerializableEndAction
{
  [DataMember]
  public CustomerWithOrder Customer { get; set; }

  /// <summary>
  /// Credentials which should be used in the wizard 
  /// </summary>
  [DataMember]
  public InventoryWizardPageDomainLoginSelected AdCredentials { get; set; }

  /// <summary>
  /// CustomerSite which has been chosen in the wizard. 
  /// </summary>
  [DataMember]
  public int? CustomerSiteI3D { get; set; }
}
