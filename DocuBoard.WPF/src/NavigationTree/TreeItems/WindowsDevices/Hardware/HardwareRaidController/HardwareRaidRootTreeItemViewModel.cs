/*
 * Builds the navigation-tree node that groups one device's hardware RAID controllers and feeds
 * their records to a grid. Initialize stores the device id. LoadData then asks the
 * asset-management service for that device's controllers and adds one
 * HardwareRaidTreeItemViewModel child per record. Data reads the records back out of those
 * children. DetailsRequested maps a record picked in the grid back to its child node and selects
 * it, so the node keeps the records only through its children.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Data.WebServices.Monitoring;
using DisplayColumn = DocuBoard.WPF.Views.DataExplorer.DynamicGridView.DisplayColumn;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareRaidController
{
    public class HardwareRaidRootTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Set once by the constructor, and LoadData is the only member that calls it.
        /// </summary>
        private readonly IAssetManagementServerService _assetManagementService;
        /// <summary>
        /// This is 0 until Initialize runs, so Initialize must come before LoadData or the query is
        /// sent for device 0.
        /// </summary>
        private int _deviceId;

        public HardwareRaidRootTreeItemViewModel(IEventAggregator eventAggegator, IAssetManagementServerService assetManagementService) : base(eventAggegator)
        {
            _assetManagementService = assetManagementService;

            Image = new BitmapImage(ResourceLinks.RAID);
        }

        public override string DisplayText
        {
            get
            {
                return HardwareMonitoringConstants.HardwareRaidController;
            }
        }

        /// <summary>
        /// These are the same five column bindings, in the same order, as
        /// HardwareRaidTreeItemViewModel.Columns, so a record shows the same fields at both levels;
        /// only the first column's first argument differs. A new array is built on every read.
        /// </summary>
        public override DisplayColumn[] Columns
        {
            get
            {
                return new[]
                {
                    new DisplayColumn(HardwareRaidControllerConstants.ColumnNameControllerName, HardwareRaidControllerConstants.ColumnNameCaption, width:200),
                    new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, HardwareRaidControllerConstants.ColumnNameSerialNumber),
                    new DisplayColumn(LocalizedStrings.HardwareRaidRootTreeItemViewModel_AktivitätsStatus, HardwareRaidControllerConstants.ColumnNameActivityStatus),
                    new DisplayColumn(LocalizedStrings.HardwareRaidRootTreeItemViewModel_DatenRedunanz, HardwareRaidControllerConstants.ColumnNameDataRedundancy),
                    new DisplayColumn(LocalizedStrings.HardwareRaidRootTreeItemViewModel_AnzahlDerBlöcke, HardwareRaidControllerConstants.ColumnNameDevicesCount),
                };
            }
        }

        public override System.Collections.Generic.IList<object> Data
        {
            // A fresh list is built on each read. It holds the very DTO instances the children
            // keep, in child order, and DetailsRequested relies on them being the same references.
            get { return Children.OfType<HardwareRaidTreeItemViewModel>().Select(f => (object)f.RaidController).ToList(); }
        }

        public void Initialize(int deviceId)
        {
            _deviceId = deviceId;
        }

        /// <summary>
        /// Nodes are appended to Children without clearing it first. A null result adds no nodes.
        /// Each record in result.Data gets its own node, resolved from the Caliburn.Micro container
        /// and initialized with that record.
        /// </summary>
        public override async Task LoadData()
        {
            var result = await _assetManagementService.GetAllAssetManagementRaidController(_deviceId);
            if (result != null)
            {
                foreach (AssetManagementRAIDControllerDTO raidController in result.Data)
                {
                    var item = IoC.Get<HardwareRaidTreeItemViewModel>();
                    item.Initialize(raidController);
                    Children.Add(item);
                }
            }
        }

        public override void DetailsRequested(object data)
        {
            // Because data is typed object, == compares references, so only the exact DTO instance
            // handed out by Data matches, not an equal copy. If nothing matches, the selection
            // stays unchanged.
            HardwareRaidTreeItemViewModel vc = Children.OfType<HardwareRaidTreeItemViewModel>().FirstOrDefault(f => f.RaidController == data);
            if (vc != null)
            {
                vc.IsSelected = true;
            }
        }
    }
}
