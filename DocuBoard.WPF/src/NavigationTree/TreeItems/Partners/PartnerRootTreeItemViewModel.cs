/*
 * Lists a customer's partners under one tree node. ReloadPartners fetches them from the partner
 * service for the customer found in the nearest CustomerTreeItemViewModel ancestor, then rebuilds
 * one PartnerItemTreeItemViewModel per partner. LoadData, the new-partner dialog and the child
 * items' edit and delete actions all go through ReloadPartners, so every change ends in a full
 * rebuild rather than an in-place update. The children also supply the grid rows via Data, and
 * Columns maps headers to partner properties.
 */
#region

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring.Partners;
using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.PartnerEdit;

#endregion

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Partners;

public class PartnerRootTreeItemViewModel : TreeItemViewModel
{
    private readonly IAssetManagementPartnerService _partnerService;
    private readonly IWindowManager _windowManager;


    public PartnerRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementPartnerService partnerService, IWindowManager windowManager) : base(
        eventAggregator)
    {
        _partnerService = partnerService;
        _windowManager = windowManager;

        Image = new BitmapImage(ResourceLinks.Partnerschaft);
        // Unlike the org-unit and partner-item menus, this entry has no login-kind check, so
        // creating a partner is offered to every login.
        ContextMenu.Add(new MenuItemViewModel(CreateNewPartner, LocalizedStrings.PartnerEditViewModel_Initialize_NeuerPartner,
            new BitmapImage(ResourceLinks.Partnerschaft)));
    }

    public override string DisplayText => LocalizedStrings.Partners;


    /// <summary>
    /// The grid rows are the partners of the child tree entries, so column paths resolve against
    /// AssetManagementPartnerDTO.
    /// </summary>
    public override IList<object> Data => Children.OfType<PartnerItemTreeItemViewModel>().Select(x => (object)x.Partner).ToList();

    /// <summary>
    /// The first value is the localized header and the second is the property path on each row;
    /// some paths are written as literal strings instead of nameof.
    /// </summary>
    public override DocuBoard.WPF.Views.DataExplorer.DynamicGridView.DisplayColumn[] Columns =>
        new DocuBoard.WPF.Views.DataExplorer.DynamicGridView.DisplayColumn[]
        {
            new(LocalizedStrings.PartnerItemsEditView_Firma, "Company"),
            new(LocalizedStrings.ClientAdministrationView_PLZ, "Postcode"),
            new(LocalizedStrings.ClientAdministrationView_Ort, nameof(AssetManagementPartnerDTO.Residence)),
            new(LocalizedStrings.Vorame, nameof(AssetManagementPartnerDTO.ContactFirstName)),
            new(LocalizedStrings.Nachname, nameof(AssetManagementPartnerDTO.ContactLastName)),
            new(LocalizedStrings.ClientAdministrationView_Telefon, "Phone"),
            new(LocalizedStrings.Email, nameof(AssetManagementPartnerDTO.ContactEMail)),
            new(LocalizedStrings.PartnerEditView_Haupttelefonnummer, nameof(AssetManagementPartnerDTO.ContactPhone))
        };


    public override async Task LoadData()
    {
        await ReloadPartners();
    }


    public async Task ReloadPartners()
    {
        var customerTreeItem = GetParent<CustomerTreeItemViewModel>();
        var partnersResult = await _partnerService.GetPartnersFromCustomerAsync(customerTreeItem.Customer.I3D);
        // When the call fails nothing is cleared, so the previous partner items stay visible.
        if (partnersResult.IsSuccess)
        {
            Children.Clear();
            // Partners are sorted by company, then first name, then last name: two partners of
            // company C named Bo X and Al Y come out as Al Y before Bo X.
            var partnerList = partnersResult.Data.OrderBy(x => x.Company).ThenBy(x => x.ContactFirstName).ThenBy(x => x.ContactLastName);
            foreach (var customer in partnerList)
            {
                var treeItem = IoC.Get<PartnerItemTreeItemViewModel>();
                treeItem.Initialize(customer);
                Children.Add(treeItem);
            }
        }
    }

    /// <summary>
    /// This is the entry point given to the context menu, and it awaits the Task version.
    /// </summary>
    private async void CreateNewPartner()
    {
        await CreateNewPartnerAsync();
    }

    private async Task CreateNewPartnerAsync()
    {
        var customerTreeItem = GetParent<CustomerTreeItemViewModel>();
        var viewModel = IoC.Get<PartnerEditViewModel>();
        viewModel.Initialize(customerTreeItem.Customer.I3D);
        var result = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight);
        // Only a true dialog result triggers the reload.
        if (result == true)
        {
            await ReloadPartners();
        }
    }
}
