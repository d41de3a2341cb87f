/*
 * Shows a customer's volumes as a tree node. Initialize stores a customer and an optional site.
 * LoadData fetches the customer's volume DTOs from the service, keeps those of the site when one
 * is set, sorts them by Cn and adds a child view model for each. Data hands the children's Volume
 * objects to a grid shaped by Columns, and DetailsRequested maps a grid row back to its child.
 * Initialize must run before LoadData or any delete, since both read the stored ids.
 */
using Caliburn.Micro;
using beltetra;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using DevExpress.Xpf.Core;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using TaskExtensions = Bradefen.Core.TaskExtensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    public class ActiveDirectoryVolumeRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementAdServerService _service;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Customer id passed to every service call; it stays 0 until Initialize is called.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// Null means the node covers the whole customer, and a value limits both loading and
        /// deleting to that site.
        /// </summary>
        private int? _customerSiteI3D;

        public ActiveDirectoryVolumeRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementAdServerService service, IMessageManager messageManager) : base(eventAggregator)
        {
            _service = service;
            _messageManager = messageManager;
            Image = new BitmapImage(ResourceLinks.Active_Directory);
            // Both conditions are checked once, at construction, so the delete entry is not added
            // or removed later.
            if (Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.Distributor)
            {
                ContextMenu.Add(new MenuItemViewModel(() => DeleteAllChildren(), LocalizedStrings.AlleDatenLöschen, ResourceLinks.Images.Delete));
            }
        }

        public override string DisplayText => iid.caw();

        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(iid.caX(), iid.caX()), new DisplayColumn(iid.cax(), iid.cax()), new DisplayColumn(iid.cAp(), iid.cAp()),
            new DisplayColumn(iid.caY(), iid.caY()), new DisplayColumn(iid.cay(), iid.cay()),
            new DisplayColumn(iid.cAQ(), iid.cAQ()), new DisplayColumn(iid.caZ(), iid.caZ()), new DisplayColumn(iid.cAR(), iid.cAR()),
            new DisplayColumn(iid.caz(), iid.caz()), new DisplayColumn(iid.al(), iid.al()),
            new DisplayColumn(iid.cAw(), iid.cAw()),
            new DisplayColumn(iid.cAX(), iid.cAX()), new DisplayColumn(iid.cBA(), iid.cBA()), new DisplayColumn(iid.cAP(), iid.cAP()),
            new DisplayColumn(iid.cBa(), iid.cBa()), new DisplayColumn(iid.cBB(), iid.cBB()),
            new DisplayColumn(iid.cAy(), iid.cAy()), new DisplayColumn(iid.cBb(), iid.cBb()), new DisplayColumn(iid.cAZ(), iid.cAZ()),
            new DisplayColumn(iid.cBC(), iid.cBC()), new DisplayColumn(iid.cBc(), iid.cBc()), new DisplayColumn(iid.cBD(), iid.cBD()),
            new DisplayColumn(iid.caA(), iid.caA()), new DisplayColumn(iid.caa(), iid.caa()), new DisplayColumn(iid.caB(), iid.caB()),
            new DisplayColumn(iid.cab(), iid.cab())
        };

        /// <summary>
        /// Built anew on each read, in the order of Children, so it returns the same Volume
        /// instances the children hold.
        /// </summary>
        public override IList<object> Data => Children.OfType<ActiveDirectoryVolumeTreeItemViewModel>().Select(f => (object)f.Volume).ToList();

        /// <summary>
        /// Returns this so it can be chained right after IoC.Get, as LoadData does for the
        /// children.
        /// </summary>
        public ActiveDirectoryVolumeRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override void DetailsRequested(object data)
        {
            // Matches by reference, which works because Data hands out the children's own Volume
            // objects; a row that is not one of them selects nothing.
            ActiveDirectoryVolumeTreeItemViewModel item = Children.OfType<ActiveDirectoryVolumeTreeItemViewModel>().FirstOrDefault(f => (object)f.Volume == data);
            if (item != null)
            {
                item.IsSelected = true;
            }
        }

        public override async Task LoadData()
        {
            // A null result or null Data adds no children. New children are appended; existing
            // ones are not removed here.
            Result<List<AssetManagementADVolumeDTO>> result = await _service.GetAllAssetManagementAdVolumeByCustomer(_customerI3D);
            // With site 7, only DTOs whose CustomerSiteI3D is 7 are kept; with no site, every DTO
            // passes.
            result?.Data?
                .Where(x => !_customerSiteI3D.HasValue || x.CustomerSiteI3D == _customerSiteI3D)
                .OrderBy(f => f.Cn)
                .ToList().ForEach(x => Children.Add(IoC.Get<ActiveDirectoryVolumeTreeItemViewModel>().Initialize(x, _customerI3D, _customerSiteI3D)));
        }

        /// <summary>
        /// Runs from the context menu action and asks for confirmation before deleting anything.
        /// </summary>
        private async void DeleteAllChildren()
        {
            MessageBoxResult result = DXMessageBox.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_WollenSieWirklichAlleDatenUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.Yes)
            {
                // The loading window stays open until the using block ends, which includes the
                // time the error message is shown.
                using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_DatenLöschen))
                {
                    var taskResult = await DeleteAllChildrenByParent();
                    if (taskResult.IsError)
                        _messageManager.ShowError(
                            string.Format(
                                LocalizedStrings.EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryVolumesAufgetreten01,
                                Environment.NewLine, taskResult.Message), iid.Dw(), MessageBoxButton.OK,
                            MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Deletes every volume of the customer in one call, or, for a node limited to one site,
        /// only the volumes it shows, one at a time; each leaves the tree once deleted, and the
        /// first refusal stops the loop. Children are cleared only when the service reports
        /// success, so on error the tree keeps showing the volumes not deleted.
        /// </summary>
        public async Task<Result> DeleteAllChildrenByParent()
        {
            // With a site set, the result starts as success, so an empty child list still counts
            // as success and leads to Clear.
            var result = _customerSiteI3D.HasValue ? Result.AsSuccess() : await _service.DeleteAssetManagementAdVolumeFromCustomer(_customerI3D);
            if (_customerSiteI3D.HasValue)
            {
                // ToList takes a snapshot, because Children.Remove changes the collection while
                // the loop runs.
                foreach (var child in Children.OfType<ActiveDirectoryVolumeTreeItemViewModel>().ToList())
                {
                    // After a break, result holds the failing call's result, so the caller's error
                    // message shows that refusal.
                    result = await _service.DeleteAssetManagementAdVolumeById(child.Volume.I3D);
                    if (result.IsError)
                    {
                        break;
                    }
                    Children.Remove(child);
                }
            }
            // In the customer-wide path this is the only place children leave the tree. Clear also
            // removes any child that is not a volume item.
            if (result.IsSuccess) Children.Clear();

            return result;
        }
    }
}
