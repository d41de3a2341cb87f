// Stand-in for the namespace DevExpress.Mvvm.Native (DevExpress MVVM v22.1). The code imports it but uses none of
// its members, so the stand-in only declares the namespace.
namespace DevExpress.Mvvm.Native
{
    internal static class NamespaceDoc
    {
    }
}
