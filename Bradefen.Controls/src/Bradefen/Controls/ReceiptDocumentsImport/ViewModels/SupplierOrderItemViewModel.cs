/*
 * Wraps one supplier order item DTO for binding. Its completed quantity and base price are copied
 * into editable, change-notifying properties, and the DTO reference stays readable through
 * ItemDTO. Edits to Quantity and Price stay on the view model and are not written back into the
 * DTO here.
 */
using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierOrders;

namespace Bradefen.Controls.ReceiptDocumentsImport.ViewModels
{
    public class SupplierOrderItemViewModel : BindableBase
    {
        public ReceiptSupplierOrderItemDTO ItemDTO => _itemDTO;
        private ReceiptSupplierOrderItemDTO _itemDTO;

        public decimal Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value, nameof(Quantity));
        }
        public decimal Price
        {
            get => _price;
            set => SetProperty(ref _price, value, nameof(Price));
        }
        public string PrecitionMask
        {
            get => _precitionMask;
            set => SetProperty(ref _precitionMask, value, nameof(PrecitionMask));
        }

        private decimal _quantity;
        private decimal _price;
        private string _precitionMask;

        public SupplierOrderItemViewModel(ReceiptSupplierOrderItemDTO item)
        {
            _itemDTO = item;
            // A null QuantityComplete or BasePrice becomes 0, so the order total in
            // SupplierOrderViewModel counts such an item as zero.
            Quantity = ItemDTO.QuantityComplete ?? 0;

            Price = ItemDTO.BasePrice ?? 0;
        }
    }
}
