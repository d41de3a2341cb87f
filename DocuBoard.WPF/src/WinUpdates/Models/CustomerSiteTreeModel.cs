/*
 * Represents one customer site in a customer → site → device kind → device tree; every property
 * setter goes through Caliburn.Micro's Set, so bound views are notified when a value changes.
 */
using System.Collections.ObjectModel;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class CustomerSiteTreeModel : PropertyChangedBase
    {
        private int? _customerSiteI3D;
        private string _customerSiteName;
        private ObservableCollection<DeviceKindTreeModel> _deviceKinds;
        private readonly CustomerTreeModel _parent;


        /// <summary>
        /// The owning customer is fixed here and can only be read back through GetParent;
        /// DeviceKinds stays null until a caller assigns it.
        /// </summary>
        public CustomerSiteTreeModel(CustomerTreeModel parent)
        {
            _parent = parent;
        }


        public int? CustomerSiteI3D
        {
            get => _customerSiteI3D;
            set { this.Set(ref _customerSiteI3D, value); }
        }

        public string CustomerSiteName
        {
            get => _customerSiteName;
            set { this.Set(ref _customerSiteName, value); }
        }

        public ObservableCollection<DeviceKindTreeModel> DeviceKinds
        {
            get => _deviceKinds;
            set { this.Set(ref _deviceKinds, value); }
        }

        public CustomerTreeModel GetParent()
        {
            return _parent;
        }
    }
}
