/*
 * Loads the all-customer software overview for the grid, filtered by a software search text and a
 * device class. Setting SearchText or DeviceType starts an unawaited reload. Each reload numbers
 * itself and asks GetAllCustomerSoftwareOverview with both current values. It discards its answer
 * if a later reload began and reports failures through the message manager; otherwise it fills in
 * missing site names and publishes a fresh collection. Initialize sets LayoutKey and raises
 * OnRefresh so the view restores the grid layout, and SaveLayoutCommand raises SaveLayoutEvent so
 * the view stores it.
 */
using System;
using Caliburn.Micro;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment;
using Bradefen.Controls.Loading;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.Monitoring.Inventories;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Inventory;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.Properties;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Inventory.Dashboards;

public class AllCustomerSoftwareViewModel : Screen, IViewModelWithLoading
{
    private readonly IInventoryAllCustomersDashboardService _inventoryAllCustomersDashboardService;
    private readonly IMessageManager _messageManager;

    public AllCustomerSoftwareViewModel(IInventoryAllCustomersDashboardService inventoryAllCustomersDashboardService, IMessageManager messageManager)
    {
        this._inventoryAllCustomersDashboardService = inventoryAllCustomersDashboardService;
        // The collection is created here so AllCustomerSoftware is not null before the first load
        // finishes.
        this._allCustomerSoftware = new();
        this._messageManager = messageManager;
        this._searchText = string.Empty;
        this.SaveLayoutCommand = new DelegateCommand(this.SaveLayout);
    }

    public ICommand SaveLayoutCommand { get; set; }

    /// <summary>
    /// Returns at once, because the load is started with Forget; callers cannot await its
    /// completion.
    /// </summary>
    public void Initialize()
    {
        this.LayoutKey = LocalizedStrings.AllCustomerSoftwareViewModel_CustomerSoftwareOverviewLayout;
        // LayoutKey is set first because the view's OnRefresh handler reads it to choose the
        // stored layout; without a subscriber the invoke is skipped.
        this.OnRefresh?.Invoke(this, null);

        // Replacing the collection with an empty one clears the rows of an earlier visit while the
        // new load runs.
        this.AllCustomerSoftware = new ObservableCollection<AllCustomerSoftwareOverviewDTO>();

        this.LoadingData().Forget();
    }
    
    public void SaveLayout()
    {
        this.SaveLayoutEvent?.Invoke(this,null);
    }

    public EventHandler SaveLayoutEvent;
    public EventHandler OnRefresh;

    private ObservableCollection<AllCustomerSoftwareOverviewDTO> _allCustomerSoftware;
    public ObservableCollection<AllCustomerSoftwareOverviewDTO> AllCustomerSoftware
    {
        get { return this._allCustomerSoftware; }
        set { this.Set(ref this._allCustomerSoftware, value); }
    }

    private string _searchText;
    public string SearchText
    {
        get => this._searchText;
        set
        {
            // The field is set before the reload because LoadingData reads _searchText directly;
            // the reload runs even if the text did not change.
            this.Set(ref this._searchText, value);
            // Each change starts a reload, and only the most recently started one fills the grid.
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

    private CustomerDeviceTypeFilterEnum _deviceType;
    public CustomerDeviceTypeFilterEnum DeviceType
    {
        get { return this._deviceType; }
        set
        {
            // The new value is sent as DeviceClass in the request of this reload.
            this.Set(ref this._deviceType, value);
            this.LoadingData().Forget();
        }
    }

    public string LayoutKey { get; set; }

    private int _loadVersion;

    public async Task LoadingData()
    {
        // If DeviceType and then SearchText change before the first request returns, the counter
        // reaches 2; the first load holds 1, so it stops at the check and the second load fills
        // the grid.
        var version = ++this._loadVersion;
        // Leaving the using block ends the Loading scope, also on the early returns below.
        using (this.Loading(Resources.LocalizedStrings.AllCustomerSoftwareViewModel_LoadingSoftwareliste))
        {
            var result =
                await this._inventoryAllCustomersDashboardService.GetAllCustomerSoftwareOverview(new()
                {
                    Software = this._searchText,
                    DeviceClass = this._deviceType
                });
            // A load that was superseded by a newer one leaves the grid to that newer load.
            if (version != this._loadVersion)
            {
                return;
            }
            // An error is shown only for the newest load, since superseded loads have already
            // returned.
            if (!result.IsSuccess)
            {
                this._messageManager.ShowError(Resources.LocalizedStrings.AllCustomerSoftwareViewModel_ErrorMessageAtLoading + result.Message,
                    Resources.LocalizedStrings.DocuBoard,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var data = result.Data;
            // Only rows with a null CustomerSiteI3D get the no-site text, which comes from the
            // same resource entry as in the device overview.
            data.Where(x => x.CustomerSiteI3D == null).ForEach(x => x.CustomerSiteName = LocalizedStrings.AllCustomerDevicesViewModel_NoSite);
            this.AllCustomerSoftware = data.ToObservableCollection();
        }
    }
}
