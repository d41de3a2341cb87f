/*
 * Shows one Active Directory volume as a tree entry, with a one-row grid and a child comment node.
 * The root node gets each instance from IoC and calls Initialize with the volume DTO and the
 * customer and site ids. LoadData then passes the stored customer id and the volume's Objectguid
 * to the comment node. The context-menu delete calls the service with the volume's I3D and, on
 * success, takes this entry out of its parent's Children.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using beltetra;
using DevExpress.Xpf.Core;
using TaldaLia.Bradefen.WebServices.Entities;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Zenvirix.MVVM.Util;
using DocuBoard.Common;
using DocuBoard.WPF.Setup;
using TaskExtensions = Bradefen.Core.TaskExtensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    /// <summary>
    /// One volume entry under the root; Initialize must set Volume before DisplayText, Data or
    /// LoadData are used, since they read it without a null check.
    /// </summary>
    public class ActiveDirectoryVolumeTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementAdServerService _service;
        /// <summary>
        /// Set by Initialize and read only by LoadData, where it keys the comment node to the
        /// customer.
        /// </summary>
        private int _customerI3D;
        private int? _customerSiteI3D;

        public ActiveDirectoryVolumeTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementAdServerService service) : base(eventAggregator)
        {
            _service = service;
            // Distributor logins get no delete entry for a single volume.
            if (TicketManager.LoginKind != WebLoginType.Distributor)
            {
                // The lambda drops the return value, so the menu cannot await the delete.
                ContextMenu.Add(new MenuItemViewModel(() => DeleteVolume(), LocalizedStrings.ActiveDirectoryVolumeTreeItemViewModel_ActiveDirectoryVolumeTreeItemViewModel_VolumeLöschen, ResourceLinks.Images.Delete));
            }

            Image = new BitmapImage(ResourceLinks.Active_Directory);
        }

        /// <summary>
        /// Labels the entry with the same Cn value the root node sorts its children by.
        /// </summary>
        public override string DisplayText => Volume.Cn;

        public AssetManagementADVolumeDTO Volume { get; set; }

        /// <summary>
        /// Same column list as the root node, so one volume alone shows the same fields as in the
        /// root grid. A new array is built on every read.
        /// </summary>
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
        /// A one-row grid that holds just this volume.
        /// </summary>
        public override IList<object> Data => new List<object> { Volume };

        /// <summary>
        /// Returns this so the root can chain it right after IoC.Get, as in
        /// IoC.Get&lt;...&gt;().Initialize(x, id, site).
        /// </summary>
        public ActiveDirectoryVolumeTreeItemViewModel Initialize(AssetManagementADVolumeDTO vol, int customerI3D, int? customerSiteI3D)
        {
            Volume = vol;
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        /// <summary>
        /// The only child is the comment node for this volume, found by its Objectguid; the work
        /// runs synchronously, so a completed task is returned.
        /// </summary>
        public override Task LoadData()
        {
            var customComments = IoC.Get<CustomCommentRootTreeItemViewModel>();
            // The comment node is scoped by customer, the volume's Objectguid and the
            // ActiveDirectoryVolume kind, so comments attach to this volume only.
            customComments.Initialize(_customerI3D, Volume.Objectguid, BradefenObjectKindNumeric.ActiveDirectoryVolume);
            // Adds without clearing Children first, so a second LoadData call would add a second
            // comment node.
            Children.Add(customComments);
            return Task.CompletedTask;
        }

        /// <summary>
        /// async void, so an exception after the first await is not returned to a caller.
        /// </summary>
        private async void DeleteVolume()
        {
            try
            {
                MessageBoxResult result = DXMessageBox.Show(LocalizedStrings.ActiveDirectoryVolumeTreeItemViewModel_DeleteVolume_WollenSieDiesesVolumeWirklichUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
                if (result == MessageBoxResult.Yes)
                {
                    // The await runs inside the using block, so the loading window stays open
                    // until the service call completes.
                    using (LoadingWindow.Show(LocalizedStrings.ActiveDirectoryVolumeTreeItemViewModel_DeleteVolume_VolumeLöschen))
                    {
                        // Deletes by the volume's I3D. The entry is removed from its parent only
                        // on success; on failure it stays and no message is shown.
                        var deletetaskResult = await _service.DeleteAssetManagementAdVolumeById(Volume.I3D);
                        // The null-conditional means an entry with no Parent is left as is, even
                        // when the delete succeeds.
                        if (deletetaskResult.IsSuccess)
                            Parent?.Children.Remove(this);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
