using System.Collections.Generic;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Dashboards
{
    /// <summary>
    /// Base for monitoring nodes that show the check results dashboard of their customers.
    /// </summary>
    public abstract class MonDashboardParentTreeItemViewModel : TreeItemViewModel
    {
        private CheckResultsDashboardViewModel _contentViewModel;

        protected MonDashboardParentTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
        }

        /// <summary>
        /// The customers the dashboard shows; null shows all customers.
        /// </summary>
        protected abstract List<int> CustomerI3Ds { get; }

        protected virtual bool ShowCustomerSearchBar => false;

        /// <summary>
        /// The dashboard is created and initialized on first access and reused afterwards.
        /// </summary>
        public override object ContentViewModel
        {
            get
            {
                if (_contentViewModel == null)
                {
                    _contentViewModel = IoC.Get<CheckResultsDashboardViewModel>();
                    _contentViewModel.Initialize(CustomerI3Ds, ShowCustomerSearchBar).Forget();
                }

                return _contentViewModel;
            }
        }
    }
}
