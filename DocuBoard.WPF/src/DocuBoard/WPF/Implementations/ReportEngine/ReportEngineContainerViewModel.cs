/*
 * Hosts the report management UI as a Caliburn.Micro screen. The constructor builds a
 * MainReportWindowViewModel from two things: a connector resolved through IoC, and a dialog helper
 * that receives the window and message managers plus this screen. When Caliburn first initializes
 * the screen, the report group tree is loaded while IsLoading is true.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Zenvirix.MVVM.Util.Interfaces;
using
    Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine;

namespace DocuBoard.WPF.Implementations.ReportEngine
{
    public sealed class ReportEngineContainerViewModel : Screen
    {
        bool _isLoading;

        #region Constructors

        public ReportEngineContainerViewModel(IWindowManager windowManager, IMessageManager messageManager)
        {
            DisplayName = LocalizedStrings.ReportEngineContainerViewModel_ReportEngineContainerViewModel_Report_Verwaltung;
            var reportManagementConnectorDialogs = new ReportManagementConnectorDialogs(windowManager, messageManager, this);
            // This comes from Caliburn's IoC locator, so an IReportManagementConnector must be
            // registered before this screen is constructed.
            var reportManagementConnector = IoC.Get<IReportManagementConnector>();
            
            MainReportWindowViewModel = new MainReportWindowViewModel(reportManagementConnector, reportManagementConnectorDialogs, true, Visibility.Visible);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the report group tree the first time the screen is shown.
        /// </summary>
        protected override async Task OnInitializeAsync(CancellationToken cancellationToken)
        {
            IsLoading = true;
            await MainReportWindowViewModel.ReportHierarchyViewModel.LoadGroupsAsync();
            IsLoading = false;
        }

        #endregion

        #region Properties

        public MainReportWindowViewModel MainReportWindowViewModel { get; }
        public bool IsLoading
        {
            get => _isLoading;
            // Set raises PropertyChanged only when the value actually changes, so assigning the
            // same flag twice sends one notification.
            set => Set(ref _isLoading, value);
        }

        #endregion
    }
}
