// Receipt import files import these namespaces but use none of their types; declaring them lets the imports resolve.
namespace Bradefen.Controls.Presen.Supplier
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Cells
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Models
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Report
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Report.Preview
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Report.Views
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Services
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Services.OrderAssignment
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Services.PdfDocument
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Settings
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Settings.ViewModels
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Utilities
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Utilities.Converters
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Utilities.Helpers
{
}

namespace Bradefen.Controls.ReceiptDocumentsImport.Views
{
}

namespace Core.Core.Receipts.SupplierReceiptDocuments.Views
{
}
