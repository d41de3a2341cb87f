/*
 * Holds a local file path, which stays null until a caller assigns it.
 */
namespace DocuBoard.BL.VariableWizard.WizardData.Dalrotia;

public class InventoryWizardPageDalrotiaLocalFilesPathInformation : IHaveVariableWizardData
{
  public string LocalFilePath { get; set; }
}
