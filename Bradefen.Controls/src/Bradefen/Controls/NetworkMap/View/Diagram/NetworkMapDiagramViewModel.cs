using System;
using System.Collections.ObjectModel;
using System.Linq;
using Bradefen.Controls.NetworkMap.Interfaces;
using Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using DevExpress.Mvvm;

namespace Bradefen.Controls.NetworkMap.View.Diagram
{
    /// <summary>
    /// One diagram view of a customer's network map: its stored settings and the items drawn on
    /// it. A view built from the server is saved; a new one stays unsaved until SaveView runs.
    /// </summary>
    public class NetworkMapDiagramViewModel : BindableBase
    {
        private NetworkMapViewDTO _view;
        private bool _isSaved;
        private ObservableCollection<NetworkMapDiagramItemViewModel> _items;

        public INetworkMapConnector Connector { get; }
        public INetworkMapDialogManager DialogManager { get; }
        public ObservableCollection<AssetManagementDeviceData> Devices { get; }

        public NetworkMapViewDTO View
        {
            get => _view;
            set => SetProperty(ref _view, value, () => View);
        }

        public bool IsSaved
        {
            get => _isSaved;
            set => SetProperty(ref _isSaved, value, () => IsSaved);
        }

        public ObservableCollection<NetworkMapDiagramItemViewModel> Items
        {
            get => _items;
            set => SetProperty(ref _items, value, () => Items);
        }

        /// <summary>
        /// The z-level above every item on the diagram.
        /// </summary>
        public int NextZLevel => Items.Count == 0 ? 0 : Items.Max(f => f.Item.ZLevel) + 1;

        public event EventHandler SaveRequested;

        public NetworkMapDiagramViewModel(INetworkMapConnector connector, INetworkMapDialogManager dialogManager, NetworkMapViewDTO view, ObservableCollection<AssetManagementDeviceData> devices)
        {
            Connector = connector;
            DialogManager = dialogManager;
            Devices = devices;
            View = view;
            IsSaved = true;
            Items = new ObservableCollection<NetworkMapDiagramItemViewModel>();
        }

        public NetworkMapDiagramViewModel(INetworkMapConnector connector, INetworkMapDialogManager dialogManager, ObservableCollection<AssetManagementDeviceData> devices, string layoutStrategy, string text, int createdByEmployeeI3D)
            : this(connector, dialogManager, new NetworkMapViewDTO { LayoutStrategy = layoutStrategy, Text = text, CreatedByEmployeeI3D = createdByEmployeeI3D }, devices)
        {
            IsSaved = false;
        }

        public NetworkMapViewDTO SaveToModel()
        {
            return View;
        }

        public void RequestSave()
        {
            SaveRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
