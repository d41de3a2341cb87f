/*
 * Loads the software applications recorded for one customer into ApplicationList for the
 * dashboard's software tab. Initialize sets the customer id, and the first activation calls Load.
 * Load queries the dashboard service and either fills the list or shows an error message box.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard;

public sealed class SoftwareDashboardViewModel : Screen
{
    #region fields

    private readonly IDashboardService _dashboardService;
    private readonly IMessageManager _messageManager;
    private BindableCollection<DocuboardDashboardApplicationDTO> _applicationList;

    private int _customerI3D;
    /// <summary>
    /// Set before the first load, so data is fetched at most once per instance, even when that load
    /// reported an error.
    /// </summary>
    private bool _isLoaded;
    private bool _isLoading;

    #endregion

    #region Ctor    

    public SoftwareDashboardViewModel(IDashboardService dashboardService, IMessageManager messageManager)
    {
        this._dashboardService = dashboardService;
        this._messageManager = messageManager;

        this.DisplayName = LocalizedStrings.ConfigureJobTemplateView_Software;
    }

    #endregion

    #region init

    /// <summary>
    /// Stays null until a load succeeds; a successful load replaces the whole collection instead of
    /// adding to it.
    /// </summary>
    public BindableCollection<DocuboardDashboardApplicationDTO> ApplicationList
    {
        get => _applicationList;
        set => Set(ref _applicationList, value);
    }

    public void Initialize(int customerI3D)
    {
        _customerI3D = customerI3D;
    }
    #endregion

    #region Loading 

    protected override async Task OnActivateAsync(System.Threading.CancellationToken token)
    {
        if (!_isLoaded)
        {
            _isLoaded = true;
            await Load();
        }

        await base.OnActivateAsync(token);
    }

    private async Task Load()
    {
        // Cleared again on both the error path and the success path below.
        IsLoading = true;

        var apiResult = await _dashboardService.GetDashboardApplicationDataByCustomerI3D(_customerI3D);

        if (apiResult.IsError)
        {
            // The box shows the localized prefix and the service message on separate lines;
            // ApplicationList keeps its previous value.
            _messageManager.ShowError(LocalizedStrings.BeimLadenDerSoftwareIstFolgenderFehlerAufgetreten + Environment.NewLine + apiResult.Message, LocalizedStrings.ErrorOccured, MessageBoxButton.OK, MessageBoxImage.Error);
            IsLoading = false;
            return;
        }

        ApplicationList = new BindableCollection<DocuboardDashboardApplicationDTO>(apiResult.Data);

        IsLoading = false;
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => Set(ref _isLoading, value);
    }

    #endregion
}
