namespace Zenvirix.DevExpressControls.Helper;

/// <summary>
/// Imported with using static by client code that uses no member of it; this type lets the import resolve.
/// </summary>
public static class ColumnHeaderMenuHelper
{
}
