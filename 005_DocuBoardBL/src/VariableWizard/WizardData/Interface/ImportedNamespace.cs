// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace DocuBoard.BL.VariableWizard.WizardData.Interface
{
    internal static class ImportedNamespace
    {
    }
}
