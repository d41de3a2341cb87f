/*
 * Represents one foreign security principal record as a node in the navigation tree, with a
 * context menu, a comment child node and a one-row grid. The container builds it with an event
 * aggregator and a service, and Initialize must then supply the record and customer keys. After
 * that the tree can read DisplayText, LoadData, Columns and Data, all of which depend on
 * Principal. LoadData adds a custom-comment child keyed by the principal's object GUID. The delete
 * menu entry asks for confirmation, calls the service and removes the node from its parent on
 * success.
 */
using Caliburn.Micro;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Localization;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class
        ActiveDirectorySecurityPrincipalTreeItemViewModel : Views.NavigationTree.TreeItems.General.TreeItemViewModel
    {
        /// <summary>
        /// Reads Principal.Cn directly, so reading it before Initialize has set Principal throws a
        /// NullReferenceException.
        /// </summary>
        public override string DisplayText => Principal.Cn;
        /// <summary>
        /// Set by Initialize and used by every member that follows: the label, the delete id, the
        /// comment key and the single grid row.
        /// </summary>
        public Bradefen.Data.WebServices.Monitoring.AssetManagementADForeignSecurityPrincipalDTO Principal { get; set; }

        /// <summary>
        /// Used only by DeletePrincipal to remove the record on the server.
        /// </summary>
        private readonly IAssetManagementAdServerService _service;

        /// <summary>
        /// Customer key stored by Initialize and handed to the comment child in LoadData.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// Optional site key stored by Initialize; nothing else in this class reads it.
        /// </summary>
        private int? _customerSiteI3D;

        /// <summary>
        /// The context menu entry and the icon are set here, but the record itself only arrives
        /// later through Initialize.
        /// </summary>
        public ActiveDirectorySecurityPrincipalTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementAdServerService service) : base(eventAggregator)
        {
            _service = service;
            // The delete entry is added only when the current login kind is not the customer
            // portal. The check runs once at construction, so the menu does not follow a later
            // change of login kind.
            if (TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.CustomerPortal)
                ContextMenu.Add(new MenuItemViewModel(DeletePrincipal, LocalizedStrings.ActiveDirectorySecurityPrincipalTreeItemViewModel_ActiveDirectorySecurityPrincipalTreeItemViewModel_PrincipalLöschen, ResourceLinks.Images.Delete));
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.LockedBlue);
        }

        /// <summary>
        /// Runs as the delete menu item's callback, and since it returns void, no caller awaits it.
        /// </summary>
        async void DeletePrincipal()
        {
            // Only a Yes answer continues; No or closing the box leaves the node and the record
            // untouched.
            if (DXMessageBox.Show(LocalizedStrings.ActiveDirectorySecurityPrincipalTreeItemViewModel_DeletePrincipal_WollenSieDiesenPrincipalWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                // The using block keeps the loading window open across the awaited call. It
                // disposes the window after the result has been checked, whether the delete
                // succeeded or not.
                using (LoadingWindow.Show(LocalizedStrings.ActiveDirectorySecurityPrincipalTreeItemViewModel_DeletePrincipal_PrincipalLöschen))
                {
                    // Deletion is keyed by Principal.I3D, the numeric record id, not by the
                    // Objectguid that LoadData uses for comments.
                    var result = await _service.DeleteAssetManagementAdSecurityPrincipalById(Principal.I3D);
                    // On failure the node stays in the tree and nothing is shown from here. A null
                    // Parent means the node is detached, so nothing is removed.
                    if (result.IsSuccess)
                        Parent?.Children.Remove(this);
                }
            }
        }

        /// <summary>
        /// Returns this so it can be chained straight after resolving from the container, e.g.
        /// IoC.Get&lt;...&gt;().Initialize(principal, 5, null). It must run before LoadData or any
        /// property that reads Principal.
        /// </summary>
        public ActiveDirectorySecurityPrincipalTreeItemViewModel Initialize(Bradefen.Data.WebServices.Monitoring.AssetManagementADForeignSecurityPrincipalDTO principal, int customerI3D, int? customerSiteI3D)
        {
            Principal = principal;
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        /// <summary>
        /// Does its work synchronously, and each call adds one more comment root child, so calling
        /// it twice gives two comment nodes.
        /// </summary>
        public override Task LoadData()
        {
            var commentTreeItem = IoC.Get<CustomComment.CustomCommentRootTreeItemViewModel>();
            // Attaches comments by customer key, the principal's object GUID and the
            // foreign-security-principal object kind, so they follow the directory object rather
            // than the numeric record id.
            commentTreeItem.Initialize(_customerI3D, Principal.Objectguid, Bradefen.Interfaces.BradefenObjectKindNumeric.ForeignSecurityPrincipal);
            Children.Add(commentTreeItem);

            // Nothing here is asynchronous, so an already completed task satisfies the base
            // signature.
            return Task.CompletedTask;
        }

        /// <summary>
        /// The property is expression-bodied, so each read builds a new array. Every column passes
        /// the same UserField value as its first two arguments, with null and false for the rest.
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(UserField.Name, UserField.Name, null, false),
            new DisplayColumn(UserField.Alias, UserField.Alias, null, false),
            new DisplayColumn(UserField.Prename, UserField.Prename, null, false),
            new DisplayColumn(UserField.Mandator, UserField.Mandator, null, false),
            new DisplayColumn(UserField.Mandator, UserField.Mandator, null, false),
            new DisplayColumn(UserField.Location, UserField.Location, null, false),
            new DisplayColumn(UserField.Location, UserField.Location, null, false),
            new DisplayColumn(UserField.Salutation, UserField.Salutation, null, false),
            new DisplayColumn(UserField.Salutation, UserField.Salutation, null, false),
            new DisplayColumn(UserField.Failure, UserField.Failure, null, false),
            new DisplayColumn(UserField.Failure, UserField.Failure, null, false),
            new DisplayColumn(UserField.AlternativeName, UserField.AlternativeName, null, false),
            new DisplayColumn(UserField.AlternativeName, UserField.AlternativeName, null, false),
            new DisplayColumn(UserField.Company, UserField.Company, null, false),
            new DisplayColumn(UserField.Company, UserField.Company, null, false),
            new DisplayColumn(UserField.Department, UserField.Department, null, false),
            new DisplayColumn(UserField.Department, UserField.Department, null, false),
            new DisplayColumn(UserField.SystemType, UserField.SystemType, null, false),
            new DisplayColumn(UserField.SystemType, UserField.SystemType, null, false),
            new DisplayColumn(UserField.StreetName, UserField.StreetName, null, false),
            new DisplayColumn(UserField.StreetName, UserField.StreetName, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.Postcode, UserField.Postcode, null, false),
            new DisplayColumn(UserField.Postcode, UserField.Postcode, null, false),
            new DisplayColumn(UserField.ActTurnus, UserField.ActTurnus, null, false),
            new DisplayColumn(UserField.ActTurnus, UserField.ActTurnus, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.Statknv, UserField.Statknv, null, false),
            new DisplayColumn(UserField.Statknv, UserField.Statknv, null, false),
            new DisplayColumn(UserField.ChangedOn, UserField.ChangedOn, null, false),
            new DisplayColumn(UserField.ChangedOn, UserField.ChangedOn, null, false),
            new DisplayColumn(UserField.ChangedBy, UserField.ChangedBy, null, false),
            new DisplayColumn(UserField.ChangedBy, UserField.ChangedBy, null, false),
            new DisplayColumn(UserField.DisplayName, UserField.DisplayName, null, false),
            new DisplayColumn(UserField.DisplayName, UserField.DisplayName, null, false),
            new DisplayColumn(UserField.CreatedOn, UserField.CreatedOn, null, false),
            new DisplayColumn(UserField.CreatedOn, UserField.CreatedOn, null, false),
            new DisplayColumn(UserField.CreatedBy, UserField.CreatedBy, null, false),
            new DisplayColumn(UserField.CreatedBy, UserField.CreatedBy, null, false),
            new DisplayColumn(UserField.Todo, UserField.Todo, null, false),
            new DisplayColumn(UserField.Todo, UserField.Todo, null, false),
            new DisplayColumn(UserField.State, UserField.State, null, false),
            new DisplayColumn(UserField.State, UserField.State, null, false),
            new DisplayColumn(UserField.Createdate, UserField.Createdate, null, false),
            new DisplayColumn(UserField.Createdate, UserField.Createdate, null, false),
            new DisplayColumn(UserField.Lastmodifieddate, UserField.Lastmodifieddate, null, false),
            new DisplayColumn(UserField.Lastmodifieddate, UserField.Lastmodifieddate, null, false),
            new DisplayColumn(UserField.AccInDir, UserField.AccInDir, null, false),
            new DisplayColumn(UserField.AccInDir, UserField.AccInDir, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.AddonSz, UserField.AddonSz, null, false),
            new DisplayColumn(UserField.InhereritPermission, UserField.InhereritPermission, null, false),
            new DisplayColumn(UserField.InhereritPermission, UserField.InhereritPermission, null, false),
            new DisplayColumn(UserField.AddonMemo, UserField.AddonMemo, null, false),
            new DisplayColumn(UserField.AddonMemo, UserField.AddonMemo, null, false),
            new DisplayColumn(UserField.AddonMemo, UserField.AddonMemo, null, false),
            new DisplayColumn(UserField.AddonMemo, UserField.AddonMemo, null, false),
            new DisplayColumn(UserField.Pwdm, UserField.Pwdm, null, false),
            new DisplayColumn(UserField.Pwdm, UserField.Pwdm, null, false),
            new DisplayColumn(UserField.Pwdta, UserField.Pwdta, null, false),
            new DisplayColumn(UserField.Pwdta, UserField.Pwdta, null, false),
            new DisplayColumn(UserField.Pwdpr, UserField.Pwdpr, null, false),
            new DisplayColumn(UserField.Pwdpr, UserField.Pwdpr, null, false),
            new DisplayColumn(UserField.Pwdim, UserField.Pwdim, null, false),
            new DisplayColumn(UserField.Pwdim, UserField.Pwdim, null, false),
            new DisplayColumn(UserField.Pwdch, UserField.Pwdch, null, false),
            new DisplayColumn(UserField.Pwdch, UserField.Pwdch, null, false),
            new DisplayColumn(UserField.AddonVch, UserField.AddonVch, null, false),
            new DisplayColumn(UserField.AddonVch, UserField.AddonVch, null, false),
            new DisplayColumn(UserField.CorpDept, UserField.CorpDept, null, false),
            new DisplayColumn(UserField.CorpDept, UserField.CorpDept, null, false),
            new DisplayColumn(UserField.PurchaseNo, UserField.PurchaseNo, null, false),
            new DisplayColumn(UserField.PurchaseNo, UserField.PurchaseNo, null, false),
            new DisplayColumn(UserField.HiringDate, UserField.HiringDate, null, false),
            new DisplayColumn(UserField.HiringDate, UserField.HiringDate, null, false),
            new DisplayColumn(UserField.ExitDate, UserField.ExitDate, null, false),
            new DisplayColumn(UserField.ExitDate, UserField.ExitDate, null, false),
            new DisplayColumn(UserField.ResignationDate, UserField.ResignationDate, null, false),
            new DisplayColumn(UserField.ResignationDate, UserField.ResignationDate, null, false),
            new DisplayColumn(UserField.Birthdate, UserField.Birthdate, null, false),
            new DisplayColumn(UserField.Birthdate, UserField.Birthdate, null, false),
            new DisplayColumn(UserField.PasswordExpired, UserField.PasswordExpired, null, false),
            new DisplayColumn(UserField.PasswordExpired, UserField.PasswordExpired, null, false),
            new DisplayColumn(UserField.PurchaseDate, UserField.PurchaseDate, null, false),
            new DisplayColumn(UserField.PurchaseDate, UserField.PurchaseDate, null, false),
            new DisplayColumn(UserField.Code, UserField.Code, null, false),
            new DisplayColumn(UserField.Code, UserField.Code, null, false),
            new DisplayColumn(UserField.State, UserField.State, null, false),
            new DisplayColumn(UserField.State, UserField.State, null, false)
        };

        /// <summary>
        /// Each read builds a new list whose only element is Principal, so the grid shows a single
        /// row. Before Initialize that row is null.
        /// </summary>
        public override IList<object> Data => new List<object>() { Principal };
    }
}
