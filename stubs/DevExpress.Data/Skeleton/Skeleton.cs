namespace DevExpress.Pdf
{
    public class PdfDocumentProcessor { }
}
namespace DevExpress.Diagram.Core
{
    public class ArrowDescription { }
    public class ConnectorType { }
    public class DiagramStencil { }
    public class ShapeDescription { }
    public class BasicShapes { }
}
namespace DevExpress.BarCodes
{
    public enum QRCodeErrorLevel { }
    public enum Symbology { }
}
namespace DevExpress.Utils.Design
{
    public class DXImages { }
    public enum ImageType { }
}
