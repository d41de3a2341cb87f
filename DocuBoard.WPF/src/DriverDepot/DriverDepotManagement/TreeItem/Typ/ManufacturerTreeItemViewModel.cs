/*
 * Holds a plain manufacturer name for the tree. Initialize sets the string, and the display text
 * returns it unchanged.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotManagement.TreeItem.Typ
{
    public class ManufacturerTreeItemViewModel : TreeItemViewModel
    {
        private string _manufacturer;

        public ManufacturerTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {

        }

        public override string DisplayText => _manufacturer;

        /// <summary>
        /// A null or empty name is stored and returned as it is.
        /// </summary>
        public void Initialize(string manufacturer)
        {
            _manufacturer = manufacturer;
        }
    }
}
