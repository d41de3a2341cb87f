/*
 * Represents one network adapter as a leaf of the hardware tree. The root's LoadData passes a DTO
 * to Initialize, and the grid shows that DTO as its single row. It uses the same six columns as
 * the root, so the grid layout stays the same when moving from branch to leaf. The tree label is
 * the adapter's Description, or the value of beltetra.iid.Ba() when Description is null.
 * NetworkAdapter itself must be set before DisplayText is read.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Properties;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareNetworkAdapter
{
    /// <summary>
    /// Hardware Netzwerkkarte Tree View Model
    /// </summary>
    public class HardwareNetworkAdapterTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventAggegator"></param>
        public HardwareNetworkAdapterTreeItemViewModel(IEventAggregator eventAggegator) : base(eventAggegator)
        {
            // Uses the same icon as the network adapter root.
            Image = new BitmapImage(ResourceLinks.NetworkAdapter);
        }

        /// <summary>
        /// Network Adapter
        /// </summary>
        public AssetManagementNetworkAdapterDTO NetworkAdapter { get; set; }

        /// <summary>
        /// DisplayText
        /// </summary>
        public override string DisplayText => NetworkAdapter.Description ?? beltetra.iid.Ba();

        /// <summary>
        /// Data
        /// </summary>
        public override IList<object> Data => new object[]
        {
            NetworkAdapter
        };

        /// <summary>
        /// Columns
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.Beschreibung, beltetra.iid.aM(), null, false, null, null, null, 250),
            new DisplayColumn(LocalizedStrings.HardwareNetworkAdapterRootTreeItemViewModel_MACAdresse, beltetra.iid.oY()),
            new DisplayColumn(beltetra.iid.CwP(), beltetra.iid.CwP()),
            new DisplayColumn(LocalizedStrings.DeviceTypSNMPTreeItemViewModel_IPAdresse, beltetra.iid.oN()),
            new DisplayColumn(beltetra.iid.Cvl(), beltetra.iid.Cwp()),
            new DisplayColumn(beltetra.iid.CvM(), beltetra.iid.CwQ())
        };

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="networkAdapter"></param>
        public void Initialize(AssetManagementNetworkAdapterDTO networkAdapter)
        {
            // Only assigns the DTO. DisplayText and Data read it on each access, so a later call
            // changes both.
            NetworkAdapter = networkAdapter;
        }
    }
}
