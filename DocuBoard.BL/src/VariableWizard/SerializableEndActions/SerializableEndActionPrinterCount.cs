/*
 * Extends the base end action with printer count wizard data. It is serialized as an extra data
 * member beside the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionPrinterCount : SerializableEndAction
{
  [DataMember]
  public PrinterCountWizardData Data { get; set; }
}
