using DevExpress.Mvvm;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    /// <summary>
    /// One good inward of an open booking; null selection means partly selected.
    /// </summary>
    public class GoodInwardsViewModel : BindableBase
    {
        private bool? _isSelected;

        public decimal NetPrice { get; set; }

        public bool? IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value, nameof(IsSelected)); }
    }
}
