/*
 * Wraps a check-results dashboard view model as the screen of a separate window. It carries a
 * fullscreen flag that the view sets, plus an optional callback run when the window closes. The
 * display name comes from the dashboard type's static Name.
 */
using System;
using System.ComponentModel;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.SeperatedWindow
{
    public sealed class SeperatedCheckResultsViewModel : Screen
    {
        private readonly Action _onCloseAction;
        private bool _isFullscreen;

        public SeperatedCheckResultsViewModel(CheckResultsOverview.CheckResultsDashboardViewModel dashboardViewModel, Action onCloseAction = null)
        {
            _onCloseAction = onCloseAction;
            DashboardViewModel = dashboardViewModel;
            DisplayName = CheckResultsOverview.CheckResultsDashboardViewModel.Name;
        }

        #region Properties

        public CheckResultsOverview.CheckResultsDashboardViewModel DashboardViewModel { get; set; }

        public bool IsFullscreen
        {
            get => _isFullscreen;
            // Caliburn's Set raises a property-change notification only when the value actually
            // changes.
            set => Set(ref _isFullscreen, value);
        }

        #endregion

        public void OnClose(object sender, CancelEventArgs e)
        {
            // The close is never cancelled here; with no callback given, closing does nothing
            // extra.
            _onCloseAction?.Invoke();
        }
    }
}
