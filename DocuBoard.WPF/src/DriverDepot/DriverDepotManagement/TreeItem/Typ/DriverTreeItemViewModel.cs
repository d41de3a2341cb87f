/*
 * Wraps a driver version view model for the tree and shows the name of that version's driver.
 * Initialize supplies the version after construction.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotManagement.TreeItem.Typ
{
    public class DriverTreeItemViewModel : TreeItemViewModel
    {
        private DriverDepotDriverVersionViewModel _version;

        public DriverTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
        }

        /// <summary>
        /// Returns null if Initialize has not run, or if the version or its driver is null.
        /// </summary>
        public override string DisplayText => _version?.Driver?.Name;

        public DriverDepotDriverVersionViewModel Version => _version;

        public void Initialize(DriverDepotDriverVersionViewModel version)
        {
            _version = version;
        }
    }
}
