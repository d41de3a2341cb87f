using System.Runtime.Serialization;
using DocuBoard.BL.VariableWizard;

namespace DocuBoard.BL.VariableWizard.WizardData.ActiveDirectoryFilter;

[DataContract]
public class ActiveDirectoryFilterWizardData : IHaveVariableWizardData
{
  public ActiveDirectoryFilterWizardData(string filter) => this.Filter = filter;

  /// <summary>
  /// The private setter lets DataContract deserialization restore this value, so it
  /// survives a round trip.
  /// </summary>
  [DataMember]
  public string Filter { get; private set; }
}
