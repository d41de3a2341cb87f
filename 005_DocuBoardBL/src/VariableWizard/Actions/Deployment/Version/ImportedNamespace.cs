// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace DocuBoard.BL.VariableWizard.Actions.Deployment.Version
{
    internal static class ImportedNamespace
    {
    }
}
