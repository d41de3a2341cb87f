// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Window
{
    internal static class ImportedNamespace
    {
    }
}
