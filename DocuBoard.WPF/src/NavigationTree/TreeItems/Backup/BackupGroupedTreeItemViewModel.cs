/*
 * Shows one backup product and version under a customer in the navigation tree, and holds that
 * group's backup jobs for the grid and for its child nodes. Initialize must run first, because it
 * stores the product, version and a list copy of the jobs and picks the icon, and DisplayText,
 * Data and LoadData all read that state. Deletion sends the parent customer's I3D, product and
 * version to the backup job service. The confirmed context-menu action also removes the node from
 * the tree, while DeleteChildrenByParent only returns the service result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.RestRequests;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors.Settings;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.CustomCategory;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using System.Runtime.CompilerServices;
using DevExpress.Utils.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Backup;

public class BackupGroupedTreeItemViewModel : TreeItemViewModel
{
    private readonly IAssetManagementBackupJobService _backupJobService;
    private BackupProduct _product;
    private string _version;

    /// <summary>
    /// Null until Initialize runs; Initialize stores a new list, so later changes to the passed
    /// sequence do not show here.
    /// </summary>
    public IList<AssetManagementBackupJobDTO> BackupJobs { get; private set; }

    /// <summary>
    /// The enum member name and the version are joined by " - ", so version "2.0" shows as the
    /// member name followed by " - 2.0".
    /// </summary>
    public override string DisplayText => $"{_product} - {_version}";

    /// <summary>
    /// Built anew on every read: each job becomes an anonymous row with Status turned into its
    /// string form, seven fields for the seven entries of Columns.
    /// </summary>
    public override IList<object> Data => BackupJobs.Select(x => new
    {
        x.JobId,
        x.Name,
        Status = x.Status.ToString(),
        x.ErrorReason,
        x.AdditionalInformation,
        x.StartTime,
        x.EndTime,
    }).Cast<object>().ToList();

    /// <summary>
    /// A new array on each read; the last two columns share one date display format, in line with
    /// StartTime and EndTime being the last two row fields.
    /// </summary>
    public override DisplayColumn[] Columns => new[]
    {
        new DisplayColumn(UasStrings.iw, UasStrings.TechnischerJobName),
        new DisplayColumn(UasStrings.Name, UasStrings.Name),
        new DisplayColumn(LocalizedStrings.PingCheckOutputResultDetailsView_Status, UasStrings.BenutzerkontoStatus, width: 66),
        new DisplayColumn(LocalizedStrings.MonApplicationCheckEditView_Fehler, UasStrings.Auftragsfehler),
        new DisplayColumn(LocalizedStrings.BackupGroupedTreeItemViewModel_WeitereInformationen, UasStrings.Meldung),
        new DisplayColumn(UasStrings.cy, UasStrings.aD, new DateEditSettings { DisplayFormat = AMP_SH_Lib.ReadyDevStuff.cgz.Format }),
        new DisplayColumn(LocalizedStrings.ContractMainView_Ende, UasStrings.aa, new DateEditSettings { DisplayFormat = AMP_SH_Lib.ReadyDevStuff.cgz.Format }),
    };

    public BackupGroupedTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementBackupJobService backupJobService) : base(eventAggregator)
    {
        _backupJobService = backupJobService;

        // Every login kind except Partner gets the delete entry.
        if (TicketManager.LoginKind != WebLoginType.Partner)
        {
            ContextMenu.Add(new MenuItemViewModel(DeleteProduct, LocalizedStrings.BackupGroupedTreeItemViewModel_BackupProduktLöschen, ResourceLinks.Images.Delete));
        }
    }

    public void Initialize(BackupProduct product, string version, IEnumerable<AssetManagementBackupJobDTO> backupJobs)
    {
        _product = product;
        // A product value with no case in GetProductIcon makes Initialize throw before the version
        // and jobs are stored.
        Image = GetProductIcon(_product);
        _version = version;
        BackupJobs = backupJobs.ToList();
    }

    private BitmapImage GetProductIcon(BackupProduct product)
    {
        return product switch
        {
            BackupProduct.VeeamWindowsAgentBackup => new BitmapImage(ResourceLinks.Veeam),
            BackupProduct.VeeamBackupAndReplicationServer => new BitmapImage(ResourceLinks.Veeam),
            BackupProduct.Symantec => new BitmapImage(ResourceLinks.Symantec),
            BackupProduct.Acronis => new BitmapImage(ResourceLinks.Acronis),
            BackupProduct.Arcserve => new BitmapImage(ResourceLinks.Arcserve),
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    private async void DeleteProduct()
    {
        // Only an explicit Yes continues; No or closing the box does nothing.
        if (DXMessageBox.Show(LocalizedStrings.DeleteProduct_WollenSieDiesesBackupProduktWirklichUnwiederruflichLöschen,
                LocalizedStrings.DeleteInformations_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning) ==
            MessageBoxResult.Yes)
        {
            // The loading window is disposed when the using block ends, after the awaited request,
            // so it stays up for the whole delete.
            using (LoadingWindow.Show(LocalizedStrings.BackupGroupedTreeItemViewModel_DeleteProduct_LöscheBackupProdukt))
            {
                var customerTreeItem = GetParent<CustomerTreeItemViewModel>();
                var result = await _backupJobService.DeleteBackupProduct(new DeleteBackupProductRequest
                {
                    CustomerI3D = customerTreeItem.Customer.I3D,
                    Product = _product,
                    Version = _version
                });
                // On failure the node stays in the tree and nothing else is shown here.
                if (result.IsSuccess)
                {
                    Parent?.Children.Remove(this);
                }
            }
        }
    }

    /// <summary>
    /// Sends the same request as DeleteProduct, but without asking and without removing the node;
    /// the caller gets the Result.
    /// </summary>
    public async Task<Result> DeleteChildrenByParent()
    {
        var customerTreeItem = GetParent<CustomerTreeItemViewModel>();
        var result = await _backupJobService.DeleteBackupProduct(new DeleteBackupProductRequest
        {
            CustomerI3D = customerTreeItem.Customer.I3D,
            Product = _product,
            Version = _version
        });
        return result;
    }

    public override Task LoadData()
    {
        var customerTreeItem = GetParent<CustomerTreeItemViewModel>();
        var firstBkJobTreItemViewModel = IoC.Get<CustomCommentRootTreeItemViewModel>();
        // The notes child is keyed to the first backup job's I3D under the backup-job object kind,
        // together with the customer's I3D.
        firstBkJobTreItemViewModel.Initialize(customerTreeItem.Customer.I3D, BackupJobs.Select(f => f.I3D).First(), BradefenObjectKindNumeric.AmpMonitoringNableAssetsBackupJob);
        Children.Add(firstBkJobTreItemViewModel);

        var BackupJob = BackupJobs.FirstOrDefault();
        if (BackupJob == null)
        {
            return Task.CompletedTask;
        }
        // The custom-field child also uses the first job's I3D; each LoadData call appends new
        // children, because nothing here clears Children first.
        var backupCustomCategoryColumnTreeItemViewModel = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
        backupCustomCategoryColumnTreeItemViewModel.Initialize(BackupJob.I3D, AssetManagementCustomCategoryObjectKind.NableBackupJob, customerTreeItem.Customer.I3D);
        Children.Add(backupCustomCategoryColumnTreeItemViewModel);

        return Task.CompletedTask;
    }
}
