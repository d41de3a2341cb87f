/*
 * Tree node that groups a customer's Active Directory data under eight root child nodes and offers
 * report and delete actions from its context menu. Initialize stores the customer and site ids. It
 * must run before LoadData, because LoadData passes those ids to every root it creates.
 * DeleteAllAdData and DeleteAllChildrenByParent walk the same roots, asking each to delete its own
 * objects, then delete the customer's organizational units. Only DeleteAllAdData, which first asks
 * the user to confirm, also removes the customer's domain data; DeleteAllChildrenByParent instead
 * reports any exception as a failed Result so a parent can call it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD;

public class DeviceTypActiveDirectoryTreeItemViewModel : TreeItemViewModel
{
    /// <summary>
    /// Used for the organizational-unit deletion that follows the roots in both delete paths.
    /// </summary>
    private readonly IAssetManagementAdServerService _adServerService;
    /// <summary>
    /// Used only by DeleteAllAdData, to remove the customer's domain data last.
    /// </summary>
    private readonly IActiveDirectoryDomainService _domainService;
    private readonly IReportManager _reportManager;
    /// <summary>
    /// Stays 0 until Initialize runs; it feeds the children, the report filter and the
    /// organizational-unit delete filter.
    /// </summary>
    private int _customerI3D;
    /// <summary>
    /// Passed on unchanged to every root child and to the content view model; the delete filters do
    /// not use it.
    /// </summary>
    private int? _customerSiteI3D;

    public DeviceTypActiveDirectoryTreeItemViewModel(IEventAggregator eventAggregator,
        IAssetManagementAdServerService adServerService, IActiveDirectoryDomainService domainService,
        IReportManager reportManager) : base(eventAggregator)
    {
        _adServerService = adServerService;
        _domainService = domainService;
        _reportManager = reportManager;
        // The report entry is added for every login; only the delete entry below is conditional.
        ContextMenu.Add(new MenuItemViewModel(CreateReport, Labels.Report, ResourceLinks.Images.Report));
        // The delete-all entry appears only when the DeleteCustomer feature is on and the login
        // kind is not Portal.
        if (Setup.Features.DeleteCustomer && TicketManager.LoginKind != WebLoginType.Portal)
        {
            ContextMenu.Add(new MenuItemViewModel(DeleteAllAdData,
                LocalizedStrings.DeviceTypActiveDirectoryTreeItemViewModel_DeviceTypActiveDirectoryTreeItemViewModel_AlleActiveDirectoryDatenLöschen,
                ResourceLinks.Images.Delete));
        }


        Image = new BitmapImage(ResourceLinks.Active_Directory);
    }

    public override string DisplayText => LocalizedStrings.BuiltIn_Active_Directory;

    /// <summary>
    /// Each read resolves the view model from IoC and initializes it again. It takes the customer
    /// id from the CustomerTreeItemViewModel ancestor rather than from _customerI3D, so it expects
    /// such an ancestor to exist.
    /// </summary>
    public override object? ContentViewModel
    {
        get
        {
            var customerViewModel = GetParent<CustomerTreeItemViewModel>()!;
            var viewModel = IoC.Get<ActiveDirectoryTreeViewModel>();
            viewModel.Initialize(customerViewModel.Customer.I3D, _customerSiteI3D);
            return viewModel;
        }
    }

    /// <summary>
    /// Returns this so the call can be chained right after IoC.Get, as the roots are in LoadData.
    /// </summary>
    public DeviceTypActiveDirectoryTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
    {
        _customerI3D = customerI3D;
        _customerSiteI3D = customerSiteI3D;
        return this;
    }

    /// <summary>
    /// async void because it is called as a menu action; the report is limited to the
    /// ActiveDirectory group and its filter takes _customerI3D, while the customer object comes
    /// from the parent node.
    /// </summary>
    private async void CreateReport()
    {
        var customerViewModel = GetParent<CustomerTreeItemViewModel>()!;

        await _reportManager.CreateAndShowReport(customerViewModel.Customer, f => { f.CustomerI3D = _customerI3D; },
            ReportGroupFilter.ActiveDirectory);
    }

    /// <summary>
    /// Adds the eight roots synchronously, in this order, each with the same customer and site ids,
    /// and returns an already completed task.
    /// </summary>
    public override Task LoadData()
    {
        Children.Add(IoC.Get<ActiveDirectoryComputerRootTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
        Children.Add(IoC.Get<ActiveDirectoryUserRootTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
        Children.Add(IoC.Get<ActiveDirectoryGroupsRootTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
        Children.Add(IoC.Get<ActiveDirectoryContactsRootTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
        Children.Add(IoC.Get<ActiveDirectoryInetOrgPersonsRootTreeItemViewModel>()
            .Initialize(_customerI3D, _customerSiteI3D));
        Children.Add(IoC.Get<ActiveDirectoryVolumeRootTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D));
        Children.Add(IoC.Get<ActiveDirectorySecurityPrincipalRootTreeItemViewModel>()
            .Initialize(_customerI3D, _customerSiteI3D));
        Children.Add(IoC.Get<ActiveDirectoryBuiltDomainRootTreeItemViewModel>()
            .Initialize(_customerI3D, _customerSiteI3D));
        return Task.CompletedTask;
    }

    /// <summary>
    /// Nothing is deleted unless the user answers Yes. The loading window stays open across all the
    /// awaits below, until the using block ends.
    /// </summary>
    private async void DeleteAllAdData()
    {
        var result = DXMessageBox.Show(LocalizedStrings
                .DeviceTypActiveDirectoryTreeItemViewModel_DeleteAllAdData_WollenSieWirklichAlleActiveDirectoryDatenUnwiederruflichLöschen,
            LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo,
            MessageBoxImage.Exclamation);

        if (result == MessageBoxResult.Yes)
        {
            using (LoadingWindow.Show(
                       LocalizedStrings
                           .DeviceTypActiveDirectoryTreeItemViewModel_DeleteAllAdData_ActiveDirectoryDatenLöschen))
            {
                // The roots' own children are loaded first, so a root limited to a site knows the
                // objects it deletes even when this node was never expanded. Children are deleted
                // one after another, awaiting each; a child that matches no case is skipped.
                await ForceChildrenLoadData();
                foreach (var child in Children)
                {
                    switch (child)
                    {
                        case ActiveDirectoryBuiltDomainRootTreeItemViewModel item:
                            await item.DeleteAllChildrenByParent();
                            break;
                        case ActiveDirectoryComputerRootTreeItemViewModel item:
                            await item.DeleteAllChildrenByParent();
                            break;
                        case ActiveDirectoryContactsRootTreeItemViewModel item:
                            await item.DeleteAllChildrenByParent();
                            break;
                        case ActiveDirectoryGroupsRootTreeItemViewModel item:
                            await item.DeleteAllChildrenByParent();
                            break;
                        case ActiveDirectoryInetOrgPersonsRootTreeItemViewModel item:
                            await item.DeleteAllChildrenByParent();
                            break;
                        case ActiveDirectorySecurityPrincipalRootTreeItemViewModel item:
                            await item.DeleteAllChildrenByParent();
                            break;
                        case ActiveDirectoryUserRootTreeItemViewModel item:
                            await item.DeleteAllChildrenByParent();
                            break;
                        case ActiveDirectoryVolumeRootTreeItemViewModel item:
                            await item.DeleteAllChildrenByParent();
                            break;
                    }
                }


                // Organizational units are filtered only by customer, so all of the customer's
                // units go, whatever site this node was given.
                await _adServerService.DeleteAssetManagementAdOrganizationalUnitByFilter(
                    new AssetManagementADOrganizationalUnitFilter
                    {
                        CustomerI3D = _customerI3D
                    });
                // The domain data is removed last, after everything below it in the tree.
                await _domainService.DeleteFullDomainByCustomerI3D(_customerI3D);
            }
        }
    }

    /// <summary>
    /// Returns success only when no step threw. The first exception, whether from loading, a root
    /// or the organizational-unit delete, skips the remaining steps and comes back as a failed
    /// Result. Unlike DeleteAllAdData, this method neither asks for confirmation nor deletes the
    /// domain.
    /// </summary>
    public async Task<DocuBoard.Common.Helper.Result> DeleteAllChildrenByParent()
    {
        try
        {
            // Each child's returned Result is ignored, so a child that reports failure without
            // throwing does not stop the loop. The roots' own children are loaded first, as in
            // DeleteAllAdData.
            await ForceChildrenLoadData();
            foreach (var child in Children)
            {
                switch (child)
                {
                    case ActiveDirectoryBuiltDomainRootTreeItemViewModel item:
                        await item.DeleteAllChildrenByParent();
                        break;
                    case ActiveDirectoryComputerRootTreeItemViewModel item:
                        await item.DeleteAllChildrenByParent();
                        break;
                    case ActiveDirectoryContactsRootTreeItemViewModel item:
                        await item.DeleteAllChildrenByParent();
                        break;
                    case ActiveDirectoryGroupsRootTreeItemViewModel item:
                        await item.DeleteAllChildrenByParent();
                        break;
                    case ActiveDirectoryInetOrgPersonsRootTreeItemViewModel item:
                        await item.DeleteAllChildrenByParent();
                        break;
                    case ActiveDirectorySecurityPrincipalRootTreeItemViewModel item:
                        await item.DeleteAllChildrenByParent();
                        break;
                    case ActiveDirectoryUserRootTreeItemViewModel item:
                        await item.DeleteAllChildrenByParent();
                        break;
                    case ActiveDirectoryVolumeRootTreeItemViewModel item:
                        await item.DeleteAllChildrenByParent();
                        break;
                }
            }


            await _adServerService.DeleteAssetManagementAdOrganizationalUnitByFilter(
                new AssetManagementADOrganizationalUnitFilter
                {
                    CustomerI3D = _customerI3D
                });
            // The roots' own Results are not checked, so success here means only that nothing
            // threw.
            return DocuBoard.Common.Helper.Result.AsSuccess();
        }
        catch (Exception ex)
        {
            return DocuBoard.Common.Helper.Result.FromException(ex);
        }
    }
}
