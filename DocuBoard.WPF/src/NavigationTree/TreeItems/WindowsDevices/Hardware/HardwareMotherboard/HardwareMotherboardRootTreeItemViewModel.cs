/*
 * Builds the motherboard branch of a device's hardware tree. Initialize stores the device id, and
 * LoadData fetches every motherboard record for that id from the asset management server service.
 * LoadData adds one HardwareMotherboardTreeItemViewModel child per record, in the order the
 * service returns them. Data exposes the children's DTOs as grid rows across five columns, and
 * DetailsRequested selects the child whose DTO is the given row.
 */
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Properties;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMotherboard
{
    /// <summary>
    /// Hardware Mainboard Root Tree View Model
    /// </summary>
    public class HardwareMotherboardRootTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Used only by LoadData.
        /// </summary>
        private readonly IAssetManagementServerService _assetManagementService;

        /// <summary>
        /// Passed to GetAllAssetManagementMotherboard. It stays 0 until Initialize is called, so
        /// Initialize must come before LoadData.
        /// </summary>
        private int _deviceId;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventAggegator"></param>
        /// <param name="assetManagementService"></param>
        public HardwareMotherboardRootTreeItemViewModel(IEventAggregator eventAggegator, IAssetManagementServerService assetManagementService) : base(eventAggegator)
        {
            _assetManagementService = assetManagementService;

            Image = new BitmapImage(ResourceLinks.Mainboard);
        }

        /// <summary>
        /// DisplayText
        /// </summary>
        public override string DisplayText => beltetra.iid.OG();

        /// <summary>
        /// Columns
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, beltetra.iid.Li()),
            new DisplayColumn(LocalizedStrings.LicenseProductSummaryView_Produkt, beltetra.iid.Wo()),
            new DisplayColumn(LocalizedStrings.SNMPOidSettingEntryView_Version, beltetra.iid.ge()),
            new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, beltetra.iid.Vw()),
            new DisplayColumn(LocalizedStrings.HardwareMotherboardRootTreeItemViewModel_BIOSVersion, beltetra.iid.Cwq())
        };

        /// <summary>
        /// Data
        /// </summary>
        public override IList<object> Data
        {
            get
            {
                // Rebuilt from Children on each read. The cast inside Select makes ToList produce
                // a list that fits IList<object>, which a list of DTOs would not.
                return Children.OfType<HardwareMotherboardTreeItemViewModel>().Select(f => (object)f.Motherboard).ToList();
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
            // No sorting is applied, so the children keep the order of the returned records.
            var motherboards = await _assetManagementService.GetAllAssetManagementMotherboard(_deviceId);
            // A null response adds no children and leaves the branch unchanged.
            if (motherboards != null)
            {
                // Children is not cleared first, so each call appends one child per record.
                foreach (var motherboard in motherboards.Data)
                {
                    // IoC.Get resolves the child from the Caliburn.Micro container, which supplies
                    // its constructor's event aggregator. Initialize hands it the DTO before it
                    // joins Children.
                    var board = IoC.Get<HardwareMotherboardTreeItemViewModel>();
                    board.Initialize(motherboard);
                    Children.Add(board);
                }
            }
        }

        /// <summary>
        /// Details Requested
        /// </summary>
        /// <param name="data"></param>
        public override void DetailsRequested(object data)
        {
            // data is typed object, so this is a reference comparison. Only the instance that Data
            // returned for that row matches; with no match the selection is left as it was.
            var motherboard = Children.OfType<HardwareMotherboardTreeItemViewModel>().FirstOrDefault(f => f.Motherboard == data);
            if (motherboard != null)
            {
                motherboard.IsSelected = true;
            }
        }
    }
}
