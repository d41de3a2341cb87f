// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Zenvirix.DevExpressControls.Util.Helper
{
    internal static class ImportedNamespace
    {
    }
}
