/*
 * Fetches the drivers of one Windows device from the asset management service and shows them as
 * grid rows under a tree node with fixed columns. LoadData takes the device from the
 * WindowsSystemTreeItemViewModel returned by GetParent and queries the service with a filter
 * holding only that device's I3D. On success it replaces the row list and raises PropertyChanged
 * for Data. On failure it shows an error and keeps the old rows.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.Web.Windows.Filters.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Driver
{
    public class DriverRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementDrivers;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Holds the last successfully loaded rows; it is null until LoadData first succeeds, and
        /// Data returns it as it is.
        /// </summary>
        private IList<object> _data;

        public DriverRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService assetManagementDrivers, IMessageManager messageManager) : base(eventAggregator)
        {
            _assetManagementDrivers = assetManagementDrivers;
            _messageManager = messageManager;
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.DriverDepotAddDriver);
        }

        public override string DisplayText => LocalizedStrings.DriverDepotDownloadView_Treiber;

        /// <summary>
        /// A new array is built on every read, and each column pairs a localized header with a
        /// property name of AssetManagementDriverDTO.
        /// </summary>
        public override DisplayColumn[] Columns
        {
            get
            {
                return
               [
                   new DisplayColumn(LocalizedStrings.DriverRootTreeItemViewModel_Treibername, nameof(AssetManagementDriverDTO.Name), null,false,null,null, null, 290),
                   new DisplayColumn(LocalizedStrings.MonEditBundleAssignmentConditionView_Anzeigename, nameof(AssetManagementDriverDTO.DisplayName)),
                   new DisplayColumn(LocalizedStrings.Beschreibung, nameof(AssetManagementDriverDTO.Description)),
                   new DisplayColumn(LocalizedStrings.DriverRootTreeItemViewModel_Startmodus, nameof(AssetManagementDriverDTO.StartType)),
                   new DisplayColumn(LocalizedStrings.DriverRootTreeItemViewModel_TreiberStatus, nameof(AssetManagementDriverDTO.DriverStatus)),
               ];
            
            }
        }

        public override IList<object> Data => _data;

        public override async Task LoadData()
        {
            var parent = this.GetParent<WindowsSystemTreeItemViewModel>();
            
            var serchFilter = new TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDriverFilter()
            {
                DeviceI3Ds = new List<int> { parent.Device.I3D }
            };

            var driverResult = await _assetManagementDrivers.GetAllAssetManagementDriver(serchFilter);

            if (driverResult.IsError)
            {
                // The format string receives a line break as argument 0 and the service message as
                // argument 1.
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotDownloadViewModel_LoadDrivers_EsIstFolgenderFehlerBeimLadenDerTreiberAufgetreten01, Environment.NewLine, driverResult.Message));
                // Returning here leaves _data untouched and raises no notification, so the grid
                // keeps whatever rows it showed before.
                return;
            }
        
            // A null Data from the service becomes an empty list, so a device with no drivers
            // shows no rows rather than keeping the old ones.
            _data = new List<object>(driverResult.Data ?? new());
            // Data is a computed getter over _data, so bindings only pick up the new list after
            // this notification.
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Data)));
        }
    }
}
