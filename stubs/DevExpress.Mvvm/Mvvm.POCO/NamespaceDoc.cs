// Stand-in for the namespace DevExpress.Mvvm.POCO (DevExpress MVVM v22.1). The code imports it but uses none of its
// types, so the stand-in only declares the namespace.
namespace DevExpress.Mvvm.POCO
{
    internal static class NamespaceDoc
    {
    }
}
