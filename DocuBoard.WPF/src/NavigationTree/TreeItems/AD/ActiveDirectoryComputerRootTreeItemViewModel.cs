/*
 * Shows a customer's Active Directory computers as a tree node with one child node per computer,
 * and supplies a data grid with their rows, columns and one settings value. Initialize stores the
 * customer and optional site. LoadData then fetches the customer's computers through the service,
 * keeps those of the site if one is set, and adds a child for each computer sorted by name. Data,
 * DetailsRequested and the delete path all work on the child computer nodes held in Children. The
 * delete menu item asks for confirmation, runs the delete under a loading window and reports an
 * error result through the message manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.WPF.Setup;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
  public class ActiveDirectoryComputerRootTreeItemViewModel : TreeItemViewModel
  {
    private readonly IActiveDirectorySettingsService _activeDirectorySettingsService;
    private readonly IMessageManager          _messageManager;
    private readonly IAssetManagementAdServerService                 _service;

    /// <summary>
    /// Both are set only by Initialize, which must run before LoadData or a delete; until then the
    /// customer is 0 and the site is null. A null site means the node covers every site of the
    /// customer.
    /// </summary>
    private int  _customerI3D;
    private int? _customerSiteI3D;

    public ActiveDirectoryComputerRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementAdServerService service, IActiveDirectorySettingsService activeDirectorySettingsService, IMessageManager messageManager) : base(eventAggregator)
    {
      _service                        = service;
      _activeDirectorySettingsService = activeDirectorySettingsService;
      _messageManager                 = messageManager;
      Image                           = new BitmapImage(ResourceLinks.SquidInkWorkstation);
      // The menu entry for deleting all data is added only when the DeleteCustomer feature is on
      // and the login is not anonymous; otherwise this node offers no way to reach
      // DeleteAllChildren.
      if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.Anonymous)
      {
        ContextMenu.Add(new MenuItemViewModel(DeleteAllChildren, LocalizedStrings.AlleDatenLöschen, ResourceLinks.Images.Delete));
      }
    }

   

    public IList<AssetManagementADComputerDTO> Computers { get; set; }

    public override string DisplayText => LocalizedStrings.LogsView_Computer;

    /// <summary>
    /// A new styles object and a new column array are built on every read, and every column takes
    /// its cell style from that one styles instance.
    /// </summary>
    public override DisplayColumn[] Columns
    {
      get
      {
        var allStyles = new ActiveDirectoryStyles();
        return new[]
        {
          new DisplayColumn(LocalizedStrings.AgentInterface_Aktiv, beltetra.iid.iC(), null, false, allStyles.ComputerCellStyle, null, null, 50),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_Account, beltetra.iid.caC(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.Name, beltetra.iid.cAp(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ClientAdministrationView_Land, beltetra.iid.cac(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.MonEditBundleAssignmentConditionView_Anzeigename, beltetra.iid.CrA(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_Beschreibung, beltetra.iid.aM(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_ActiveDirectoryName, beltetra.iid.caD(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_DNSHostname, beltetra.iid.cad(), null, false, allStyles.ComputerCellStyle, null, null, 200),
          new DisplayColumn(LocalizedStrings.OutdatedDevicesView_LetzterLogin, beltetra.iid.caE(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_PolicyFlag, beltetra.iid.cae(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_MitgliedVon, beltetra.iid.caF(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.Name, beltetra.iid.al(),  null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.UserAccountControl, beltetra.iid.caf(), null, false, allStyles.ComputerCellStyle, null, null, 170),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_ObjectId, beltetra.iid.cAP(),  null,   false, allStyles.ComputerCellStyle, null, null, 300),
          new DisplayColumn(LocalizedStrings.GroupMembersView_SID, beltetra.iid.Cra(), null, false, allStyles.ComputerCellStyle, null, null, 300),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_Betriebsystem, beltetra.iid.caG(), null, false, allStyles.ComputerCellStyle, null, null, 220),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_Servicepack, beltetra.iid.cag(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.SNMPOidSettingEntryView_Version, beltetra.iid.caH(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_GruppenID, beltetra.iid.cah(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_LetzterPasswortWechsel, beltetra.iid.caI(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_SAMName, beltetra.iid.cai(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_ActiveDirectoryServer, beltetra.iid.caJ(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_WannGeändert, beltetra.iid.caj(), null, false, allStyles.ComputerCellStyle),
          new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_WannErstellt, beltetra.iid.caK(), null, false, allStyles.ComputerCellStyle)
        };
      }
    }

      public override Dictionary<string, object> AdditionalData
    {
      get
      {
        // The settings are fetched again on every access, so a changed day count reaches the grid
        // the next time this data is read.
        var activeDirectorySettings = _activeDirectorySettingsService.GetActiveDirectorySettings();
        return new Dictionary<string, object>
        {
         {beltetra.iid.cak(), activeDirectorySettings.MarkActiveDirectoryComputersAfterNDays},
        };
      }
    }

    /// <summary>
    /// Each row is the ComputerData object of a child computer node, in Children order;
    /// DetailsRequested relies on getting these same objects back.
    /// </summary>
    public override IList<object> Data
      => Children.OfType<ActiveDirectoryComputerTreeItemViewModel>()
                 .Select(f => f.ComputerData)
                 .ToList();

    /// <summary>
    /// Returns the node itself so creation and setup can be chained, as LoadData does for each
    /// child.
    /// </summary>
    public ActiveDirectoryComputerRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
    {
      _customerI3D     = customerI3D;
      _customerSiteI3D = customerSiteI3D;

      return this;
    }

    private async void DeleteAllChildren()
    {
      var dialogResult = DXMessageBox.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_WollenSieWirklichAlleDatenUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning);
      // Any answer other than Yes leaves the data untouched.
      if (dialogResult == MessageBoxResult.Yes)
      {
        using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_DatenLöschen))
        {
          var result = await DeleteAllChildrenByParent();
          // Null means DeleteAllChildrenByParent caught an exception; the method returns without a
          // message, and the loading window still closes as the using block ends.
          if (result == null)
          {
            return;
          }
          if (result.IsError)
          {
            _messageManager.ShowError(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_DeleteAllChildren_EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryComputerAufgetreten + beltetra.iid.er() + result.Message, beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);
          }
        }
      }
    }

    public async Task<Result> DeleteAllChildrenByParent()
  {
      try
      {
        // The customer-wide delete takes no site, so a node limited to one site deletes only the
        // computers it shows, one at a time; each leaves the tree once deleted, and the first
        // refusal stops the loop.
        var result = _customerSiteI3D.HasValue ? Result.AsSuccess() : await _service.DeleteAssetManagementAdComputerFromCustomer(_customerI3D);
        if (_customerSiteI3D.HasValue)
        {
          // ToList copies the children first because the loop removes from Children while walking
          // them. Example: with three computers and the second delete failing, the first leaves
          // the tree, the second and third stay, and the error result is returned.
          foreach (var child in Children.OfType<ActiveDirectoryComputerTreeItemViewModel>().ToList())
          {
            result = await _service.DeleteAssetManagementAdComputerById(child.Computer.I3D);
            if (result.IsError)
            {
              break;
            }
            Children.Remove(child);
          }
        }
        // Runs for both paths: after a customer-wide success it empties the tree, and after a site
        // loop that finished, the children are already gone. For a site node with no computers the
        // result stays the initial success.
        if (result.IsSuccess)
        {
          Children.Clear();
        }
        return result;
      }
      catch (Exception)
      {
        // Any exception from the service turns into null, which callers must check before reading
        // IsError.
        return null;
      }
      
    }

    public override async Task LoadData()
    {
      // A null result or null Data adds no children.
      var result = await _service.GetAllAssetManagementAdComputerByCustomer(_customerI3D);

      result?
        .Data?
        .Where(x => !(_customerSiteI3D.HasValue && x.CustomerSiteI3D != _customerSiteI3D))
        .OrderBy(f => f.Name)
        .ToList()
        .ForEach(x => Children.Add(IoC.Get<ActiveDirectoryComputerTreeItemViewModel>().Initialize(x, _customerI3D, _customerSiteI3D)));
    }

    public override void DetailsRequested(object data)
    {
      // Matched by reference against the grid row the child gives Data, so data must be that
      // object, not an equal copy.
      var item = Children.OfType<ActiveDirectoryComputerTreeItemViewModel>()
         .FirstOrDefault(f => f.ComputerData == data);
      // When no child holds that object, nothing is selected.
      if (item != null)
      {
        item.IsSelected = true;
      }
    }
  }
}
