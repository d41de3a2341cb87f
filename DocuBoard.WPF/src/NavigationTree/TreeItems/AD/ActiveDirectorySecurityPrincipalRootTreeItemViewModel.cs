/*
 * A navigation-tree node that loads the Active Directory security principals of one customer,
 * optionally narrowed to one customer site, and shows each as a child node. The same children feed
 * the grid through Data and Columns. Selecting a grid row selects the matching child through
 * DetailsRequested. Initialize must set the customer and site before LoadData, since both the load
 * and the bulk delete read those two fields. The optional context menu entry asks for
 * confirmation, deletes through the service and then empties the node.
 */
using Caliburn.Micro;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Utils;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectorySecurityPrincipalRootTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Shows the error text when a bulk delete returns an error result.
        /// </summary>
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Source of the principals and target of both delete calls: the customer-wide delete and
        /// the per-principal delete.
        /// </summary>
        private readonly IAssetManagementAdServerService _service;
        /// <summary>
        /// Stays 0 until Initialize runs, so LoadData called before Initialize would query customer
        /// 0.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// Null means the whole customer; a value limits both loading and deleting to that site.
        /// </summary>
        private int? _customerSiteI3D;

        /// <summary>
        /// Service and message manager are injected, so instances come from the container; IoC.Get
        /// is used the same way for the child nodes in LoadData.
        /// </summary>
        public ActiveDirectorySecurityPrincipalRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementAdServerService service, IMessageManager messageManager) : base(eventAggregator)
        {
            _service = service;
            _messageManager = messageManager;
            Image = new BitmapImage(Resources.ResourceLinks.LockedBlue);
            // The delete-all entry is offered only when the feature is enabled and the login is
            // not of the NonBradefen kind; other logins get no context menu entry.
            if (Setup.Features.DeleteCustomer && DocuBoard.Common.Extensions.TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.NonBradefen)
            {
                // DeleteAllChildren is the menu action, so the confirmation dialog and the delete
                // only run from this entry.
                ContextMenu.Add(new MenuItemViewModel(DeleteAllChildren, LocalizedStrings.AlleDatenLöschen, ResourceLinks.Images.Delete));
            }
        }

        /// <summary>
        /// Returns a constant key string as the node text, not text built from the customer or
        /// site.
        /// </summary>
        public override string DisplayText => "Grp_core_publics_collection";

        /// <summary>
        /// Builds a new array on every read. In each entry both constructor arguments are the same
        /// key string.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn("UI_Unit_ColName", "UI_Unit_ColName"),
            new DisplayColumn("GridUnit_ColName", "GridUnit_ColName"),
            new DisplayColumn("Card_DomainName", "Card_DomainName"),
            new DisplayColumn("Grid_DomainName", "Grid_DomainName"),
            new DisplayColumn("Unit_Attrib_Gender", "Unit_Attrib_Gender"),
            new DisplayColumn("Grid_Gender", "Grid_Gender"),
            new DisplayColumn("EMail_EMailSender", "EMail_EMailSender"),
            new DisplayColumn("GridUnit_EMailSender", "GridUnit_EMailSender"),
            new DisplayColumn("LBL_WINDOWSACTIVATED", "LBL_WINDOWSACTIVATED"),
            new DisplayColumn("Grid_WindowsActiviated", "Grid_WindowsActiviated"),
            new DisplayColumn("GrpTelephone", "GrpTelephone"),
            new DisplayColumn("Grid_GrpTelephone", "Grid_GrpTelephone"),
            new DisplayColumn("CitrixUserCard_Telephone1", "CitrixUserCard_Telephone1"),
            new DisplayColumn("Grid_GrpMainTelephone", "Grid_GrpMainTelephone"),
            new DisplayColumn("UI_CaptionTelephone2", "UI_CaptionTelephone2"),
            new DisplayColumn("GridGrpTelephone2", "GridGrpTelephone2"),
            new DisplayColumn("CitrixUserCard_Telephone3", "CitrixUserCard_Telephone3"),
            new DisplayColumn("Grid_GrpTelephone3", "Grid_GrpTelephone3"),
            new DisplayColumn("Emergency_Telephone1", "Emergency_Telephone1"),
            new DisplayColumn("GridUnit_gemTelephone", "GridUnit_gemTelephone"),
            new DisplayColumn("UI_GroupTelephone_Extension", "UI_GroupTelephone_Extension"),
            new DisplayColumn("Grid_GrpTelephoneExtension", "Grid_GrpTelephoneExtension"),
            new DisplayColumn("Job1", "Job1"),
            new DisplayColumn("GridUnit_gemJob", "GridUnit_gemJob"),
            new DisplayColumn("UI_ColumnTitle", "UI_ColumnTitle"),
            new DisplayColumn("Grid_GrpComm", "Grid_GrpComm"),
            new DisplayColumn("UI_Function", "UI_Function"),
            new DisplayColumn("GridUnit_gemFunction", "GridUnit_gemFunction"),
            new DisplayColumn("Company1", "Company1"),
            new DisplayColumn("GridUnit_gemCompany", "GridUnit_gemCompany"),
            new DisplayColumn("UI_ColumnDepartment", "UI_ColumnDepartment"),
            new DisplayColumn("Grid_GrpDepartment", "Grid_GrpDepartment"),
            new DisplayColumn("UI_Street", "UI_Street"),
            new DisplayColumn("GridUnit_gemStreet", "GridUnit_gemStreet"),
            new DisplayColumn("EMail_City", "EMail_City"),
            new DisplayColumn("GridUnit_gemCity", "GridUnit_gemCity"),
            new DisplayColumn("UI_ZipCode", "UI_ZipCode"),
            new DisplayColumn("GridUnit_gemPostalCode", "GridUnit_gemPostalCode"),
            new DisplayColumn("UI_State", "UI_State"),
            new DisplayColumn("GridUnit_gemState", "GridUnit_gemState"),
            new DisplayColumn("UI_Country", "UI_Country"),
            new DisplayColumn("GridUnit_gemLand", "GridUnit_gemLand"),
            new DisplayColumn("UI_UserField", "UI_UserField"),
            new DisplayColumn("GridUnit_GrpUserfields", "GridUnit_GrpUserfields"),
            new DisplayColumn("UI_Unit_ColRandomNumber", "UI_Unit_ColRandomNumber"),
            new DisplayColumn("GridUnit_ColRandomNumber", "GridUnit_ColRandomNumber"),
            new DisplayColumn("UI_ResponsRessource", "UI_ResponsRessource"),
            new DisplayColumn("GridUnit_gemResponsRessource", "GridUnit_gemResponsRessource"),
            new DisplayColumn("UI_TimeRestrictions", "UI_TimeRestrictions"),
            new DisplayColumn("GridUnit_gemTimeRestrictions", "GridUnit_gemTimeRestrictions"),
            new DisplayColumn("Grp_emergencymonitoring_collection", "Grp_emergencymonitoring_collection"),
            new DisplayColumn("GridUnit_gemStatus", "GridUnit_gemStatus"),
            new DisplayColumn("UI_UnlockedReason", "UI_UnlockedReason"),
            new DisplayColumn("GridUnit_gemLockReason", "GridUnit_gemLockReason"),
            new DisplayColumn("Notif_LastLockTime", "Notif_LastLockTime"),
            new DisplayColumn("GridUnit_gemLastLockTime", "GridUnit_gemLastLockTime"),
            new DisplayColumn("LockCount", "LockCount"),
            new DisplayColumn("GridUnit_gemLockCount", "GridUnit_gemLockCount"),
            new DisplayColumn("UI_MaxTime", "UI_MaxTime"),
            new DisplayColumn("GridUnit_gemMaxTime", "GridUnit_gemMaxTime"),
            new DisplayColumn("Date", "Date"),
            new DisplayColumn("GridUnit_gemDate", "GridUnit_gemDate"),
            new DisplayColumn("UI_IP_Unit", "UI_IP_Unit"),
            new DisplayColumn("GridUnit_gemIP", "GridUnit_gemIP"),
            new DisplayColumn("ModulSEF", "ModulSEF"),
            new DisplayColumn("GridUnit_gemModul", "GridUnit_gemModul"),
            new DisplayColumn("Redirect_FolderPath", "Redirect_FolderPath"),
            new DisplayColumn("GridUnit_gemFolderPath", "GridUnit_gemFolderPath"),
            new DisplayColumn("UI_UserDataSpace", "UI_UserDataSpace"),
            new DisplayColumn("GridUnit_gemUserdataSize", "GridUnit_gemUserdataSize"),
            new DisplayColumn("UI_SourceFile", "UI_SourceFile"),
            new DisplayColumn("GridUnit_gemSourceFile", "GridUnit_gemSourceFile"),
            new DisplayColumn("BarcodeImageFormat_Code", "BarcodeImageFormat_Code"),
            new DisplayColumn("GridUnit_gemCode", "GridUnit_gemCode"),
            new DisplayColumn("Web_ConfigFileType", "Web_ConfigFileType"),
            new DisplayColumn("GridUnit_gemConfigFileType", "GridUnit_gemConfigFileType"),
            new DisplayColumn("UI_OptionTelephone", "UI_OptionTelephone"),
            new DisplayColumn("GridUnit_gemOptionTelephone", "GridUnit_gemOptionTelephone"),
            new DisplayColumn("UI_MobileTelephone", "UI_MobileTelephone"),
            new DisplayColumn("GridUnit_gemMobileTelephone", "GridUnit_gemMobileTelephone"),
            new DisplayColumn("UI_CaptionFax1", "UI_CaptionFax1"),
            new DisplayColumn("GridUnit_gemFax", "GridUnit_gemFax"),
            new DisplayColumn("UI_WorkFax1", "UI_WorkFax1"),
            new DisplayColumn("GridUnit_gemWorkFax", "GridUnit_gemWorkFax"),
            new DisplayColumn("UI_FaxRestrictions", "UI_FaxRestrictions"),
            new DisplayColumn("GridUnit_gemFaxRestrictions", "GridUnit_gemFaxRestrictions"),
            new DisplayColumn("UI_OptionalFax", "UI_OptionalFax"),
            new DisplayColumn("GridUnit_gemOptionalFax", "GridUnit_gemOptionalFax"),
            new DisplayColumn("UI_CostCenter", "UI_CostCenter"),
            new DisplayColumn("GridUnit_gemCostCenter", "GridUnit_gemCostCenter"),
            new DisplayColumn("UI_AdmissionGroup", "UI_AdmissionGroup"),
            new DisplayColumn("GridUnit_gemAdmissionGroup", "GridUnit_gemAdmissionGroup"),
            new DisplayColumn("UI_Note", "UI_Note"),
            new DisplayColumn("GridUnit_gemNote", "GridUnit_gemNote"),
            new DisplayColumn("UI_DepartmentCode", "UI_DepartmentCode"),
            new DisplayColumn("GridUnit_gemDepartmentCode", "GridUnit_gemDepartmentCode"),
            new DisplayColumn("UI_State2", "UI_State2"),
            new DisplayColumn("GridUnit_gemState2", "GridUnit_gemState2"),
            new DisplayColumn("UI_UnitEmployeeType", "UI_UnitEmployeeType")};

        /// <summary>
        /// Rebuilt from Children on every read, so it always matches the current nodes. It holds
        /// only the Principal objects of principal children, in child order, which after LoadData
        /// is Cn order.
        /// </summary>
        public override IList<object> Data { get => Children.OfType<ActiveDirectorySecurityPrincipalTreeItemViewModel>().Select(f => f.Principal).ToList<object>(); }

        /// <summary>
        /// Only stores the keys and loads nothing. It returns this so a container-created instance
        /// can be set up and used in one expression, as LoadData does for its children.
        /// </summary>
        public ActiveDirectorySecurityPrincipalRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        /// <summary>
        /// Looks for the child whose Principal compares equal by == to the row object from the
        /// grid. Data hands out those same Principal objects, so a row taken from Data finds its
        /// own node.
        /// </summary>
        public override void DetailsRequested(object data)
        {
            var child = Children.OfType<ActiveDirectorySecurityPrincipalTreeItemViewModel>().FirstOrDefault(f => f.Principal == data);
            // A row with no matching child, for example one whose node was removed by a delete, is
            // ignored.
            if (child != null)
            {
                child.IsSelected = true;
            }
        }

        /// <summary>
        /// Always asks the service for every principal of the customer and applies any site limit
        /// here, in the client. A null result or null Data adds no children.
        /// </summary>
        public override async Task LoadData()
        {
            var result = await _service.GetAllAssetManagementAdForeignSecurityPrincipalByCustomer(_customerI3D);
            result?.Data?.Where(x =>
            {
                // Example: with site 5 only principals whose CustomerSiteI3D equals 5 are kept;
                // with no site every principal passes.
                if (_customerSiteI3D.HasValue)
                {
                    return x.CustomerSiteI3D == _customerSiteI3D;
                }
                // Sorting by Cn before adding makes the tree order and the Data order alphabetical
                // by that field.
                return true;
            }).OrderBy(f => f.Cn).ToList().ForEach(x =>
            {
                // Each child gets the same customer and site as this node, so the child works
                // within the same scope.
                Children.Add(IoC.Get<ActiveDirectorySecurityPrincipalTreeItemViewModel>().Initialize(x, _customerI3D, _customerSiteI3D));
            });
        }

        /// <summary>
        /// Declared async void because it is a menu callback. No exception from the delete reaches
        /// a caller here; only an error Result is reported.
        /// </summary>
        private async void DeleteAllChildren()
        {
            var res = DevExpress.Xpf.Core.DXMessageBox.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_WollenSieWirklichAlleDatenUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            // Any answer other than Yes leaves the data and the tree unchanged.
            if (res == MessageBoxResult.Yes)
            {
                // The loading window stays open until the awaited delete returns, because it is
                // disposed only when the using block ends.
                using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_DatenLöschen))
                {
                    // The deleted principals leave the tree through Children.Remove and
                    // Children.Clear inside DeleteAllChildrenByParent, not here.
                    var deleteResult = await DeleteAllChildrenByParent();
                    if (deleteResult.IsError)
                    {
                        // The format puts a line break between the fixed text and the service
                        // message.
                        _messageManager.ShowError(string.Format(LocalizedStrings.EsIstFolgenderFehlerBeimLöschenDerActiveDirectorySecurityPrincipalAufgetreten01, Environment.NewLine, deleteResult.Message), "ERR_HandlingError", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the service's Result, so callers can tell an error apart from success. Children
        /// are cleared only when that Result is a success.
        /// </summary>
        public async Task<global::DocuBoard.Common.Helper.Result> DeleteAllChildrenByParent()
        {
            // The customer-wide delete takes no site, so a node limited to one site deletes only
            // the principals it shows, one at a time; each leaves the tree once deleted, and the
            // first refusal stops the loop.
            var result = _customerSiteI3D.HasValue ? global::DocuBoard.Common.Helper.Result.AsSuccess() : await _service.DeleteAssetManagementAdSecurityPrincipalFromCustomer(_customerI3D);
            // Example: with three children and a failure on the second, the first node is removed,
            // the second and third stay, and the error Result is returned. With no children the
            // initial success stands and the node is simply cleared.
            if (_customerSiteI3D.HasValue)
            {
                // Loops over a copy because Children.Remove inside the loop would otherwise change
                // the collection being enumerated.
                foreach (var child in Children.OfType<ActiveDirectorySecurityPrincipalTreeItemViewModel>().ToList())
                {
                    result = await _service.DeleteAssetManagementAdSecurityPrincipalById(child.Principal.I3D);
                    if (result.IsError)
                    {
                        break;
                    }
                    // A node is removed only after its own delete has succeeded, so the remaining
                    // nodes match what is still stored.
                    Children.Remove(child);
                }
            }
            // In the customer-wide case this is the only step that empties the tree. In the site
            // case every child has already been removed, so clearing also drops any other kind of
            // child the node holds.
            if (result.IsSuccess)
            {
                Children.Clear();
            }
            return result;
        }
    }
}
