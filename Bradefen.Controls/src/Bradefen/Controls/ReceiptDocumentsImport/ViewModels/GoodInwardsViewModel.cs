using System.Collections.ObjectModel;
using DevExpress.Mvvm;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    /// <summary>
    /// One good inward of an open booking; null selection means partly selected.
    /// </summary>
    public class GoodInwardsViewModel : BindableBase
    {
        private bool? _isSelected;

        public int I3D { get; set; }

        public decimal NetPrice { get; set; }

        public ObservableCollection<GoodInwardItemViewModel> GoodInwardItems { get; } = new ObservableCollection<GoodInwardItemViewModel>();

        public bool? IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value, nameof(IsSelected)); }
    }
}
