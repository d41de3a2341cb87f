// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace DocuBoard.BL.VariableWizard.WizardData.General
{
    internal static class ImportedNamespace
    {
    }
}
