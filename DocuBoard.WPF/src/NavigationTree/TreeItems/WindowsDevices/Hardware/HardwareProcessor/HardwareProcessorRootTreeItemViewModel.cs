/*
 * Builds the processor branch of a device's navigation tree. Once Initialize has stored the device
 * id, LoadData fetches that device's processors from the asset management service and wraps each
 * in a HardwareProcessorTreeItemViewModel child, keeping the order the service returns. Data turns
 * the children back into processor DTOs, and DetailsRequested selects the child whose DTO is the
 * one passed in.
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

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareProcessor
{
    public class HardwareProcessorRootTreeItemViewModel : TreeItemViewModel
    {
        #region private services

        private readonly IAssetManagementServerService _assetManagementService;

        #endregion

        #region private variables

        /// <summary>
        /// Device whose processors are fetched. It stays 0 until Initialize runs.
        /// </summary>
        private int _deviceId;

        #endregion

        #region public Attributes

        /// <inheritdoc cref="TreeItemAttribute.DisplayText" />
        public override string DisplayText => LocalizedStrings.Prozessor;

        /// <inheritdoc cref="TreeItemAttribute.Columns" />
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(nameof(AssetManagementProcessorDTO.DeviceID), nameof(AssetManagementProcessorDTO.DeviceID), visible: false,
                minWidth: 270),
            new DisplayColumn(LocalizedStrings.Beschreibung, nameof(AssetManagementProcessorDTO.Description), minWidth: 270),
            new DisplayColumn(LocalizedStrings.HardwareProcessorRootTreeItemViewModel_MaximaleTaktrate,
                nameof(AssetManagementProcessorDTO.MaxClockSpeed)),
            new DisplayColumn(LocalizedStrings.HardwareProcessorRootTreeItemViewModel_AnzahlDerKernel,
                nameof(AssetManagementProcessorDTO.NumberOfCores)),
            new DisplayColumn(LocalizedStrings.AssignJobToDevicesView_Architektur, nameof(AssetManagementProcessorDTO.Architecture)),
            new DisplayColumn(LocalizedStrings.HardwareProcessorRootTreeItemViewModel_CPUID, nameof(AssetManagementProcessorDTO.ProcessorId)),
            new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, nameof(AssetManagementProcessorDTO.Manufacturer))
        };

        /// <inheritdoc cref="TreeItemAttribute.Data" />
        public override IList<object> Data => Children
            .OfType<HardwareProcessorTreeItemViewModel>()
            .Select(f => f.Processor)
            .ToList<object>();

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="HardwareProcessorRootTreeItemViewModel" /> class.
        /// </summary>
        /// <param name="eventAggegator">Message Bus</param>
        public HardwareProcessorRootTreeItemViewModel(IEventAggregator eventAggegator, IAssetManagementServerService assetManagementService)
            : base(eventAggegator)
        {
            _assetManagementService = assetManagementService;
            Image = new BitmapImage(ResourceLinks.CPU);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only stores the id and loads nothing, so the node stays empty until LoadData runs.
        /// </summary>
        public void Initialize(int deviceId)
        {
            _deviceId = deviceId;
        }

        /// <inheritdoc cref="TreeItemAttribute.LoadData" />
        public override async Task LoadData()
        {
            // The call is awaited, so children appear only after the service responds. A null
            // result adds none.
            var processors = await _assetManagementService.GetAllAssetManagementProcessor(_deviceId);
            if (processors is not null)
            {
                // Unlike the printer root, no sorting is applied, and unlike the drive root, no
                // field is rewritten. Each DTO goes to its child exactly as received.
                foreach (var item in processors.Data)
                {
                    // Resolved from the Caliburn.Micro IoC container so the child's event
                    // aggregator is injected. Every LoadData call adds to Children and leaves
                    // earlier children in place.
                    var hardwareProcessor = IoC.Get<HardwareProcessorTreeItemViewModel>();
                    hardwareProcessor.Initialize(item);
                    Children.Add(hardwareProcessor);
                }
            }
        }

        /// <inheritdoc cref="TreeItemAttribute.DetailsRequested" />
        public override void DetailsRequested(object data)
        {
            // Because data is typed object, == compares references, so only a DTO obtained from
            // Data or from a child matches. Anything else leaves the selection as it was.
            var item = Children.OfType<HardwareProcessorTreeItemViewModel>().FirstOrDefault(f => f.Processor == data);
            if (item is not null)
            {
                item.IsSelected = true;
            }
        }

        #endregion
    }
}
