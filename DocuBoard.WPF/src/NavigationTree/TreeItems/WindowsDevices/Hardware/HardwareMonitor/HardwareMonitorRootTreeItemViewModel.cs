/*
 * Builds the monitor branch of a device's hardware tree. Initialize stores the device id, and
 * LoadData asks the monitor service for every monitor of that device and adds one
 * HardwareMonitorTreeItemViewModel child per record, sorted by name. Data then exposes the
 * children's DTOs as grid rows, and DetailsRequested maps a row back to its child and selects it.
 * Initialize must run before LoadData, because LoadData is the only place that reads the id.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Properties;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMonitor
{
    /// <summary>
    /// Hardware Monitor Root Tree View Model
    /// </summary>
    public class HardwareMonitorRootTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Used only by LoadData to fetch the monitor records.
        /// </summary>
        private readonly IAssetManagementMonitorService _assetManagementMonitorService;
        /// <summary>
        /// Set by Initialize and sent as the filter's DeviceI3D. It stays 0 until Initialize is
        /// called.
        /// </summary>
        private int _deviceI3D;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventAggregator"></param>
        /// <param name="assetManagementMonitorService"></param>
        public HardwareMonitorRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementMonitorService assetManagementMonitorService) : base(eventAggregator)
        {
            _assetManagementMonitorService = assetManagementMonitorService;

            Image = new BitmapImage(ResourceLinks.Monitors);
        }

        /// <summary>
        /// DisplayText
        /// </summary>
        public override string DisplayText => LocalizedStrings.HardwareMonitorRootTreeItemViewModel_Monitore;

        /// <summary>
        /// Columns
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(beltetra.iid.al(), beltetra.iid.al())
        };

        /// <summary>
        /// Data
        /// </summary>
        public override IList<object> Data
        {
            get
            {
                // Builds a new list on each read, in Children order. The cast to object is needed
                // because a list of DTOs does not convert to IList<object>. The rows are the same
                // DTO instances the children hold, and DetailsRequested relies on that.
                return Children.OfType<HardwareMonitorTreeItemViewModel>().Select(f => (object)f.Monitor).ToList();
            }
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="deviceI3D"></param>
        public void Initialize(int deviceI3D)
        {
            _deviceI3D = deviceI3D;
        }

        /// <summary>
        /// Load Data
        /// </summary>
        /// <returns></returns>
        public override async Task LoadData()
        {
            // Paging is switched off, the page size is int.MaxValue and the page is 1, so one
            // request returns every monitor of the device.
            var monitors = await _assetManagementMonitorService.GetAssetManagementMonitorByFilter(new AssetManagementMonitorFilter
            {
                DeviceI3D = _deviceI3D,
                IsPaging = false,
                EntriesPerPage = int.MaxValue,
                Page = 1
            });

            // On an error result no children are added, and the branch keeps whatever it already
            // had.
            if (monitors.IsError) return;

            // Children is not cleared first, so each call appends one child per returned record.
            // OrderBy sorts by Name with the default string comparer, which puts null names first.
            foreach (var monitor in monitors.Data.Result.OrderBy(x => x.Name))
            {
                var board = IoC.Get<HardwareMonitorTreeItemViewModel>();
                board.Initialize(monitor);
                Children.Add(board);
            }
        }

        /// <summary>
        /// Details Requested
        /// </summary>
        /// <param name="data"></param>
        public override void DetailsRequested(object data)
        {
            // data is typed object, so == compares references. Only the exact DTO instance that
            // Data returned matches; null, an unrelated object or an equal copy selects nothing.
            var motherboard = Children.OfType<HardwareMonitorTreeItemViewModel>().FirstOrDefault(f => f.Monitor == data);
            if (motherboard != null)
            {
                motherboard.IsSelected = true;
            }
        }
    }
}
