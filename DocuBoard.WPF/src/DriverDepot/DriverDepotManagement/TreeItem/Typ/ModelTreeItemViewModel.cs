/*
 * Wraps one driver depot model record for the tree. It exposes the record itself and uses the
 * record's Model text as the display text; Initialize sets both after construction.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotManagement.TreeItem.Typ
{
    public class ModelTreeItemViewModel : TreeItemViewModel
    {
        private AssetManagementDriverDepotModelDTO _model;

        public ModelTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {

        }

        /// <summary>
        /// Returns null before Initialize, or when a null record was passed in.
        /// </summary>
        public override string DisplayText => _model?.Model;

        public AssetManagementDriverDepotModelDTO Model => _model;

        public void Initialize(AssetManagementDriverDepotModelDTO model)
        {
            _model = model;
        }
    }
}
