/*
 * A navigation tree node that groups authorisation analysis data by device for its parent
 * customer. LoadData initialises the shared content view model once with the customer id. It then
 * fetches all folder information for the customer and adds one device child node per distinct
 * device, each holding that device's folders. The grid rows list the children by display text, and
 * DetailsRequested selects a child by matching that text. A feature-gated context menu deletes
 * every device's data after confirmation and removes the nodes whose deletion succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.AuthorisationAnalysis;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AuthorisationAnalysis;

public class AuthorisationAnalysisRootTreeItemViewModel : TreeItemViewModel
{
    private readonly IAssetManagementServerService _assetManagementServerService;

    private AuthorisationAnalysisViewModel _viewModel;
    /// <summary>
    /// Makes Initialize on the content view model run only once; it is set after the await
    /// completes, so if Initialize throws it stays false and the next load tries again.
    /// </summary>
    private bool _viewModelWasInitialized;

    public override string DisplayText => LocalizedStrings.AuthorisationAnalysisRootTreeItemViewModel_Authorisationanalysis;

    public AuthorisationAnalysisRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService assetManagementServerService)
        : base(eventAggregator)
    {
        _assetManagementServerService = assetManagementServerService;

        Image = new BitmapImage(Resources.ResourceLinks.AuthorisationAnalysis);
        _viewModel = IoC.Get<AuthorisationAnalysisViewModel>();

        // The delete menu entry is added only when the DeleteCustomer feature flag is on.
        if (Features.DeleteCustomer)
        {
            ContextMenu.Add(new MenuItemViewModel(DeleteChildren, LocalizedStrings.AuthorisationAnalysisRootTreeItemViewModel_AlleBerechtigungsanalyseDatenLöschen, ResourceLinks.Images.Delete));
        }
    }

    public override DisplayColumn[] Columns => new[] { new DisplayColumn(LocalizedStrings.TreeItemViewModel_Eigenschaft, LocalizedStrings.TreeItemViewModel_Wert) };

    /// <summary>
    /// Each child becomes one anonymous row whose Property holds its display text, which
    /// DetailsRequested later matches on.
    /// </summary>
    public override IList<object> Data => Children.Select(f => new
    {
        Property = f.DisplayText
    }).ToList<object>();

    public override object ContentViewModel => _viewModel;

    public override void DetailsRequested(object data)
    {
        // Reads Property dynamically from a row built by Data; if two children share a display
        // text the first is selected, and no match does nothing.
        var child = Children.FirstOrDefault(f => f.DisplayText == ((dynamic)data).Property);

        if (child == null)
        {
            return;
        }

        child.IsSelected = true;
    }

    public override async Task LoadData()
    {
        CustomerTreeItemViewModel customerTreeItem = GetParent<CustomerTreeItemViewModel>();
        if (!_viewModelWasInitialized)
        {
            await _viewModel.Initialize(customerTreeItem.Customer.I3D);
            _viewModelWasInitialized = true;
        }

        // Fetches every folder for the customer in one unpaged call, since EntriesPerPage is
        // int.MaxValue; CustomerI3D falls back to 0 when the customer is missing.
        var folderInformation = await _assetManagementServerService.GetAssetManagementFolderInformationByFilter(new AssetManagementFolderInformationFilter
        {
            CustomerI3D = customerTreeItem?.Customer?.I3D ?? 0,
            ParentI3D = null,
            IsPaging = false,
            Page = 1,
            EntriesPerPage = int.MaxValue,
            SortDescending = true
        });

        if (folderInformation.Result == null)
        {
            return;
        }

        // Collects distinct device ids in first-seen order, so folders on devices 5, 3, 5 give [5,
        // 3] and each device gets one node.
        var integers = new List<int>();
        foreach (var folder in folderInformation.Result)
        {
            if (!integers.Contains(folder.DeviceI3D))
            {
                integers.Add(folder.DeviceI3D);
            }
        }

        foreach (var deviceI3D in integers)
        {
            // Devices are requested one after another; a null result skips that device, so it gets
            // no node.
            var accessAnalysisDevice = await _assetManagementServerService.GetAssetManagementDeviceById(deviceI3D);

            var result = accessAnalysisDevice;
            if (result != null)
            {
                // Each device node receives only the folders whose DeviceI3D matches it.
                var folders = folderInformation.Result.Where(f => f.DeviceI3D == deviceI3D).ToList();
                var viewModel = IoC.Get<AuthorisationAnalysisDeviceTreeItemViewModel>();
                viewModel.Initialize(result.Data, folders);
                Children.Add(viewModel);
            }
        }
    }

    private async void DeleteChildren()
    {
        var result = DXMessageBox.Show(LocalizedStrings.DeleteChildren_WollenSieWirklichAlleBerechtigungsanalyseDatenUnwiederruflichLöschen,
            LocalizedStrings.DeleteInformations_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
        if (result != MessageBoxResult.Yes)
        {
            return;
        }

        using (LoadingWindow.Show(LocalizedStrings.DeleteChildren_BerchtigungsanalyseDatenLöschen))
        {
            // Iterates over a copy because successful deletions remove items from Children during
            // the loop.
            var list = new List<TreeItemViewModel>(Children);

            foreach (var child in list)
            {
                var viewModel = (AuthorisationAnalysisDeviceTreeItemViewModel)child;

                var success = await viewModel.DeleteChildrenByParent();

                // A node whose deletion fails stays in the tree.
                if (success.IsSuccess)
                {
                    Children.Remove(viewModel);
                }
            }
        }
    }

    /// <summary>
    /// Ignores each child's own result and removes no nodes; only an exception becomes a failed
    /// Result, and it stops the remaining children.
    /// </summary>
    public async Task<Result> DeleteChildrenByParent()
    {
        try
        {
            foreach (var child in Children)
            {
                var viewModel = (AuthorisationAnalysisDeviceTreeItemViewModel)child;
                await viewModel.DeleteChildrenByParent();
            }

            return Result.AsSuccess();
        }
        catch (Exception e)
        {
            return Result.FromException(e);
        }
    }
}
