/*
 * Drives a screen that lists customers as a tree of customer and device items and applies
 * remote-support actions to the selected node. Initialize must run first. It reads two user rights
 * and the settings to set CanShowPassword and CanSetOwnPassword, then fills _allCustomers.
 * SearchCustomers builds the visible CustomerTreeItems from _allCustomers whenever SearchText
 * changes. The password, uninstall and repair commands force-load every child of SelectedTreeItem,
 * pick the matching device items and call per-device methods on them, asking for confirmation for
 * password and uninstall. Save gathers the SupRemoInformation of devices under all customers and
 * sends it in one service call.
 */
using Caliburn.Micro;
using Bradefen.Core.Helpers.Extensions;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.Interfaces.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.SupRemo.TreeItems;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.SupRemo
{
  public sealed class SupRemoConfigurationViewModel : Screen
  {
    private readonly ICustomerService _customerService;

    private readonly ISupRemoService _supRemoService;

    private readonly IMessageManager _messageManager;

    private readonly IAuthenticationHandler _authenticationHandler;

    private ObservableCollection<SupRemoCustomerTreeItemViewModel> _customerTreeItems;

    /// <summary>
    /// Full unfiltered list that Initialize builds. It stays null until then, which SearchCustomers
    /// checks; CustomerTreeItems is always a filtered copy of it.
    /// </summary>
    private List<SupRemoCustomerTreeItemViewModel> _allCustomers;

    private TreeItemViewModel _selectedTreeItem;

    private string _searchText;

    private bool _canShowPassword;

    private bool _canSetOwnPassword;

    private bool _isDeviceSelected;

    private bool _isLoading;

    public SupRemoConfigurationViewModel(
      ICustomerService customerService,
      ISupRemoService supRemoService,
      IMessageManager messageManager,
      IAuthenticationHandler authenticationHandler,
      IWindowManager windowManager)
    {
      _customerService = customerService;
      _supRemoService = supRemoService;
      _messageManager = messageManager;
      _windowManager = windowManager;
      // The stored handler is the one returned by ThrowOnMissingLicense.SetRequiredLicenses for
      // BrimevanSupRemo, so every later HasRight call goes through that configured instance.
      _authenticationHandler = authenticationHandler.ThrowOnMissingLicense.SetRequiredLicenses(ApplicationKind.BrimevanSupRemo);
      // Runs in the constructor so the command properties are already set when the view binds to
      // them.
      InitCommands();
      base.DisplayName = LocalizedStrings.SupRemoConfigurationViewModel_SupRemoConfigurationViewModel_SupRemo_Verwalten;
    }

    private void InitCommands()
    {
      SetNewRandomPasswordCommand = new AsyncCommand(new Func<Task>(SetNewRandomPassword));
      SetUninstallCommand = new AsyncCommand(new Func<Task>(SetUninstall));
      SetRepairCommand = new AsyncCommand(new Func<Task>(SetRepair));
      SaveCommand = new AsyncCommand(new Func<Task>(Save));
      CopyToClipboardCommand = new DelegateCommand(CopyToClipboard, CanCopyToClipboard, null);
      OpenMonSupRemoPersonalDataOverviewCommand = new AsyncCommand(new Func<Task>(OpenMonSupRemoPersonalDataOverview));
    }

    public async Task Initialize()
    {
      // IsLoadingHelper.Set receives a setter for IsLoading, and the object it returns is disposed
      // when the block ends, including when an await throws.
      using (IsLoadingHelper.Set(delegate (bool f)
      {
        IsLoading = f;
      }))
      {
        // Only IsSuccess of the result is used, and it is copied straight into CanShowPassword.
        Result showPasswordRight = await _authenticationHandler.HasRight(20800062, false, null, false);
        CanShowPassword = showPasswordRight.IsSuccess;
        SupRemoSettingsDTO supRemoSettings = (await _supRemoService.GetSupRemoSettings(new SupRemoSettingsFilter())).Data;
        Result setOwnPasswordRight = await _authenticationHandler.HasRight(20800060, false, null, false);
        // Both the right and the server setting AllowSetOwnPassword must be true; if either is
        // false, CanSetOwnPassword is false.
        CanSetOwnPassword = setOwnPasswordRight.IsSuccess && supRemoSettings.AllowSetOwnPassword;
        _allCustomers = new List<SupRemoCustomerTreeItemViewModel>();
        // Searches with an empty string. The result is sorted by Name, so the tree lists customers
        // alphabetically.
        Result<List<CustomerPreviewDTO>> customers = await _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);
        foreach (CustomerPreviewDTO customerPreview in customers.Data.OrderBy((CustomerPreviewDTO x) => x.Name).ToList())
        {
          SupRemoCustomerTreeItemViewModel supRemoCustomerTreeItemViewModel = IoC.Get<SupRemoCustomerTreeItemViewModel>(null);
          // Each customer's Initialize is not awaited, so items are added at once and their
          // loading continues in the background, possibly after IsLoading has turned false.
          supRemoCustomerTreeItemViewModel.Initialize(customerPreview).Forget();
          _allCustomers.Add(supRemoCustomerTreeItemViewModel);
        }

        // Builds CustomerTreeItems from the new list and applies any SearchText typed while
        // loading.
        SearchCustomers();
      }
    }

    /// <summary>
    /// Children are force-loaded first so that GetSelfOrChildren also finds devices not yet
    /// expanded. A selected device is used on its own whatever its class; otherwise only the
    /// subtree's devices of the two classes checked below are taken.
    /// </summary>
    private async Task SetNewRandomPassword()
    {
      await SelectedTreeItem.ForceLoadAllChildrenRecursive();
      List<SupRemoDeviceTreeItemViewModel> selectedDevices = new List<SupRemoDeviceTreeItemViewModel>();
      SupRemoDeviceTreeItemViewModel item = SelectedTreeItem as SupRemoDeviceTreeItemViewModel;
      if (item != null)
      {
        selectedDevices = new List<SupRemoDeviceTreeItemViewModel>(new SupRemoDeviceTreeItemViewModel[1] { item });
      }
      else
      {
        IEnumerable<SupRemoDeviceTreeItemViewModel> deviceSelfOrChildren = SelectedTreeItem.GetSelfOrChildren<SupRemoDeviceTreeItemViewModel>();
        selectedDevices = deviceSelfOrChildren.Where((SupRemoDeviceTreeItemViewModel x) => x.Device.DeviceClass == beltetra.iid.BJ() || x.Device.DeviceClass == beltetra.iid.Bi()).ToList();
      }
      // With no matching device the method returns without asking anything.
      if (!Enumerable.Any<SupRemoDeviceTreeItemViewModel>(selectedDevices))
        return;
      // Asks for confirmation when more than one device is affected or the single device has one
      // of the two classes. A lone selected device of another class is therefore changed without
      // asking; a customer with three matching devices shows the count 3.
      if (selectedDevices.Count > 1 || Enumerable.First<SupRemoDeviceTreeItemViewModel>(selectedDevices).Device.DeviceClass == beltetra.iid.BJ() || Enumerable.First<SupRemoDeviceTreeItemViewModel>(selectedDevices).Device.DeviceClass == beltetra.iid.Bi())
      {
        MessageBoxResult answer = _messageManager.Show(string.Format(LocalizedStrings.SupRemoConfigurationViewModel_SetNewRandomPassword_Wollen_Sie_wirklich_für__0__Geräte_eine_SupRemo_Konfiguration_anlegen__bzw__das_Passwort_neu_setzen_, selectedDevices.Count), LocalizedStrings.Warnung, MessageBoxButton.YesNoCancel, MessageBoxImage.None);
        // Both No and Cancel abort.
        if (answer != MessageBoxResult.Yes)
          return;

      }

      // SetPassword(null) is called on each chosen device; what it sets is decided by the device
      // item.
      foreach (SupRemoDeviceTreeItemViewModel supRemoDeviceTreeItemViewModel in selectedDevices)
        supRemoDeviceTreeItemViewModel.SetPassword(null);
    }

    /// <summary>
    /// Only devices that already have SupRemoInformation and one of the two classes are affected,
    /// even when a single device is selected. The count in the confirmation is this filtered
    /// number.
    /// </summary>
    private async Task SetUninstall()
    {
      await SelectedTreeItem.ForceLoadAllChildrenRecursive();
      List<SupRemoDeviceTreeItemViewModel> deviceSelfOrChildren = Enumerable.ToList<SupRemoDeviceTreeItemViewModel>(Enumerable.Where<SupRemoDeviceTreeItemViewModel>(SelectedTreeItem.GetSelfOrChildren<SupRemoDeviceTreeItemViewModel>(), (SupRemoDeviceTreeItemViewModel x) => x.SupRemoInformation != null && (x.Device.DeviceClass == beltetra.iid.BJ() || x.Device.DeviceClass == beltetra.iid.Bi())));
      if (!Enumerable.Any<SupRemoDeviceTreeItemViewModel>(deviceSelfOrChildren))
        return;
      MessageBoxResult answer = _messageManager.Show(string.Format(LocalizedStrings.SupRemoConfigurationViewModel_SetUninstall_Wollen_Sie_SupRemo_wirklich_von__0__Geräten_deinstallieren_, deviceSelfOrChildren.Count), LocalizedStrings.Warnung, MessageBoxButton.YesNoCancel, MessageBoxImage.None);
      if (answer != MessageBoxResult.Yes)
        return;

      foreach (SupRemoDeviceTreeItemViewModel supRemoDeviceTreeItemViewModel in deviceSelfOrChildren)
        supRemoDeviceTreeItemViewModel.SetUninstall();
    }

    /// <summary>
    /// Uses the same filter as SetUninstall but calls SetRepair on each device without asking for
    /// confirmation.
    /// </summary>
    private async Task SetRepair()
    {
      await SelectedTreeItem.ForceLoadAllChildrenRecursive();
      List<SupRemoDeviceTreeItemViewModel> deviceSelfOrChildren = Enumerable.ToList<SupRemoDeviceTreeItemViewModel>(Enumerable.Where<SupRemoDeviceTreeItemViewModel>(SelectedTreeItem.GetSelfOrChildren<SupRemoDeviceTreeItemViewModel>(), (SupRemoDeviceTreeItemViewModel x) => x.SupRemoInformation != null && (x.Device.DeviceClass == beltetra.iid.BJ() || x.Device.DeviceClass == beltetra.iid.Bi())));
      if (!Enumerable.Any<SupRemoDeviceTreeItemViewModel>(deviceSelfOrChildren))
        return;
      using (List<SupRemoDeviceTreeItemViewModel>.Enumerator enumerator = deviceSelfOrChildren.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          SupRemoDeviceTreeItemViewModel current = enumerator.Current;
          current.SetRepair();
        }
      }
    }

    private async Task OpenMonSupRemoPersonalDataOverview()
    {
      // A new overview view model is resolved on each call and initialized before the modal dialog
      // opens; the method continues after the dialog closes.
      SupremoTimeLineOverviewViewModel viewModel = IoC.Get<SupremoTimeLineOverviewViewModel>(null);
      WindowSettings windowSettings = WindowSettings.WithSize(1000, 669, 900, 600);
      await viewModel.Initialize();
      await _windowManager.ShowDialogAsync(viewModel, null, windowSettings);
    }

    /// <summary>
    /// Collects every configured device under all loaded customers and sends them in one
    /// call.
    /// </summary>
    private async Task Save()
    {
      List<SupRemoInformationDTO> objectsToSave = new List<SupRemoInformationDTO>();
      // Iterates _allCustomers, not CustomerTreeItems: while a search is active, customers hidden
      // by the filter are saved as well.
      using (IEnumerator<SupRemoCustomerTreeItemViewModel> customerEnumerator = _allCustomers.GetEnumerator())
      {
        while (customerEnumerator.MoveNext())
        {
          SupRemoCustomerTreeItemViewModel customer = customerEnumerator.Current;
          // Devices without SupRemoInformation are skipped. If no device qualifies, the service is
          // still called with an empty list.
          List<SupRemoDeviceTreeItemViewModel> list = Enumerable.ToList<SupRemoDeviceTreeItemViewModel>(customer.GetSelfOrChildren<SupRemoDeviceTreeItemViewModel>());
          objectsToSave.AddRange(Enumerable.Select<SupRemoDeviceTreeItemViewModel, SupRemoInformationDTO>(Enumerable.Where<SupRemoDeviceTreeItemViewModel>(list, (SupRemoDeviceTreeItemViewModel x) => x.SupRemoInformation != null), (SupRemoDeviceTreeItemViewModel x) => x.SupRemoInformation));
        }
      }
      await _supRemoService.SaveOrUpdateSupRemoInformation(objectsToSave);
    }

    /// <summary>
    /// Returns until Initialize has filled _allCustomers. Otherwise it matches SearchText anywhere
    /// in the customer name, ignoring case: "abc" matches "XAbCd". Empty or whitespace-only text
    /// shows every customer, and each call assigns a new collection.
    /// </summary>
    private void SearchCustomers()
    {
      if (_allCustomers == null)
        return;
      if (!string.IsNullOrWhiteSpace(SearchText))
        CustomerTreeItems = (Enumerable.Where<SupRemoCustomerTreeItemViewModel>(_allCustomers, (SupRemoCustomerTreeItemViewModel x) => x.Customer.Name.IndexOf(SearchText, StringComparison.InvariantCultureIgnoreCase) != -1)).ToObservableCollection<SupRemoCustomerTreeItemViewModel>();
      else
        CustomerTreeItems = ((IEnumerable<SupRemoCustomerTreeItemViewModel>)_allCustomers).ToObservableCollection<SupRemoCustomerTreeItemViewModel>();
    }

    /// <summary>
    /// Does nothing when no device is selected or its RemoteID is null or empty.
    /// </summary>
    private void CopyToClipboard()
    {
      SupRemoDeviceTreeItemViewModel deviceTreeItemViewModel = SelectedTreeItem as SupRemoDeviceTreeItemViewModel;
      if (deviceTreeItemViewModel != null && !string.IsNullOrEmpty(deviceTreeItemViewModel.SupRemoInformation?.RemoteID))
        Clipboard.SetText(deviceTreeItemViewModel.SupRemoInformation.RemoteID);
    }

    /// <summary>
    /// Checks only the item type, so the command can be enabled for a device that has no RemoteID.
    /// </summary>
    private bool CanCopyToClipboard()
    {
      return SelectedTreeItem is SupRemoDeviceTreeItemViewModel;
    }

    private readonly IWindowManager _windowManager;

    public ICommand SetNewRandomPasswordCommand { get; set; }

    public ICommand SaveCommand { get; set; }

    public ICommand SetUninstallCommand { get; set; }

    public ICommand SetRepairCommand { get; set; }

    public ICommand CopyToClipboardCommand { get; set; }

    public ICommand OpenMonSupRemoPersonalDataOverviewCommand { get; private set; }

    public ObservableCollection<SupRemoCustomerTreeItemViewModel> CustomerTreeItems
    {
      get => _customerTreeItems;
      set => this.Set<ObservableCollection<SupRemoCustomerTreeItemViewModel>>(ref _customerTreeItems, value, beltetra.iid.GQ());
    }

    public TreeItemViewModel SelectedTreeItem
    {
      get => _selectedTreeItem;
      set
      {
        // When Set reports no change, IsDeviceSelected is left as it is.
        if (!this.Set<TreeItemViewModel>(ref _selectedTreeItem, value, beltetra.iid.BI()))
          return;
        IsDeviceSelected = SelectedTreeItem is SupRemoDeviceTreeItemViewModel;
      }
    }

    public string SearchText
    {
      get => _searchText;
      set
      {
        if (!this.Set<string>(ref _searchText, value, beltetra.iid.BE()))
          return;
        // Every change refilters the tree at once.
        SearchCustomers();
      }
    }

    public bool CanShowPassword
    {
      get => _canShowPassword;
      set => this.Set<bool>(ref _canShowPassword, value, beltetra.iid.Gq());
    }

    public bool CanSetOwnPassword
    {
      get => _canSetOwnPassword;
      set => this.Set<bool>(ref _canSetOwnPassword, value, beltetra.iid.GR());
    }

    public bool IsDeviceSelected
    {
      get => _isDeviceSelected;
      set => this.Set<bool>(ref _isDeviceSelected, value, beltetra.iid.Gr());
    }

    public bool IsLoading
    {
      get => _isLoading;
      set => this.Set<bool>(ref _isLoading, value, beltetra.iid.bN());
    }
  }
}
