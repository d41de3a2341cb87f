/*
 * Wraps one driver type record for the tree and shows its name. Initizialize only stores the
 * record, and no property exposes it.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotManagement.TreeItem.Typ
{
    public class TypTreeItemViewModel : TreeItemViewModel
    {
        private AssetManagementDriverDepotTypDTO _typ;

        public TypTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {

        }

        /// <summary>
        /// Returns null until Initizialize stores a non-null record.
        /// </summary>
        public override string DisplayText => _typ?.Name;

        public void Initizialize(AssetManagementDriverDepotTypDTO typ)
        {
            _typ = typ;
        }
    }
}
