/*
 * Builds the printer branch of a device's navigation tree. Initialize stores the device id, and
 * LoadData uses it to fetch that device's printers from the asset management service, adding one
 * HardwarePrinterTreeItemViewModel per printer in name order. Data projects those children back to
 * their printer DTOs, and DetailsRequested selects the child holding a given DTO.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwarePrinter
{
    public class HardwarePrinterRootTreeItemViewModel : TreeItemViewModel
    {
        #region private services

        private readonly IAssetManagementServerService _assetManagementService;

        #endregion

        #region private variables

        /// <summary>
        /// Device whose printers are fetched. It stays 0 until Initialize sets it, and LoadData
        /// sends whatever value it holds.
        /// </summary>
        private int _deviceId;

        #endregion


        #region Attributes

        /// <inheritdoc cref="TreeItemAttribute.DisplayText" />
        public override string DisplayText => LocalizedStrings.PrinterCountView_Drucker;

        /// <inheritdoc cref="TreeItemAttribute.Columns" />
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(nameof(AssetManagementPrinterDTO.DeviceID), nameof(AssetManagementPrinterDTO.DeviceID), visible: false,
                minWidth: 170),
            new DisplayColumn(nameof(AssetManagementPrinterDTO.Name), nameof(AssetManagementPrinterDTO.Name))
        };


        /// <inheritdoc cref="TreeItemAttribute.Data" />
        public override IList<object> Data
            => Children
                .OfType<HardwarePrinterTreeItemViewModel>()
                .Select(f => f.Printer)
                .ToList<object>();

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="HardwarePrinterRootTreeItemViewModel" /> class.
        /// </summary>
        /// <param name="eventAggegator">Message Bus</param>
        public HardwarePrinterRootTreeItemViewModel(IEventAggregator eventAggegator, IAssetManagementServerService assetManagementService)
            : base(eventAggegator)
        {
            _assetManagementService = assetManagementService;
            Image = new BitmapImage(ResourceLinks.PrinterCountBlack);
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
            var printers = await _assetManagementService.GetAllAssetManagementPrinter(_deviceId);
            // A null response leaves Children unchanged.
            if (printers is not null)
            {
                // Printers are sorted by Name before the children are added, so the tree and Data
                // list them alphabetically. The default string comparer places null names first.
                foreach (var item in printers.Data.OrderBy(x => x.Name))
                {
                    // Resolved through the IoC container so the child's event aggregator is
                    // injected. Each LoadData call appends new children without removing existing
                    // ones.
                    var hardwarePrinter = IoC.Get<HardwarePrinterTreeItemViewModel>();
                    hardwarePrinter.Initialize(item);
                    Children.Add(hardwarePrinter);
                }
            }
        }

        /// <inheritdoc cref="TreeItemAttribute.DetailsRequested" />
        public override void DetailsRequested(object data)
        {
            // Since data is typed object, this is a reference comparison, so data must be the same
            // instance a child holds, such as an element of Data. Otherwise nothing is selected.
            var item = Children.OfType<HardwarePrinterTreeItemViewModel>().FirstOrDefault(f => f.Printer == data);
            if (item is not null)
            {
                item.IsSelected = true;
            }
        }

        #endregion
    }
}
