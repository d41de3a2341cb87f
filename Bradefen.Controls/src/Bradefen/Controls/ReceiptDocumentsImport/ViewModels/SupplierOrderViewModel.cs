/*
 * Wraps a supplier order DTO, building one SupplierOrderItemViewModel per DTO item and exposing
 * the summed item value as Price.
 */
using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierOrders;
using System.Linq;
using System.Collections.ObjectModel;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    public class SupplierOrderViewModel : BindableBase
    {
        #region Properties 

        private ReceiptSupplierOrderDTO _orderDTO;
        private ObservableCollection<SupplierOrderItemViewModel> _items;

        #endregion

        public ReceiptSupplierOrderDTO OrderDTO => _orderDTO;
        public ObservableCollection<SupplierOrderItemViewModel> Items
        {
            get => _items;
            set => SetProperty(ref _items, value, nameof(Items));
        }
        /// <summary>
        /// Recomputed on every read as the sum of Price times Quantity per item, e.g. items (2 ×
        /// 3.50) and (1 × 10) give 17.00. No change notification is raised for it when items are
        /// edited.
        /// </summary>
        public decimal Price => Items.Sum(f => f.Price * f.Quantity);

        public SupplierOrderViewModel(ReceiptSupplierOrderDTO order)
        {
            _orderDTO = order;

            Items = new ObservableCollection<SupplierOrderItemViewModel>();
            // order.Items must be non-null, and the DTO's item order is kept in the collection.
            foreach (var item in order.Items)
            {
                Items.Add(new SupplierOrderItemViewModel(item));
            }
        }
    }
}
