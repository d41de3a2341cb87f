/*
 * Shows a customer's Active Directory inetOrgPerson entries as a navigation-tree node, optionally
 * narrowed to one customer site, and can delete them all from its context menu. Initialize stores
 * the customer and site ids that LoadData and the delete path read; without it they stay 0 and
 * null. LoadData adds one child node per person, and Data and DetailsRequested both work through
 * those children. DeleteAllChildren confirms with the user, runs DeleteAllChildrenByParent under a
 * loading window and reports any error result through the message manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Interfaces.Administration.Connections;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using Environment = System.Environment;
using DotNMapLocalization = DocuBoard.WPF.Resources.LocalizedStrings;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectoryInetOrgPersonsRootTreeItemViewModel : TreeItemViewModel
    {
        #region ctr
        private readonly IMessageManager         _messageManager;
        private readonly IAssetManagementAdServerService _service;

        public ActiveDirectoryInetOrgPersonsRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementAdServerService service, IMessageManager messageManager)
            : base(eventAggregator)
        {
            _service = service;
            _messageManager = messageManager;

            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.AdUser);

            // Checked once at construction, so the delete entry appears only if the feature is on
            // and the login is not a customer login at that moment.
            if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.Customer)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteAllChildren, LocalizedStrings.AlleDatenLöschen, ResourceLinks.Images.Delete));
            }
        }
        #endregion

        public override string DisplayText => DotNMapLocalization.AllActiveDirectoryInetOrgPersons;

        /// <summary>
        /// A new array is built on every read; only CommonName and GivenName pass the extra null
        /// and false arguments and a width of 150.
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn("Name", "Name"),
            new DisplayColumn("CommonName", "CommonName",null,false, width: 150),
            new DisplayColumn("GivenName", "GivenName",null,false, width: 150),
            new DisplayColumn("Surname", "Surname"),
            new DisplayColumn("Email", "Email"),
            new DisplayColumn("UserLogonName", "UserLogonName"),
            new DisplayColumn("UPN", "UPN"),
            new DisplayColumn("MMS", "MMS"),
            new DisplayColumn("StreetAddress", "StreetAddress"),
            new DisplayColumn("PostOfficeBox", "PostOfficeBox"),
            new DisplayColumn("Company", "Company"),
            new DisplayColumn("Department", "Department"),
            new DisplayColumn("Title", "Title"),
            new DisplayColumn("Manager", "Manager"),
            new DisplayColumn("PostalCode", "PostalCode"),
            new DisplayColumn("Location", "Location"),
            new DisplayColumn("CostCenter", "CostCenter"),
            new DisplayColumn("iCloudEmail", "iCloudEmail"),
            new DisplayColumn("HosteuropeEmail", "HosteuropeEmail"),
            new DisplayColumn("WorktronEmail", "WorktronEmail"),
            new DisplayColumn("City", "City"),
            new DisplayColumn("WorktronID", "WorktronID"),
            new DisplayColumn("CustomUntisID", "CustomUntisID"),
            new DisplayColumn("StudentSchoolReportID", "StudentSchoolReportID"),
            new DisplayColumn("Gender", "Gender"),
            new DisplayColumn("Birthday", "Birthday"),
            new DisplayColumn("DateOfEntry", "DateOfEntry"),
            new DisplayColumn("DateOfExit", "DateOfExit"),
            new DisplayColumn("Country", "Country"),
            new DisplayColumn("OrganizationCategoryName", "OrganizationCategoryName")
        };

        /// <summary>
        /// A fresh list on each read, holding the Person of every child of this type in Children
        /// order, which is name order after LoadData.
        /// </summary>
        public override IList<object> Data => Children.OfType<ActiveDirectoryInetOrgPersonsTreeItemViewModel>().Select(f => f.Person).ToList<object>();

        #region fields
        private int _customerI3D;
        /// <summary>
        /// Null means no site filter: LoadData keeps every site and deletion uses the customer-wide
        /// call.
        /// </summary>
        private int? _customerSiteI3D;
        #endregion

        #region Method
        /// <summary>
        /// Returns this so it can be chained onto the IoC.Get call that creates the node, in the
        /// same way LoadData initializes its children.
        /// </summary>
        public ActiveDirectoryInetOrgPersonsRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override void DetailsRequested(object data)
        {
            // Person is compared with an object, so this is reference equality: data must be the
            // same instance that Data handed out, or nothing is selected.
            var vm = Children.OfType<ActiveDirectoryInetOrgPersonsTreeItemViewModel>().FirstOrDefault(f => f.Person == data);
            if (vm != null)
            {
                vm.IsSelected = true;
            }
        }

        /// <summary>
        /// Children is not cleared here, so each call appends to any nodes already present.
        /// </summary>
        public override async Task LoadData()
        {
            var result = await _service.GetAllAssetManagementAdInetOrgPersonByCustomer(_customerI3D);
            // A null result or null Data adds nothing; with site 7, only persons whose
            // CustomerSiteI3D is 7 are kept, then they are sorted by Name and each gets its own
            // container-created node carrying the same customer and site ids.
            result?.Data?.Where(x => _customerSiteI3D == null || x.CustomerSiteI3D == _customerSiteI3D).OrderBy(f => f.Name).ToList().ForEach(x => Children.Add(IoC.Get<ActiveDirectoryInetOrgPersonsTreeItemViewModel>().Initialize(x, _customerI3D, _customerSiteI3D)));
        }
        #endregion

        #region Delete
        /// <summary>
        /// Async void lets the menu item start it without awaiting, so every outcome of the delete
        /// has to be handled inside this method.
        /// </summary>
        private async void DeleteAllChildren()
        {
            var result = DXMessageBox.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_WollenSieWirklichAlleDatenUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            // Any answer other than Yes leaves the data and the tree untouched.
            if (result == MessageBoxResult.Yes)
            {
                // The loading window stays open until the awaited delete finishes, and the using
                // block closes it on both success and error.
                using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_DatenLöschen))
                {
                    var r = await DeleteAllChildrenByParent();
                    if (r.IsError)
                    {
                        // The new line and the service's message are the format arguments 0 and 1,
                        // so the message text appears on its own line.
                        _messageManager.ShowError(string.Format(LocalizedStrings.EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryInetOrgPersonsAufgetreten01, Environment.NewLine, r.Message), DotNMapLocalization.Information, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
        }

        public async Task<DocuBoard.Common.Helper.Result> DeleteAllChildrenByParent()
        {
            // The customer-wide service call takes no site, so a node limited to one site deletes
            // only the entries it shows, one at a time; each leaves the tree once deleted, and the
            // first refusal stops the loop. Children is cleared only on success; on failure the
            // entries not deleted stay and the caller gets the result to report.
            var result = _customerSiteI3D.HasValue ? DocuBoard.Common.Helper.Result.AsSuccess() : await _service.DeleteAssetManagementAdInetOrgPersonFromCustomer(_customerI3D);
            if (_customerSiteI3D.HasValue)
            {
                // ToList takes a snapshot so that Children.Remove inside the loop does not change
                // the sequence being enumerated.
                foreach (var child in Children.OfType<ActiveDirectoryInetOrgPersonsTreeItemViewModel>().ToList())
                {
                    result = await _service.DeleteAssetManagemnetAdInetOrgPersonById(child.Person.I3D);
                    if (result.IsError)
                    {
                        break;
                    }
                    Children.Remove(child);
                }
            }
            if (result.IsSuccess)
            {
                // Also removes any children that are not person nodes, which the site loop never
                // touches.
                Children.Clear();
            }
            return result;
        }
        #endregion
    }
}
