using System.Runtime.Serialization;
using DocuBoard.BL.VariableWizard;

namespace DocuBoard.BL.VariableWizard.WizardData.ActiveDirectoryFilter;

[DataContract]
public class ActiveDirectoryFilterWizardData : IHaveVariableWizardData
{
  public ActiveDirectoryFilterWizardData(string filter) => this.Filter = filter;

  /// <summary>
  /// A get-only auto-property has no setter for DataContract deserialization to use, so this value
  /// may not survive a round trip.
  /// </summary>
  [DataMember]
  public string Filter { get; }
}
