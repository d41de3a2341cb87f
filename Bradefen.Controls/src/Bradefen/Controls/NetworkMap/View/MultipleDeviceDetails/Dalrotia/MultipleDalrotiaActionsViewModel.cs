using System.Collections.ObjectModel;
using Bradefen.Data.WebServices.Sales.DocumentationWizardArea;
using DevExpress.Mvvm;

namespace Bradefen.Controls.NetworkMap.View.MultipleDeviceDetails.Dalrotia
{
    /// <summary>
    /// Dalrotia actions for the selected devices that have Dalrotia information.
    /// </summary>
    public class MultipleDalrotiaActionsViewModel : BindableBase
    {
        private ObservableCollection<AssetManagementDeviceDataWithActions> _items;

        public ActiveDirectoryLoginDataDTO ActiveDirectoryLoginData { get; }

        public ObservableCollection<AssetManagementDeviceDataWithActions> Items
        {
            get => _items;
            set => SetProperty(ref _items, value, () => Items);
        }

        public MultipleDalrotiaActionsViewModel(ObservableCollection<AssetManagementDeviceDataWithActions> items, ActiveDirectoryLoginDataDTO activeDirectoryLoginData)
        {
            Items = items;
            ActiveDirectoryLoginData = activeDirectoryLoginData;
        }
    }
}
