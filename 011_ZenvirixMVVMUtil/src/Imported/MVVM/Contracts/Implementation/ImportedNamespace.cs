// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Zenvirix.MVVM.Contracts.Implementation
{
    internal static class ImportedNamespace
    {
    }
}
