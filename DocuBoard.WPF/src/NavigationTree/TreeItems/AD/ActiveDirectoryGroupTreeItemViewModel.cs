/*
 * Shows one Active Directory group as a tree node whose grid lists the group's member users and
 * computers, drawn from lists passed to Initialize. Initialize must run before the other members
 * are used: it sets the group, filters both lists by matching the group name in each entry's
 * Memberof text, and stores the customer id. LoadData then adds a comment child and a category
 * child for the group. Users who are not external persons also get a context-menu entry that
 * deletes the group through the service and, if that succeeds, removes this node from its parent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.Administration.Connections;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows;
using System.Windows.Media.Imaging;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectoryGroupTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementAdServerService _service;
        /// <summary>
        /// Set only by Initialize and passed to both child items that LoadData creates.
        /// </summary>
        private int _customerI3D;
        private int? _customerSiteI3D;

        public ActiveDirectoryGroupTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementAdServerService service) : base(eventAggregator)
        {
            _service = service;

            // External-person logins get no delete entry, so for them the context menu stays as
            // the base class left it.
            if (TicketManager.LoginKind != WebLoginType.ExternalPerson)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteGroup, LocalizedStrings.ActiveDirectoryGroupTreeItemViewModel_ActiveDirectoryGroupTreeItemViewModel_GruppeLöschen, ResourceLinks.Images.Delete));
            }

            Image = new BitmapImage(ResourceLinks.UserGroup);
        }

        public AssetManagementADGroupDTO Group { get; private set; }

        /// <summary>
        /// All users that are a member of this group
        /// </summary>
        public List<AssetManagementADUserDTO> Users { get; set; }

        /// <summary>
        /// All computer that are a member of this group
        /// </summary>
        public List<AssetManagementADComputerDTO> Devices { get; set; }

        /// <inheritdoc/>
        public override string DisplayText
        {
            // Group is null until Initialize runs, so reading this earlier throws a
            // NullReferenceException.
            get { return Group.GroupName; }
        }

        /// <inheritdoc/>
        public override DisplayColumn[] Columns
        {
            get
            {
                // A new array is built on every read, and only two columns set an explicit width.
                return new[]
                {
                    new DisplayColumn(beltetra.iid.al(), beltetra.iid.al()),
                    new DisplayColumn(LocalizedStrings.OutdatedDevicesView_LetzterLogin, beltetra.iid.caE()),
                    new DisplayColumn(LocalizedStrings.Beschreibung, beltetra.iid.aM(), width: 250),
                    new DisplayColumn(beltetra.iid.caM(), beltetra.iid.Cra(), width: 300),
                    new DisplayColumn(LocalizedStrings.MonEditBundleAssignmentConditionView_Anzeigename, beltetra.iid.CrA()),
                    new DisplayColumn(beltetra.iid.can(), beltetra.iid.cAp())
                };
            }
        }

        /// <inheritdoc/>
        public override IList<object> Data
        {
            get
            {
                return CombineUsersAndDevices();
            }
        }

        private List<object> CombineUsersAndDevices()
        {
            // Users come first and devices follow, so grid rows list all members users before
            // computers.
            var resultList = Users.EmptyIfNull().Cast<object>().ToList();
            resultList.AddRange(Devices.EmptyIfNull().Cast<object>().ToList());

            return resultList;
        }

        public ActiveDirectoryGroupTreeItemViewModel Initialize(AssetManagementADGroupDTO group, IList<AssetManagementADUserDTO> users, IList<AssetManagementADComputerDTO> devices, int customerI3D, int? customerSiteI3D)
        {
            Group = group;
            // Membership requires the group name as the first CN of an entry in Memberof, not as
            // part of another group's name or DN. A null users list leaves Users null rather than
            // empty.
            Users = users?.Where(f => f.Memberof != null && IsMemberOf(f.Memberof, group.GroupName)).ToList();
            // Unlike Users, Devices ends up as a list even when devices is null. The Memberof null
            // check matters because Regex.IsMatch throws on a null input.
            Devices = devices.EmptyIfNull().Where(f => f.Memberof != null && IsMemberOf(f.Memberof, group.GroupName)).ToList();
            _customerI3D = customerI3D; 
            _customerSiteI3D = customerSiteI3D;
            // Returning the instance lets resolving and initializing happen in one expression.
            return this;
        }

        internal static bool IsMemberOf(string memberof, string groupName)
        {
            // The CN must start the string or follow a semicolon, and the name must be followed by
            // a comma. For group "Users", "CN=Admins,OU=A;CN=Users,DC=x" matches after the
            // semicolon, while "OU=A,CN=Users,DC=x" does not, because a comma comes before that
            // CN. "CN=Users2," does not match either. Regex.Escape makes characters like "." or
            // "+" in the name match literally.
            return Regex.IsMatch(memberof, @"(^|;)\s*CN=" + Regex.Escape(groupName) + ",");
        }

        private async void DeleteGroup()
        {
            // Nothing is deleted unless the user confirms with Yes.
            var result = DXMessageBox.Show(LocalizedStrings.WollenSieDiesesGruppeWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);

            if (result == MessageBoxResult.Yes)
            {
                // The using declaration keeps the loading window open until the method returns,
                // including during the awaited service call.
                using var loadingWindow = LoadingWindow.Show(LocalizedStrings.ActiveDirectoryGroupTreeItemViewModel_DeleteGroup_LöscheGruppe);

                var deleteResult = await _service.DeleteAssetManagementAdGroupById((int)this.Group.I3D);
                if (deleteResult.IsSuccess)
                {
                    // The node is removed only when the service reports success; on failure it
                    // stays in the tree and no message is shown.
                    this.Parent?.Children.Remove(this);
                }
            }
        }

        /// <inheritdoc/>
        public override Task LoadData()
        {
            // Relies on Initialize having set Group and the customer id. The comment child is
            // keyed by the group's Objectguid, while the category child below uses I3D and
            // Objectsid.
            var commentRoot = IoC.Get<CustomCommentRootTreeItemViewModel>();   // Erstellt einen neuen TreeItem

            // Infos übergeben:
            commentRoot.Initialize(_customerI3D, this.Group.Objectguid, BradefenObjectKindNumeric.AssetManagementAdGroup);

            // TreeItem Kommentar einfügen ("Bleistift-Icon"):
            this.Children.Add(commentRoot);

            var categoryRoot = IoC.Get<CustomCategoryColumnTreeItemViewModel>();   // Erstellt einen neuen TreeItem

            // Infos übergeben:
            categoryRoot.Initialize(Group.I3D, AssetManagementCustomCategoryObjectKind.ActiveDirectoryGroup, _customerI3D, Group.Objectsid);

            // TreeItem Kategorien einfügen ("bunter Kasten"):
            this.Children.Add(categoryRoot);

            // All the work is synchronous, so an already-completed task is returned.
            return Task.CompletedTask;
        }
    }
}
