// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Zenvirix.MVVM.Util.Util.Extensions.Entity
{
    internal static class ImportedNamespace
    {
    }
}
