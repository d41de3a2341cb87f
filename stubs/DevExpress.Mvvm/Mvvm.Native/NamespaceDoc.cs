// Stand-in for the namespace DevExpress.Mvvm.Native (DevExpress MVVM v22.1); LinqExtensions holds the members
// the code calls.
namespace DevExpress.Mvvm.Native
{
    internal static class NamespaceDoc
    {
    }
}
