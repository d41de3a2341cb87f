// Stand-in for the namespace DevExpress.Mvvm.Xpf (DevExpress MVVM v22.1). The code imports it but uses none of its
// types, so the stand-in only declares the namespace.
namespace DevExpress.Mvvm.Xpf
{
    internal static class NamespaceDoc
    {
    }
}
