// Stand-in for DevExpress.Pdf.PdfDocumentProcessor (DevExpress v22.1): the code only passes it to its PDF scan
// strategies. No PDF engine exists here.
namespace DevExpress.Pdf
{
    public class PdfDocumentProcessor
    {
    }
}
