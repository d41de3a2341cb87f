/*
 * Builds the network adapter branch of a device's hardware tree. Initialize stores the device id,
 * and LoadData fetches every adapter record for that id from the asset management server service.
 * LoadData adds one HardwareNetworkAdapterTreeItemViewModel child per record, sorted by
 * description. Data exposes the children's DTOs as grid rows with the same six columns the leaves
 * use. DetailsRequested maps a row back to its child and selects it.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Properties;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareNetworkAdapter
{
    /// <summary>
    /// Hardware Netzwerkkarte Root Tree View Model
    /// </summary>
    public class HardwareNetworkAdapterRootTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Used only by LoadData.
        /// </summary>
        private readonly IAssetManagementServerService _assetManagementService;
        /// <summary>
        /// Passed to GetAllAssetManagementNetworkAdapter. It stays 0 until Initialize is called, so
        /// Initialize must run first.
        /// </summary>
        private int _deviceId;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventAggegator"></param>
        /// <param name="assetManagementService"></param>
        public HardwareNetworkAdapterRootTreeItemViewModel(IEventAggregator eventAggegator, IAssetManagementServerService assetManagementService) : base(eventAggegator)
        {
            _assetManagementService = assetManagementService;

            Image = new BitmapImage(ResourceLinks.NetworkAdapter);
        }

        /// <summary>
        /// DisplayText
        /// </summary>
        public override string DisplayText => LocalizedStrings.HardwareNetworkAdapterRootTreeItemViewModel_Netzwerkkarte;

        /// <summary>
        /// Columns
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.Beschreibung, beltetra.iid.aM(), null, false, null, null, null, 250),
            new DisplayColumn(LocalizedStrings.HardwareNetworkAdapterRootTreeItemViewModel_MACAdresse, beltetra.iid.oY()),
            new DisplayColumn(beltetra.iid.CwP(), beltetra.iid.CwP()),
            new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_IPAdresse, beltetra.iid.oN()),
            new DisplayColumn(beltetra.iid.Cvl(), beltetra.iid.Cwp()),
            new DisplayColumn(beltetra.iid.CvM(), beltetra.iid.CwQ())
        };

        /// <summary>
        /// Data
        /// </summary>
        public override IList<object> Data
        {
            get
            {
                // Rebuilt on each read in Children order, which is the sorted order after
                // LoadData. The cast to object lets the result fit IList<object>. The rows are the
                // very DTO instances the children hold.
                return Children.OfType<HardwareNetworkAdapterTreeItemViewModel>().Select(f => (object)f.NetworkAdapter).ToList();
            }
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="deviceId"></param>
        public void Initialize(int deviceId)
        {
            _deviceId = deviceId;
        }

        /// <summary>
        /// Load Data
        /// </summary>
        /// <returns></returns>
        public override async Task LoadData()
        {
            // The whole result arrives in one call; no paging is involved here.
            var networkAdapters = await _assetManagementService.GetAllAssetManagementNetworkAdapter(_deviceId);
            // A null response adds no children.
            if (networkAdapters != null)
            {
                // Sorted by Description with the default string comparer, so adapters without a
                // description come first. For those, the child's label uses its fallback text.
                // Children is not cleared, so each call appends one child per record.
                foreach (var networkAdapter in networkAdapters.Data.OrderBy(x => x.Description))
                {
                    // Resolved from the Caliburn.Micro container and given its DTO before it is
                    // added, so its label and row are available as soon as it appears in Children.
                    var adapter = IoC.Get<HardwareNetworkAdapterTreeItemViewModel>();
                    adapter.Initialize(networkAdapter);
                    Children.Add(adapter);
                }
            }
        }

        /// <summary>
        /// Details Requested
        /// </summary>
        /// <param name="data"></param>
        public override void DetailsRequested(object data)
        {
            // Compares references because data is typed object. Only the DTO instance that Data
            // produced for the row matches; otherwise nothing is selected.
            var networkAdapter = Children.OfType<HardwareNetworkAdapterTreeItemViewModel>().FirstOrDefault(f => f.NetworkAdapter == data);
            if (networkAdapter != null)
            {
                networkAdapter.IsSelected = true;
            }
        }
    }
}
