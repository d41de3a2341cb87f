/*
 * A class named for the device selection page that has no members, state or behavior.
 */
namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Bitlocker;

public class BitlockerDeviceSelectionViewModel
{
}
