/*
 * Shows one Active Directory computer as a node in the navigation tree. The node's grid has a
 * single row: an expando copy of the computer record whose Enabled member is recomputed from the
 * account-control flags. The column definitions bind to that row by the record's property names.
 * The caller must run Initialize before anything reads the node, because the display text, the
 * row, the child nodes and deletion all use the stored record and customer numbers. Deleting the
 * computer through the service removes the node from its parent on success, and LoadData attaches
 * comment and custom-category children.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Controls;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.CustomCategory;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    /// <summary>
    /// The base TreeItemViewModel supplies the ContextMenu, Image, Parent and Children used here.
    /// This class fills them in for a single computer entry.
    /// </summary>
    public class ActiveDirectoryComputerTreeItemViewModel : TreeItemViewModel
    {   
        private readonly IActiveDirectorySettingsService _activeDirectorySettingsService;
        
        private readonly IAssetManagementAdServerService _service;
        /// <summary>
        /// Set only by Initialize. LoadData passes it to both child nodes.
        /// </summary>
        private int _customerI3D;
        private int? _customerSiteI3D;

        public ActiveDirectoryComputerTreeItemViewModel(IEventAggregator eventAggregator, IActiveDirectorySettingsService activeDirectorySettingsService, IAssetManagementAdServerService service)
            : base(eventAggregator)
        {
            _activeDirectorySettingsService = activeDirectorySettingsService;
            _service = service;

            // The delete entry is added once, at construction, so a session with the
            // RemoteAssistance login kind never gets a delete menu item on this node.
            if (DocuBoard.Common.Extensions.TicketManager.LoginKind != WebLoginType.RemoteAssistance)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteComputer,LocalizedStrings.ActiveDirectoryComputerTreeItemViewModel_ActiveDirectoryComputerTreeItemViewModel_ComputerLöschen, ResourceLinks.Images.Delete));
            }


            Image = new BitmapImage(ResourceLinks.SquidInkWorkstation);
        }

        /// <summary>
        /// This stays null until Initialize runs, so reading DisplayText before then throws a
        /// NullReferenceException.
        /// </summary>
        public AssetManagementADComputerDTO Computer { get; private set; }
        /// <summary>
        /// Holds the same values as Computer, except that Enabled is derived from the flags rather
        /// than copied. Data exposes this object, not the DTO, so the grid shows the derived value.
        /// </summary>
        public object ComputerData { get; set; }
        public override string DisplayText => Computer.Name;

        /// <summary>
        /// Each read builds a new array and a new ActiveDirectoryStyles per column. Samaccountname
        /// and Objectname are each bound by two columns under different headers, and the Name
        /// header is used for both the Name and the Objectname column.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn(LocalizedStrings.AgentInterface_Aktiv,nameof(Computer.Enabled),null,false,new ActiveDirectoryStyles().ComputerCellStyle, width: 50),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_Account,nameof(Computer.Samaccountname),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.Name,nameof(Computer.Name),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ClientAdministrationView_Land,nameof(Computer.Country),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.MonEditBundleAssignmentConditionView_Anzeigename,nameof(Computer.Displayname),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_Beschreibung,nameof(Computer.Description),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_ActiveDirectoryName,nameof(Computer.Objectname),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_DNSHostname, nameof(Computer.Dnshostname),null,false,new ActiveDirectoryStyles().ComputerCellStyle,width:200),
            new DisplayColumn(LocalizedStrings.OutdatedDevicesView_LetzterLogin, nameof(Computer.Logon),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_PolicyFlag, nameof(Computer.Grouppolicyflag),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_MitgliedVon, nameof(Computer.Ismemberof),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.Name, nameof(Computer.Objectname),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.UserAccountControl, nameof(Computer.Useraccountcontrol),null,false,new ActiveDirectoryStyles().ComputerCellStyle,width:170),
            new DisplayColumn(LocalizedStrings.ObjectId, nameof(Computer.Objectguid),null,false,new ActiveDirectoryStyles().ComputerCellStyle,width:300),
            new DisplayColumn(LocalizedStrings.GroupMembersView_SID, nameof(Computer.Objectsid),null,false,new ActiveDirectoryStyles().ComputerCellStyle,width:300),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_Betriebsystem, nameof(Computer.Operatingsystem),null,false,new ActiveDirectoryStyles().ComputerCellStyle,width:220),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_Servicepack, nameof(Computer.Operatingsystemservicepack),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.SNMPOidSettingEntryView_Version, nameof(Computer.Operatingsystemversion),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_GruppenID, nameof(Computer.Primarygroupid),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_LetzterPasswortWechsel, nameof(Computer.Pwdlastset),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_SAMName, nameof(Computer.Samaccountname),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_ActiveDirectoryServer, nameof(Computer.Serverobjectname),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_WannGeändert, nameof(Computer.Whenchanged),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
            new DisplayColumn(LocalizedStrings.ActiveDirectoryComputerRootTreeItemViewModel_Columns_WannErstellt, nameof(Computer.Whencreated),null,false,new ActiveDirectoryStyles().ComputerCellStyle),
        };

        /// <summary>
        /// The settings are fetched from the service on every read, not cached. The day threshold
        /// is passed to the grid under its own property name as the key.
        /// </summary>
        public override Dictionary<string,object> AdditionalData 
        {
            get
            {
                ActiveDirectorySettings settings = _activeDirectorySettingsService.GetActiveDirectorySettings();
                return new Dictionary<string, object>
                {
                    {nameof(ActiveDirectorySettings.MarkActiveDirectoryComputersAfterNDays),settings.MarkActiveDirectoryComputersAfterNDays},
                };
            }
        }

        /// <summary>
        /// The grid gets a one-element list on each read. The element is the expando row, so cell
        /// bindings resolve against its members.
        /// </summary>
        public override IList<object> Data => new object[]
        {
            ComputerData
        };

        /// <summary>
        /// Returns the same instance so the call can be chained right after resolving the view
        /// model. Example: a value of 4098 gives 4098 &amp; 2 = 2, so Enabled is false; a value of
        /// 4096 gives 0, so Enabled is true.
        /// </summary>
        public ActiveDirectoryComputerTreeItemViewModel Initialize(AssetManagementADComputerDTO computer, int customerI3D, int? customerSiteI3D)
        {
            Computer = computer;
            ComputerData = Computer.ToExpandoObject();
            // Bit 2 of userAccountControl marks a disabled account
            ((dynamic)ComputerData).Enabled = ((int)Computer.Useraccountcontrol & 2) == 0;
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        /// <summary>
        /// Bound to the context-menu entry, which has no way to await, so it is async void. Nothing
        /// happens unless the user answers Yes.
        /// </summary>
        private async void DeleteComputer()
        {
            if (DXMessageBox.Show(LocalizedStrings.ActiveDirectoryComputerTreeItemViewModel_DeleteComputer_WollenSieDiesesComputerWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                // The loading window is disposed only after the awaited delete returns, so it
                // stays visible for the whole service call.
                using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryComputerTreeItemViewModel_DeleteComputer_LöscheComputer))
                {
                    // The record is deleted by its I3D.
                    Result result = await _service.DeleteAssetManagementAdComputerById(Computer.I3D);
                    // If the result is not a success, the node stays in the tree and no message is
                    // shown here.
                    if (result.IsSuccess)
                    {
                        // A node without a parent is left as is, and the null-conditional prevents
                        // an exception in that case.
                        Parent?.Children.Remove(this);
                    }
                }
            }
        }

        /// <summary>
        /// This method does all its work synchronously and returns an already-completed task. Each
        /// call appends another comment node and another category node, so calling it twice leaves
        /// duplicate children.
        /// </summary>
        public override Task LoadData()
        {
            // Each child is resolved from the IoC container, so it gets its own dependencies. It
            // is initialised before it is added to Children.
            CustomCommentRootTreeItemViewModel logViewModel = IoC.Get<CustomCommentRootTreeItemViewModel>();
            // Comments are looked up by customer and object GUID under the adComputer kind. The
            // category node below uses the object SID instead.
            logViewModel.Initialize(_customerI3D, Computer.Objectguid, BradefenObjectKindNumeric.adComputer);
            Children.Add(logViewModel);
          
            CustomCategoryColumnTreeItemViewModel treeItemViewModel = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            // Custom categories are keyed by I3D, customer and object SID, under the ADComputer
            // object kind.
            treeItemViewModel.Initialize(Computer.I3D, AssetManagementCustomCategoryObjectKind.ADComputer, _customerI3D,Computer.Objectsid);
            Children.Add(treeItemViewModel);

            // Returning the completed task lets callers await LoadData as they do for other tree
            // items.
            return Task.CompletedTask;
        }
    }
}
