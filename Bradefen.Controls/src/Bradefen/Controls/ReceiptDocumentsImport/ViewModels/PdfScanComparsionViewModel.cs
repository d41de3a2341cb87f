using DevExpress.Mvvm;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    /// <summary>
    /// One row of the scan comparison: what the PDF scan recognized for a kind of value, the value
    /// taken over and how it compares with the order.
    /// </summary>
    public class PdfScanComparsionViewModel : BindableBase
    {
        private string _kind;
        private string _recognized;
        private string _value;
        private string _difference;
        private ComparisonStatus _status;

        public ReceiptDocumentsConnectorViewModel Parent { get; }

        public string Kind { get => _kind; set => SetProperty(ref _kind, value, nameof(Kind)); }
        public string Recognized { get => _recognized; set => SetProperty(ref _recognized, value, nameof(Recognized)); }
        public string Value { get => _value; set => SetProperty(ref _value, value, nameof(Value)); }
        public string Difference { get => _difference; set => SetProperty(ref _difference, value, nameof(Difference)); }
        public ComparisonStatus Status { get => _status; set => SetProperty(ref _status, value, nameof(Status)); }

        public PdfScanComparsionViewModel(ReceiptDocumentsConnectorViewModel parent)
        {
            Parent = parent;
        }
    }
}
