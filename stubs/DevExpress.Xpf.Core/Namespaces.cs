// Stand-in for DevExpress.Xpf.Core.v22.1: namespaces of the DevExpress WPF suite that DocuBoard's files import (using directives)
// without naming any of their types; each holds only an empty internal class so that the imports resolve.

namespace DevExpress.Xpf.Docking.Base
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Core.ConditionalFormatting
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Ribbon.Customization
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Ribbon.Serialization
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Layout.Serialization
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.DataProcessing
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Editors.Helpers
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Editors.Mask
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Editors.Validation.Native
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Editors.Flyout.Native
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Bars.Native
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Grid.Native
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Printing
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Scheduler
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Spreadsheet
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.TabControl
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Utils
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Xpf.Utils.Helpers
{
    internal static class NamespaceDoc
    {
    }
}
