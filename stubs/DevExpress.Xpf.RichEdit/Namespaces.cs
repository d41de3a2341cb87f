// Stand-in for DevExpress.Xpf.RichEdit.v22.1: namespaces of the DevExpress rich text editor that DocuBoard's files import (using
// directives) without naming any of their types; each holds only an empty internal class so that the imports resolve.

namespace DevExpress.Xpf.RichEdit.Export
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.RichEdit.Implementation
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.RichEdit.Localization.Cloned
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.RichEdit.Menu
{
    /// <summary>
    /// An item of the rich text editor's context menu; its Command is a RichEditUICommand.
    /// </summary>
    public class RichEditMenuItem : DevExpress.Xpf.Bars.BarButtonItem
    {
    }
}

namespace DevExpress.Xpf.RichEdit.Model
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.RichEdit.Model.History
{
    internal static class NamespaceDoc
    {
    }
}
