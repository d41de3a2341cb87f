/*
 * Loads the all-customer device overview from the dashboard service and prepares it for the grid.
 * Changing SearchText or SearchKind starts a load that is not awaited. Each load reads both fields
 * and calls GetAllCustomerDevicesOverview. It drops its result if a newer load has started and
 * shows an error on failure; otherwise it fills in missing site and TPM values and publishes a new
 * collection. Initialize sets LayoutKey and raises OnRefresh before loading, and SaveLayoutCommand
 * raises SaveLayoutEvent; the view handles both events to restore or save the grid layout under
 * that key.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment;
using Bradefen.Controls.Loading;
using Bradefen.Interfaces.Monitoring.Inventories;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Inventory;
using DocuBoard.WPF.Properties;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using IMessageManager = Zenvirix.MVVM.Util.Interfaces.IMessageManager;

namespace DocuBoard.WPF.Views.Inventory.Dashboards;

public class AllCustomerDevicesViewModel : Screen, IViewModelWithLoading
{
    private readonly IInventoryAllCustomersDashboardService _inventoryAllCustomersDashboardService;
    private readonly IMessageManager _messageManager;

    public AllCustomerDevicesViewModel(IInventoryAllCustomersDashboardService inventoryAllCustomersDashboardService, IMessageManager messageManager)
    {
        this._inventoryAllCustomersDashboardService = inventoryAllCustomersDashboardService;
        this._messageManager = messageManager;
        // Starting with an empty string means the first request sends an empty search expression,
        // not null.
        this._searchText = string.Empty;
        this.SaveLayoutCommand = new DelegateCommand(this.SaveLayout);
    }

    public ICommand SaveLayoutCommand { get; set; }

    public async Task Initialize()
    {
        // LayoutKey must be set before OnRefresh is raised, because the view's handler reads it to
        // pick the stored layout; if no handler is attached yet, the null-conditional call does
        // nothing.
        this.LayoutKey = LocalizedStrings.AllCustomerDevicesViewModel_CustomerDeviceOverviewLayout;
        this.OnRefresh?.Invoke(this, null);

        // This load is awaited, so the task returned by Initialize completes only when the first
        // load has finished.
        await this.LoadingData();
    }

    
    public void SaveLayout()
    {
        this.SaveLayoutEvent?.Invoke(this,null);
    }

    public EventHandler SaveLayoutEvent;
    public EventHandler OnRefresh;

    private ObservableCollection<AllCustomerDevicesOverviewDTO>? _allCustomerDevices;
    public ObservableCollection<AllCustomerDevicesOverviewDTO>? AllCustomerDevices
    {
        get { return this._allCustomerDevices; }
        set { this.Set(ref this._allCustomerDevices, value); }
    }

    private string _searchText;
    public string SearchText
    {
        get => this._searchText;
        set
        {
            // The field is updated before the reload because LoadingData reads _searchText
            // directly; the reload starts even when Set found the value unchanged.
            this.Set(ref this._searchText, value);
            // Every change starts a new load that is not awaited, and nothing cancels the loads
            // already running. Only the most recently started load sets the list.
            this.LoadingData().Forget();
            
        }
    }

    private bool _isLoading;
    public bool IsLoading
    {
        get { return this._isLoading; }
        set { this.Set(ref this._isLoading, value); }
    }

    private string _loadingMessage;
    public string LoadingMessage
    {
        get { return this._loadingMessage; }
        set { this.Set(ref this._loadingMessage, value); }
    }
    
    private CustomerDevicesFilterEnum _searchKind;
    public CustomerDevicesFilterEnum SearchKind
    {
        get => this._searchKind;
        set 
        { 
            this.Set(ref this._searchKind, value); 
            // The new filter kind reaches the service as FilterType in the request of this reload.
            this.LoadingData().Forget();
        }
    }
    
    public string LayoutKey { get; set; }

    private int _loadVersion;
    
    [SuppressMessage("Usage", "MVVMTK0034:Direct usage of field", Justification = "<Ausstehend>")]
    public async Task LoadingData()
    {
        // Typing "a" and then "ab" starts loads 1 and 2; if load 1 returns after load 2 began, its
        // version 1 differs from _loadVersion 2 and it stops at the check below.
        int version = ++this._loadVersion;
        // The using block ends the Loading scope on every exit, including the early returns for a
        // superseded or failed result.
        using (this.Loading(LocalizedStrings.AllCustomerDevicesViewModel_LoadingSoftwarlist))
        {
            Result<List<AllCustomerDevicesOverviewDTO>> result =
                await this._inventoryAllCustomersDashboardService.GetAllCustomerDevicesOverview(new()
                {
                    FilterType = this._searchKind,
                    SearchExpression = this._searchText
                });
            // A newer load has started since this one; only its result is used.
            if (version != this._loadVersion)
            {
                return;
            }
            // Failure is checked only after the version check, so an error from a superseded load
            // is never shown.
            if (!result.IsSuccess)
            {
                this._messageManager.ShowError(
                    LocalizedStrings.AllCustomerViewModel_ErrorAtLoading + result.Message,
                    Resources.LocalizedStrings.DocuBoard,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var data = result.Data;

            // Entries without a site id get the localized no-site text as their site name.
            data.Where(x=> !x.CustomerSiteI3D.HasValue).ForEach(x => x.CustomerSiteName = LocalizedStrings.AllCustomerDevicesViewModel_NoSite);
            // Null and false both receive the same TpmVersion text. The null-to-false step comes
            // last, but the outcome would match in either order because false entries get that
            // text too. Afterwards HasTpmModule is never null.
            data.Where(x=> x.HasTpmModule == null).ForEach(x => x.TpmVersion = LocalizedStrings.Anzahl__1__);
            data.Where(x=> x.HasTpmModule == false).ForEach(x => x.TpmVersion = LocalizedStrings.Anzahl__1__);
            data.Where(x => x.HasTpmModule == null).ForEach(x => x.HasTpmModule = false);

            // A new collection replaces the old one, raising one property change for the whole
            // list.
            this.AllCustomerDevices = data.ToObservableCollection();
        }
    }
}
