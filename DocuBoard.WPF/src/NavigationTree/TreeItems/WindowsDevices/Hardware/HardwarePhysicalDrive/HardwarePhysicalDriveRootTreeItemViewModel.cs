/*
 * Builds the physical-drive branch of a device's navigation tree. Initialize stores the device id,
 * and LoadData uses it to fetch that device's drives from the asset management service. LoadData
 * rewrites each drive's Capacity into whole gigabytes and wraps each drive in a child
 * HardwarePhysicalDriveTreeItemViewModel. Data projects those children back to their DTOs, and
 * DetailsRequested selects the child that holds a given DTO.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwarePhysicalDrive
{
    public class HardwarePhysicalDriveRootTreeItemViewModel : TreeItemViewModel
    {
        #region private services

        private readonly IAssetManagementServerService _assetManagementService;

        #endregion

        #region private variables

        /// <summary>
        /// Device whose drives are fetched. It stays 0 until Initialize sets it, and LoadData sends
        /// whatever value it holds.
        /// </summary>
        private int _deviceId;

        #endregion

        #region Attributes

        /// <inheritdoc cref="TreeItemAttribute.DisplayText" />
        public override string DisplayText => LocalizedStrings.HardwarePhysicalDriveRootTreeItemViewModel_PhysikalischeLaufwerke;

        /// <inheritdoc cref="TreeItemAttribute.Columns" />
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.HardwarePhysicalDriveRootTreeItemViewModel_KapazitätInGB, nameof(AssetManagementPhysicalDriveDTO.Capacity)),
            new DisplayColumn(LocalizedStrings.HardwarePhysicalDriveRootTreeItemViewModel_Modellnummer, nameof(AssetManagementPhysicalDriveDTO.ModelNumber), minWidth: 200),
            new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, nameof(AssetManagementPhysicalDriveDTO.SerialNumber))
        };

        /// <inheritdoc cref="TreeItemAttribute.Data" />
        public override IList<object> Data => Children
            .OfType<HardwarePhysicalDriveTreeItemViewModel>()
            .Select(f => f.PhysicalDrive)
            .ToList<object>();

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="HardwarePhysicalDriveRootTreeItemViewModel" /> class.
        /// </summary>
        /// <param name="eventAggegator">Message Bus</param>
        public HardwarePhysicalDriveRootTreeItemViewModel(IEventAggregator eventAggegator, IAssetManagementServerService assetManagementService)
            : base(eventAggegator)
        {
            _assetManagementService = assetManagementService;
            Image = new BitmapImage(ResourceLinks.PhysicalDevice);
        }

        #endregion

        #region Methods

        public void Initialize(int deviceId)
        {
            _deviceId = deviceId;
        }

        /// <inheritdoc cref="TreeItemAttribute.LoadData" />
        public override async Task LoadData()
        {
            var physicalDrives = await _assetManagementService.GetAllAssetManagementPhysicalDrive(_deviceId);
            // A null response adds no children and raises no error.
            if (physicalDrives is not null)
            {
                foreach (var item in physicalDrives.Data)
                {
                    // Capacity arrives as text. When it parses as a long, it is integer-divided by
                    // 1024 three times (1073741824 in all), which truncates: "536870912000"
                    // becomes "500", and any value below the divisor becomes "0". Text that does
                    // not parse is left unchanged.
                    if (long.TryParse(item.Capacity, out var capacityAsInt))
                    {
                        //Berechnung auf GB umrechnen
                        item.Capacity = (capacityAsInt / 1024 / 1024 / 1024).ToString();
                    }

                    // The child is resolved from the Caliburn.Micro IoC container, so the
                    // container supplies its event aggregator. It then receives the DTO whose
                    // Capacity was already converted. Each LoadData call appends to Children and
                    // leaves earlier entries in place.
                    var hardwarePhysicalDrive = IoC.Get<HardwarePhysicalDriveTreeItemViewModel>();
                    hardwarePhysicalDrive.Initialize(item);
                    Children.Add(hardwarePhysicalDrive);
                }
            }
        }

        /// <inheritdoc cref="TreeItemAttribute.DetailsRequested" />
        public override void DetailsRequested(object data)
        {
            // Because data is typed object, == compares references, so only the exact DTO instance
            // a child holds (for example, one taken from Data) matches. Any other object leaves
            // the selection unchanged.
            var item = Children.OfType<HardwarePhysicalDriveTreeItemViewModel>().FirstOrDefault(f => f.PhysicalDrive == data);
            if (item is not null)
            {
                item.IsSelected = true;
            }
        }

        #endregion
    }
}
