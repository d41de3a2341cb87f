/*
 * Represents one network switch as a node in the navigation tree. Initialize stores the customer,
 * site and shared lists, attaches the switch, adds a custom-category child for switches with a
 * positive I3D, and builds the settings view model shown as the node's content. The Switch setter
 * moves the PropertyChanged subscription so that one watched switch property refreshes
 * DisplayText. Context-menu actions open a site-selection dialog or delete the switch through the
 * network service and then remove the node from its switch root parent. Initialize must run before
 * DisplayText or the menu actions are used, because they dereference Switch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.CustomCategory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Dialogs;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch.Content;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch
{
  public class SwitchTreeItemViewModel : TreeItemViewModel
  {
    private int _customerI3D;
    private int? _customerSiteI3D;
    private SwitchModel _switch;
    private List<AssetManagementSwitchDTO> _switches;
    private IAssetManagementNetworkService _networkService;
    private List<AssetManagementNetworkDeviceDTO> _networkDevices;
    private List<AssetManagementVLanDTO> _vLans;

    public SwitchModel Switch
    {
      get
      {
        return this._switch;
      }
      set
      {
        // Detach from the previous switch first, so its later changes no longer raise DisplayText
        // updates on this node.
        if (this._switch != null)
          this._switch.PropertyChanged -= new PropertyChangedEventHandler(this.SwitchOnPropertyChanged);
        this.Set<SwitchModel>(ref this._switch, value, beltetra.iid.ol());
        // A null switch leaves the node with no subscription.
        if (this._switch == null)
          return;
        this._switch.PropertyChanged += new PropertyChangedEventHandler(this.SwitchOnPropertyChanged);
      }
    }

    public SwitchTreeItemViewModel(IEventAggregator eventAggregator)
      : base(eventAggregator)
    {
      this._switches = new List<AssetManagementSwitchDTO>();
      this._networkService = IoC.Get<IAssetManagementNetworkService>(null);
      // Site selection is always enabled.
      this.ContextMenu.Add(new MenuItemViewModel(new System.Action(this.SelectSiteAsync), (Func<bool>) (() => true), LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Infrastrukturstandort_auswählen, (ImageSource) new BitmapImage(ResourceLinks.Site16)));
      this.Image = (ImageSource) new BitmapImage(ResourceLinks.Switch);
      // The delete entry is added only for logins that are not customer logins.
      if (TicketManager.LoginKind != WebLoginType.Customer)
        this.ContextMenu.Add(new MenuItemViewModel(new System.Action(this.DeleteSwitch), LocalizedStrings.SwitchTreeItemViewModel_SwitchTreeItemViewModel_Entfernen, ResourceLinks.Images.Delete));
    }

    public override string DisplayText
    {
      get
      {
        return this.Switch.Name;
      }
    }

    public override object ContentViewModel { get; protected set; }

    /// <summary>
    /// Only the one compared property name triggers a DisplayText change notification; every other
    /// property change is ignored.
    /// </summary>
    private void SwitchOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (!(e.PropertyName == beltetra.iid.al()))
        return;
      this.NotifyOfPropertyChange<string>((System.Linq.Expressions.Expression<System.Func<string>>) (() => this.DisplayText));
    }

    public SwitchTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D, List<AssetManagementSwitchDTO> switches, List<AssetManagementNetworkDeviceDTO> networkDevices, List<AssetManagementVLanDTO> vLans, SwitchModel selectedSwitch)
    {
      this._customerI3D = customerI3D;
      this._customerSiteI3D = customerSiteI3D;
      this._switches = switches;
      this._networkDevices = networkDevices;
      this._vLans = vLans;
      this.Switch = selectedSwitch;
      // A switch with I3D 0 or less gets no custom-category child.
      if (this.Switch.I3D > 0)
        this.Children.Add(IoC.Get<CustomCategoryColumnTreeItemViewModel>(null).Initialize(this.Switch.I3D, AssetManagementCustomCategoryObjectKind.Switch, this._customerI3D, beltetra.iid.Ba()));
      // The settings view model receives this node as its last argument.
      SwitchSettingsViewModel settingsViewModel = IoC.Get<SwitchSettingsViewModel>(null).Initialize(this.Switch, this._switches, this._networkDevices, this._vLans, this);
      this.ContentViewModel = settingsViewModel;
      return this;
    }

    public async void DeleteSwitch()
    {
      // Any answer other than Yes cancels the deletion.
      if (IoC.Get<IMessageManager>(null).Show(LocalizedStrings.SwitchTreeItemViewModel_DeleteSwitch_Wollen_sie_das_Switch_wirklich_löschen_, LocalizedStrings.SwitchTreeItemViewModel_DeleteSwitch_Löschen, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
        return;
      // A switch with I3D 0 or less skips the service call and is only removed from the tree.
      if (this.Switch.I3D > 0)
      {
        AssetManagementSwitchFilter networkDeviceByFilter = new AssetManagementSwitchFilter()
        {
          I3Ds = this.Switch.I3D.ObjectToList<int>()
        };
        var deleteResult = await this._networkService.DeleteSwitchesByFilter(networkDeviceByFilter);
        if (deleteResult.IsError)
        {
          // On error, the message is shown and both the node and the list stay unchanged.
          IoC.Get<IMessageManager>(null).Show(deleteResult.Message, LocalizedStrings.SwitchTreeItemViewModel_DeleteSwitch_Löschen, MessageBoxButton.OK, MessageBoxImage.Error);
          return;
        }
        // The shared switch list is trimmed only after the service call has succeeded.
        if (this._switches.FirstOrDefault<AssetManagementSwitchDTO>((Func<AssetManagementSwitchDTO, bool>) (x => x.I3D == this.Switch.I3D)) != null)
          this._switches.Remove(this._switches.FirstOrDefault<AssetManagementSwitchDTO>((Func<AssetManagementSwitchDTO, bool>) (x => x.I3D == this.Switch.I3D)));
      }
      // Reached after a successful delete or for a switch that was never stored under a positive
      // I3D.
      this.GetParent<SwitchRootTreeItemViewModel>().Children.Remove(this);
    }

    /// <summary>
    /// Adapts SelectSite to the System.Action that the menu item takes.
    /// </summary>
    private async void SelectSiteAsync()
    {
      await this.SelectSite();
    }

    public async Task SelectSite()
    {
      NetworkManagementSiteSelectionViewModel viewModel = IoC.Get<NetworkManagementSiteSelectionViewModel>(null).Initialize(this._customerI3D, this.Switch);
      // The dialog opens resizable at 550 by 340. A null or false result is treated as a cancel,
      // because GetValueOrDefault turns null into false.
      bool? dialogResult = await IoC.Get<IWindowManager>(null).ShowDialogAsync(viewModel, null, ResizeMode.CanResize, new double?(550.0), new double?(340.0));
      if (!dialogResult.GetValueOrDefault())
        return;
      // When the dialog asks for a reload after save, the flag is passed to the settings view
      // model instead of reloading now. Otherwise the tree reloads immediately.
      if (viewModel.ReloadTreeAfterSave)
      {
        SwitchSettingsViewModel settingsViewModel = this.ContentViewModel as SwitchSettingsViewModel;
        // If the content is not a SwitchSettingsView model, the flag is dropped.
        if (settingsViewModel == null)
          return;
        settingsViewModel.ReloadTreeAfterSave = viewModel.ReloadTreeAfterSave;
      }
      else
        await this.ReloadTree();
    }

    public async Task ReloadTree()
    {
      // The reload runs from the network-management root, so every node under it is rebuilt, this
      // one included.
      NetworkManagementRootTreeItemViewModel treeItemViewModel = this.GetParent<NetworkManagementRootTreeItemViewModel>();
      treeItemViewModel.Children.Clear();
      treeItemViewModel.Children.Refresh();
      // Children are repopulated by the root's LoadData, which is awaited before the children
      // load.
      await treeItemViewModel.LoadData();
      // Each child's LoadData is started without being awaited. The children load concurrently,
      // and ReloadTree can complete before they finish.
      treeItemViewModel.Children.ForEach<TreeItemViewModel>((System.Action<TreeItemViewModel>) (x => Microsoft.VisualStudio.Threading.TplExtensions.Forget(x.LoadData())));
    }
  }
}
