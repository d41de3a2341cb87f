/*
 * Keeps the selected settings tab in step with the view model's visibility flags. When the data
 * context changes, the control stores it as a SettingsViewModel and subscribes to its
 * PropertyChanged event. Each of four visibility flags is paired with one tab. When a flag turns
 * true, its tab is selected. When a flag turns false while its tab is selected, the selection
 * moves to another visible tab.
 */
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine.Controls
{
    public partial class SettingsView : UserControl
    {
        /// <summary>
        /// Set on every data context change; null when the new context is not a SettingsViewModel.
        /// </summary>
        private SettingsViewModel _viewModel;

        public SettingsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Walks the tabs in their order in the tab control and selects the first one that is
        /// visible and is not the tab that just became hidden. If no such tab exists, the selection
        /// is left unchanged.
        /// </summary>
        private void ChangeSelectedTab(TabItem sender)
        {
            for (var i = 0; i < this.tcSettings.Items.Count; i++)
            {
                var item = this.tcSettings.Items[i] as TabItem;
                if (item != sender && item.IsVisible)
                {
                    item.IsSelected = true;
                    break;
                }
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The four checks that follow are independent, so each notification is compared
            // against every flag name in turn.
            if (e.PropertyName == nameof(this._viewModel.IsPrintOptionsVisible))
            {
                if (this._viewModel.IsPrintOptionsVisible)
                {
                    this.tabPrintOptions.IsSelected = true;
                }
                else if (this.tabPrintOptions.IsSelected)
                {
                    // Only runs when the hidden tab was the selected one, so an already selected
                    // visible tab is not switched.
                    this.ChangeSelectedTab(this.tabPrintOptions);
                }
            }
            if (e.PropertyName == nameof(this._viewModel.IsPdfExportVisible))
            {
                if (this._viewModel.IsPdfExportVisible)
                {
                    this.tabPDF.IsSelected = true;
                }
                else if (this.tabPDF.IsSelected)
                {
                    this.ChangeSelectedTab(this.tabPDF);
                }
            }
            if (e.PropertyName == nameof(this._viewModel.IsPortalSettingsVisible))
            {
                if (this._viewModel.IsPortalSettingsVisible)
                {
                    this.tabPortalSettings.IsSelected = true;
                }
                else if (this.tabPortalSettings.IsSelected)
                {
                    this.ChangeSelectedTab(this.tabPortalSettings);
                }
            }
            if (e.PropertyName == nameof(this._viewModel.IsTransferSettingsVisible))
            {
                if (this._viewModel.IsTransferSettingsVisible)
                {
                    this.tabAssign.IsSelected = true;
                }
                else if (this.tabAssign.IsSelected)
                {
                    this.ChangeSelectedTab(this.tabAssign);
                }
            }
        }

        /// <summary>
        /// The PropertyChanged subscription depends on this handler; without it the tabs would not
        /// follow the visibility flags.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this._viewModel = this.DataContext as SettingsViewModel;
            if (this._viewModel != null)
            {
                this._viewModel.PropertyChanged += this.ViewModel_PropertyChanged;
            }
        }
    }
}
