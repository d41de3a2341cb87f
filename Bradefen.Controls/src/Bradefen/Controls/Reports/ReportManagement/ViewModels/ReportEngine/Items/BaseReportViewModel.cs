using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items
{
    /// <summary>
    /// Base of the report engine's view models: the connector and dialogs they work through, and
    /// whether they hold changes not yet saved (cleared by both CommitChanges and ResetChanges).
    /// </summary>
    public abstract class BaseReportViewModel : BindableBase
    {
        public readonly IReportManagementConnector _connector;
        public readonly IReportManagementConnectorDialogs _connectorDialogs;
        private bool _hasUnsavedChanges;

        protected BaseReportViewModel(IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs)
        {
            _connector = connector;
            _connectorDialogs = connectorDialogs;
        }

        public virtual bool HasUnsavedChanges
        {
            get => _hasUnsavedChanges;
            set => SetProperty(ref _hasUnsavedChanges, value, () => HasUnsavedChanges);
        }

        /// <summary>
        /// Drops the pending changes; derived models restore their values first.
        /// </summary>
        internal virtual void ResetChanges()
        {
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Takes the pending changes as saved; derived models store their values first.
        /// </summary>
        internal virtual void CommitChanges()
        {
            HasUnsavedChanges = false;
        }
    }
}
