// Stand-in for the non-UI DevExpress v22.1 namespaces that the code imports. Where the code imports a namespace but
// uses none of its types, the stand-in only declares the namespace here.


namespace DevExpress.Data
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Data.Extensions
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Data.Filtering
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Data.Filtering.Helpers
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Data.PivotGrid
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Data.TreeList
{
    internal static class NamespaceDoc
    {
    }
}



namespace DevExpress.Diagram.Core.Serialization
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Export
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Images
{
    internal static class NamespaceDoc
    {
    }
}


namespace DevExpress.Office
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Office.ExportHelpers
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Office.History
{
    internal static class NamespaceDoc
    {
    }
}



namespace DevExpress.Pdf.ContentGeneration
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Printing
{
    internal static class NamespaceDoc
    {
    }
}


namespace DevExpress.Utils
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Utils.CommonDialogs
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.Utils.DPI
{
    internal static class NamespaceDoc
    {
    }
}


namespace DevExpress.Utils.Extensions
{
    internal static class NamespaceDoc
    {
    }
}


namespace DevExpress.Xpo
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.XtraCharts
{
    internal static class NamespaceDoc
    {
    }
}


namespace DevExpress.XtraPrinting.Native
{
    internal static class NamespaceDoc
    {
    }
}

namespace DevExpress.XtraReports.UI
{
    internal static class NamespaceDoc
    {
    }
}



