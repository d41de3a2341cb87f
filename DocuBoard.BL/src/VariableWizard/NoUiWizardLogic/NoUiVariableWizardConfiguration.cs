/*
 * Declares an empty configuration class that has no members or state.
 */
namespace DocuBoard.BL.VariableWizard.NoUiWizardLogic;

public class NoUiVariableWizardConfiguration
{
}
