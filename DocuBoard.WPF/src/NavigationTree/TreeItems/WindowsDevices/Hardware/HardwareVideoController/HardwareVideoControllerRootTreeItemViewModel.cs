/*
 * Builds the navigation-tree node listing one device's video controllers. Initialize stores the
 * device id and sets the node's icon. LoadData then fetches that device's video controller records
 * from the asset-management service and adds a HardwareVideoControllerTreeItemViewModel child for
 * each. Data gathers the records from those children for the grid, and DetailsRequested selects
 * the child whose record was picked there.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Simple.DotNMap;
using DisplayColumn = DocuBoard.WPF.Views.DataExplorer.DynamicGridView.DisplayColumn;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareVideoController
{
    public class HardwareVideoControllerRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementService;
        /// <summary>
        /// Read only by LoadData, and it stays 0 until Initialize is called.
        /// </summary>
        private int _deviceId;

        /// <summary>
        /// This constructor sets no Image, unlike the child node's constructor; the icon is
        /// assigned only when Initialize runs.
        /// </summary>
        public HardwareVideoControllerRootTreeItemViewModel(IEventAggregator eventAggegator, IAssetManagementServerService assetManagementService) : base(eventAggegator)
        {
            _assetManagementService = assetManagementService;
        }

        public override string DisplayText
        {
            get { return LocalizedStrings.LinuxDeviceDashboardView_Grafikkarte; }
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                return new[]
                {
                    new DisplayColumn(HardwareVideoControllerConstants.ColumnNameDeviceId, HardwareVideoControllerConstants.ColumnNameDeviceId, width: 200),
                    new DisplayColumn(LocalizedStrings.Beschreibung, HardwareVideoControllerConstants.ColumnNameDescription, width: 200),
                    new DisplayColumn(HardwareVideoControllerConstants.ColumnHeaderAddress, HardwareVideoControllerConstants.ColumnNameAddress)
                };
            }
        }

        public override System.Collections.Generic.IList<object> Data
        {
            // Returns the same DTO references the children hold, in child order, as a new list
            // built on each read.
            get { return Children.OfType<HardwareVideoControllerTreeItemViewModel>().Select(f => (object)f.VideoController).ToList(); }
        }

        public void Initialize(int deviceId)
        {
            _deviceId = deviceId;

            Image = new BitmapImage(ResourceLinks.VideoController);
        }

        /// <summary>
        /// Appends to Children without clearing it first, and a null result adds nothing.
        /// </summary>
        public override async Task LoadData()
        {
            var result = await _assetManagementService.GetAllAssetManagementVideoController(_deviceId);
            if (result != null)
            {
                foreach (AssetManagementVideoControllerDTO videoController in result.Data)
                {
                    var item = IoC.Get<HardwareVideoControllerTreeItemViewModel>();
                    item.Initialize(videoController);
                    Children.Add(item);
                }
            }
        }

        public override void DetailsRequested(object data)
        {
            // Matches by reference against the DTO instances handed out by Data. If nothing
            // matches, the selection does not change.
            HardwareVideoControllerTreeItemViewModel vc = Children.OfType<HardwareVideoControllerTreeItemViewModel>().FirstOrDefault(f => f.VideoController == data);
            if (vc != null)
            {
                vc.IsSelected = true;
            }
        }
    }
}
