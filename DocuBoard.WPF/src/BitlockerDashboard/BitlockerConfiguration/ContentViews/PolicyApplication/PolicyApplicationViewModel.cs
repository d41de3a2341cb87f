/*
 * Builds a searchable, sorted tree of customers and their sites. On first activation LoadData
 * fetches the customers that have asset-management entries plus all customer sites, marks the
 * screen loaded, and CreateTree turns each customer into a tree item initialised with the site
 * list. Setting SearchText rebuilds the whole tree and FilterTree then prunes sites and customers
 * whose text does not match, so each search starts again from the data kept in _customers and
 * _customerSites.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.BitlockerDashboard.Tree;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;
using Result = DocuBoard.Common.Helper.Result;

namespace DocuBoard.WPF.Views.BitlockerDashboard.BitlockerConfiguration.ContentViews.PolicyApplication;

public class PolicyApplicationViewModel : Screen
{
    private List<CustomerPreviewDTO> _customers;
    private List<CustomerSiteDTO> _customerSites;
    private bool _isLoaded;
    private TreeItemViewModel _selectedTreeItem;
    private string _searchText;
    private BindableCollection<BitlockerDashboardCustomerTreeItem> _treeItems;

    public TreeItemViewModel SelectedTreeItem
    {
        get => _selectedTreeItem;
        set => Set(ref _selectedTreeItem, value);
    }

    public bool IsLoaded
    {
        get => _isLoaded;
        set => Set(ref _isLoaded, value);
    }

    public BindableCollection<BitlockerDashboardCustomerTreeItem> TreeItems
    {
        get => _treeItems;
        set => Set(ref _treeItems, value);
    }

    public string SearchText
    {
        get => _searchText;
        set
        {
            Set(ref _searchText, value);
            // DoSearch is started but not awaited, so the setter returns while the tree is still
            // being rebuilt.
            DoSearch();
        }
    }


    public PolicyApplicationViewModel()
    {
        IsLoaded = false;
        TreeItems = new BindableCollection<BitlockerDashboardCustomerTreeItem>();
    }

    protected override async Task OnActivateAsync(CancellationToken token)
    {
        // A later activation skips reloading once the first load has finished.
        if (IsLoaded)
        {
            return;
        }

        await LoadData();
    }

    /// <summary>
    /// The two requests run one after the other, and only Data is read from each result.
    /// </summary>
    private async Task LoadData()
    {
        Result<List<CustomerPreviewDTO>> customerResult = await IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys();
        _customers = customerResult.Data;


        Result<List<CustomerSiteDTO>> customerSitesResult = await IoC.Get<ICustomerSiteService>().GetCustomerSites(new CustomerSiteFilter());
        _customerSites = customerSitesResult.Data;
        // IsLoaded is set before the tree is built, so an activation during CreateTree does not
        // start a second load.
        IsLoaded = true;
        await CreateTree();
    }

    private async Task CreateTree()
    {
        // Clearing first lets repeated searches rebuild from scratch instead of appending
        // duplicates.
        TreeItems.Clear();

        List<Task> tasks = new List<Task>();
        foreach (CustomerPreviewDTO customerPreview in _customers)
        {
            // Each item's Initialize is started without awaiting and the item is inserted by
            // DisplayText right away; WhenAll then waits for all of them together.
            BitlockerDashboardCustomerTreeItem customerTreeItem = IoC.Get<BitlockerDashboardCustomerTreeItem>();
            tasks.Add(customerTreeItem.Initialize(customerPreview, _customerSites));
            TreeItems.AddSorted(customerTreeItem, x => x.DisplayText);
        }
        await Task.WhenAll(tasks);
    }

    /// <summary>
    /// Null goes through the setter and rebuilds the full tree, and FilterTree returns at once for
    /// null or whitespace.
    /// </summary>
    public void ClearSearchText()
    {
        SearchText = null;
    }

    /// <summary>
    /// The rebuild must come first because FilterTree removes items for good; filtering an already
    /// pruned tree would lose matches when the search is widened.
    /// </summary>
    public async Task DoSearch()
    {
        await CreateTree();
        FilterTree();
    }

    private void FilterTree()
    {
        if (string.IsNullOrWhiteSpace(SearchText))
        {
            return;
        }

        // remove entries that doesn't contain the search 
        foreach (BitlockerDashboardCustomerTreeItem customerTreeItem in TreeItems.ToList())
        {
            // Both loops run over ToList copies because removing from a collection while
            // enumerating it directly would throw.
            foreach (TreeItemViewModel customerSite in customerTreeItem.Children.ToList())
            {
                // Compared lower-cased, a childless site is dropped unless its own text or its
                // Parent's text contains the search; e.g. "berl" keeps "Berlin" and all sites
                // under Parent "Berlin GmbH", but drops "Hamburg" under "Acme".
                if (!customerSite.DisplayText.ToLower().Contains(SearchText.ToLower()) &&
                    customerSite.Children.IsEmpty() && !customerSite.Parent.DisplayText.ToLower()
                        .Contains(SearchText.ToLower()))
                {
                    customerTreeItem.Children.Remove(customerSite);
                }
            }

            // A customer survives if its own text matches or any site remains, so "Acme" stays
            // while "Berlin" is left under it.
            if (!customerTreeItem.DisplayText.ToLower().Contains(SearchText.ToLower()) &&
                customerTreeItem.Children.IsEmpty())
            {
                TreeItems.Remove(customerTreeItem);
            }
        }
    }
}
