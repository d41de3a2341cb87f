/*
 * Shows a customer's organisational units as a tree node. It fetches the customer's units from the
 * org-unit service and adds one OrgUnitTreeItemViewModel per unit as a child, and those same
 * children feed the grid through Data and Columns. The customer comes from the nearest
 * CustomerTreeItemViewModel ancestor, so loading does nothing until such an ancestor exists. A
 * context-menu entry, left out for external logins, opens an edit dialog and appends the saved
 * unit as a new child.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.OrgUnitMangement;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.OrgUnits
{
    public class OrgUnitsRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetMangementOrgUnitServerService _orgUnitService;
        private readonly IWindowManager _windowManager;

        public OrgUnitsRootTreeItemViewModel(IEventAggregator eventAggregator, IWindowManager windowManager, IAssetMangementOrgUnitServerService orgUnitService) : base(eventAggregator)
        {
            _windowManager = windowManager;
            _orgUnitService = orgUnitService;
            CreateChildren();
            if (TicketManager.LoginKind != WebLoginType.External)
            {
                ContextMenu.Add(new MenuItemViewModel(AddNewOrgUnit, LocalizedStrings.OrgUnitsRootTreeItemViewModel_NeueOrganisationeinheit, ResourceLinks.Images.OrgUnit));
            }
            Image = new BitmapImage(ResourceLinks.OrgUnit);
        }

        public override string DisplayText => LocalizedStrings.DeploymentRuleView_Organisationseinheiten;


        /// <summary>
        /// Each column pairs a header with a property of AssetManagementOrgUnitDTO, and the Id
        /// column uses the property name itself as its header.
        /// </summary>
        public override DocuBoard.WPF.Views.DataExplorer.DynamicGridView.DisplayColumn[] Columns => new DocuBoard.WPF.Views.DataExplorer.DynamicGridView.DisplayColumn[]
        {
            new(nameof(AssetManagementOrgUnitDTO.Id), nameof(AssetManagementOrgUnitDTO.Id)),
            new(LocalizedStrings.Beschreibung, nameof(AssetManagementOrgUnitDTO.Description))
        };


        /// <summary>
        /// Rows are the OrgUnit objects of the child items, and OfType skips children of any other
        /// type.
        /// </summary>
        public override IList<object> Data => Children.OfType<OrgUnitTreeItemViewModel>().Select(f => (object)f.OrgUnit).ToList();

        /// <summary>
        /// This is the entry point handed to the menu item, and it awaits the Task-returning
        /// version.
        /// </summary>
        private async void AddNewOrgUnit()
        {
            await AddNewOrgUnitAsync();
        }

        private async Task AddNewOrgUnitAsync()
        {
            var customerTreeItem = GetParent<CustomerTreeItemViewModel>();
            var viewmodel = IoC.Get<EditOrgUnitMangementViewModel>();
            viewmodel.Initialize(customerTreeItem.Customer.I3D);
            var result = await _windowManager.ShowDialogAsync(viewmodel);
            // Only a true dialog result adds a child, while false or null leaves the tree
            // unchanged; the new item is appended from SavedUnit without reloading the list.
            if (result == true)
            {
                var treeitem = IoC.Get<OrgUnitTreeItemViewModel>();
                treeitem.Initialize(viewmodel.SavedUnit);
                Children.Add(treeitem);
            }
        }

        public override Task LoadData()
        {
            // Children are cleared first, so a second load replaces the units already loaded.
            Children.Clear();
            CreateChildren();
            return Task.CompletedTask;
        }

        private void CreateChildren()
        {
            var customerTreeItem = GetParent<CustomerTreeItemViewModel>();
            // Without a customer ancestor there is no customer I3D to query, so no children are
            // created here and a later LoadData builds them.
            if (customerTreeItem == null)
            {
                return;
            }
            // The single service call runs on the thread pool and .Result blocks the caller until
            // it finishes; WhenAll wraps its result in a one-element array, which FirstOrDefault
            // unwraps.
            var tasks = Task.WhenAll(Task.Run(() => { return _orgUnitService.GetAllOrgUnitsFromCustomer(customerTreeItem.Customer.I3D); }));
            var orgUnitsResult = tasks.Result.FirstOrDefault();
            foreach (var unit in orgUnitsResult.Data)
            {
                var orgUnitTreeItem = IoC.Get<OrgUnitTreeItemViewModel>();
                orgUnitTreeItem.Initialize(unit);
                Children.Add(orgUnitTreeItem);
            }
        }
    }
}
