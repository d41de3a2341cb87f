using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring.Partners;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Partners;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.DataExplorer.PartnerItemsEditView
{
    /// <summary>
    /// Content of a partner node: the partner's data and the devices, applications and SNMP
    /// devices assigned to it; items dropped on the grid are assigned and the partner is saved.
    /// </summary>
    public class PartnerItemsEditViewModel : Screen
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IAssetManagementPartnerService _partnerService;
        private readonly PartnerItemTreeItemViewModel _treeItem;

        public PartnerItemsEditViewModel(IEventAggregator eventAggregator, IAssetManagementPartnerService partnerService, PartnerItemTreeItemViewModel treeItem)
        {
            _eventAggregator = eventAggregator;
            _partnerService = partnerService;
            _treeItem = treeItem;
            DisplayName = LocalizedStrings.PartnerItemsEditView_Elemente;
        }

        public AssetManagementPartnerDTO Partner => _treeItem.Partner;

        public string Company => Partner.Company;
        public string Zip => Partner.Zip;
        public string City => Partner.City;
        public string Street => Partner.Street;
        public string Website => Partner.Web;
        public string FirstName => Partner.ContactFirstName;
        public string LastName => Partner.ContactLastName;
        public string Phone => Partner.Phone;
        public string Fax => Partner.Fax;
        public string Email => Partner.Email;
        public string Contract => Partner.Contract;
        public string Description => Partner.Description;

        public BindableCollection<object> Items { get; } = new BindableCollection<object>();

        protected override async Task OnInitializeAsync(CancellationToken cancellationToken)
        {
            var result = await _partnerService.GetPartnerItemsAsync(Partner.I3D);
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().Show(result.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            AddToList(result.Data);
        }

        /// <summary>
        /// Assigns the dropped items to the partner and saves it; each dropped object becomes one
        /// partner item.
        /// </summary>
        public async void AddItems(AssetManagementPartnerItemsDTO items)
        {
            var added = (items.Devices ?? new Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO[0]).Select(x => new AssetManagementPartnerItemDTO { Device = x })
                .Concat((items.Applications ?? new Bradefen.Data.WebServices.Monitoring.AssetManagementApplicationDTO[0]).Select(x => new AssetManagementPartnerItemDTO { Application = x }))
                .Concat((items.SnmpDevices ?? new Bradefen.Data.WebServices.Monitoring.AssetManagementSNMPDetailDTO[0]).Select(x => new AssetManagementPartnerItemDTO { SnmpDevice = x }))
                .ToList();
            if (Partner.Items == null)
                Partner.Items = new System.Collections.Generic.List<AssetManagementPartnerItemDTO>();
            Partner.Items.AddRange(added);

            var result = await _partnerService.SavePartnerAsync(Partner);
            if (result.IsError)
            {
                // A failed save leaves the partner as it was before the drop.
                Partner.Items.RemoveAll(added.Contains);
                IoC.Get<IMessageManager>().Show(result.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            AddToList(items);
        }

        private void AddToList(AssetManagementPartnerItemsDTO items)
        {
            if (items == null)
                return;
            if (items.Devices != null)
                Items.AddRange(items.Devices);
            if (items.Applications != null)
                Items.AddRange(items.Applications);
            if (items.SnmpDevices != null)
                Items.AddRange(items.SnmpDevices);
        }
    }
}
