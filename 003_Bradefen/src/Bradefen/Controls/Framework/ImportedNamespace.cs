// The documentation's from-template view imports this namespace but uses none of its types; this type lets the import resolve.
namespace Bradefen.Controls.Framework
{
    internal static class ImportedNamespace
    {
    }
}
