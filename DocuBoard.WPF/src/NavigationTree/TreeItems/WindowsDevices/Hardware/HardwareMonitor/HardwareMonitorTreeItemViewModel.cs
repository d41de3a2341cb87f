/*
 * Represents a single monitor as a leaf of the hardware tree. It holds one monitor DTO that the
 * root's LoadData passes in through Initialize. The grid shows that DTO as one row across ten
 * columns, and the tree label is the monitor's Name. Monitor must be set before DisplayText is
 * read, since reading Name on a null Monitor throws.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Properties;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareMonitor
{
    /// <summary>
    /// Hardware Monitor Tree View Model
    /// </summary>
    public class HardwareMonitorTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventAggregator"></param>
        public HardwareMonitorTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            // Uses the same icon as the monitor root, so the branch and its leaves look alike in
            // the tree.
            Image = new BitmapImage(ResourceLinks.Monitors);
        }

        /// <summary>
        /// Monitor
        /// </summary>
        public AssetManagementMonitorDTO Monitor { get; set; }

        /// <summary>
        /// DisplayText
        /// </summary>
        public override string DisplayText => Monitor.Name;

        /// <summary>
        /// Columns
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.HardwareMonitorTreeItemViewModel_HerstellerName, beltetra.iid.CWm()),
            new DisplayColumn(LocalizedStrings.HardwareMonitorTreeItemViewModel_Produktionscode, beltetra.iid.CwR()),
            new DisplayColumn(LocalizedStrings.MonEvteToCheckEditView_Seriennummer, beltetra.iid.Cwr()),
            new DisplayColumn(beltetra.iid.al(), beltetra.iid.al()),
            new DisplayColumn(LocalizedStrings.HardwareMonitorTreeItemViewModel_Herstellungswoche, beltetra.iid.CwS()),
            new DisplayColumn(LocalizedStrings.HardwareMonitorTreeItemViewModel_Herstellungsjahr, beltetra.iid.Cws()),
            new DisplayColumn(LocalizedStrings.HardwareMonitorTreeItemViewModel_Instanzname, beltetra.iid.Cih(), null, false, null, null, null, 330),
            new DisplayColumn(LocalizedStrings.HardwareMonitorTreeItemViewModel_Bildschirmbreite, beltetra.iid.CwT()),
            new DisplayColumn(LocalizedStrings.HardwareMonitorTreeItemViewModel_Bildschirmhöhe, beltetra.iid.Cwt()),
            new DisplayColumn(LocalizedStrings.RDPConnectionView_Auflösung, beltetra.iid.CwU())
        };

        /// <summary>
        /// Data
        /// </summary>
        public override IList<object> Data
        {
            // The getter ignores any stored base value and always answers from the Monitor
            // property.
            get
            {
                // A new one-element array is built on each read, so the grid shows whatever
                // Monitor currently holds. The root finds this child again by comparing this same
                // DTO reference in DetailsRequested.
                return new object[]
                {
                    Monitor
                };
            }
            protected set => base.Data = value;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="monitor"></param>
        public void Initialize(AssetManagementMonitorDTO monitor)
        {
            // Only assigns the property; nothing is fetched or checked here. DisplayText and Data
            // read Monitor on every access, so a later Initialize call changes both.
            Monitor = monitor;
        }
    }
}
