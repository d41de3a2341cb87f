/*
 * Edits a list of encryption policy records next to the same searchable customer tree used for
 * applying them. Initialize must hand over the parent configuration view model before the first
 * activation, because activation sets the parent's wait text and loading flag around LoadData,
 * which fetches customers, sites and all policies. The tree is then built and filtered as in the
 * application view, and CreateGrid wraps each policy DTO in a BitlockerPolicyModel sorted by name.
 * The add, reset, save and delete commands act on or set SelectedPolicy, and save and delete reach
 * the stored record through its I3D.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Castle.Core;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Bitlocker.Enums;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Interfaces.Bitlocker;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.BitlockerDashboard.Model;
using DocuBoard.WPF.Views.BitlockerDashboard.Tree;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using Result = DocuBoard.Common.Helper.Result;

namespace DocuBoard.WPF.Views.BitlockerDashboard.BitlockerConfiguration.ContentViews.PolicySettings;

public class PolicySettingsViewModel : Screen
{
    /// <summary>
    /// Guards OnActivateAsync so data, tree and grid are built once; LoadData sets it at its end.
    /// </summary>
    private bool _isLoaded;

    public bool IsLoaded
    {
        get => _isLoaded;
        set => Set(ref _isLoaded, value);
    }

    private TreeItemViewModel _selectedTreeItem;

    private string _searchText;
    private BindableCollection<BitlockerDashboardCustomerTreeItem> _treeItems;
    /// <summary>
    /// Supplied by Initialize; its WaitContent and IsLoading drive the loading display and it has
    /// to be set before the first activation.
    /// </summary>
    private BitlockerDashboardConfigurationViewModel _parent;
    private BindableCollection<BitlockerPolicyModel> _bitlockerPolicies;
    private BitlockerPolicyModel _selectedPolicy;

    public PolicySettingsViewModel()
    {
        IsLoaded = false;
        TreeItems = new BindableCollection<BitlockerDashboardCustomerTreeItem>();
        BitlockerPolicies = new BindableCollection<BitlockerPolicyModel>();
        // Commands are created in the constructor so they exist before the view binds to them.
        InitiateCommands();
    }

    #region Properties

    public BindableCollection<BitlockerDashboardCustomerTreeItem> TreeItems
    {
        get => _treeItems;
        set => Set(ref _treeItems, value);
    }

    public TreeItemViewModel SelectedTreeItem
    {
        get => _selectedTreeItem;
        set => Set(ref _selectedTreeItem, value);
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

    public BindableCollection<BitlockerPolicyModel> BitlockerPolicies
    {
        get => _bitlockerPolicies;
        set => Set(ref _bitlockerPolicies, value);
    }

    /// <summary>
    /// DoNotWire keeps a container doing property injection from filling this property when the
    /// view model is resolved.
    /// </summary>
    [DoNotWire]
    public BitlockerPolicyModel SelectedPolicy
    {
        get => _selectedPolicy;
        set => Set(ref _selectedPolicy, value);
    }

    public ICommand AddPolicyCommand { get; set; }

    public ICommand SavePolicyCommand { get; set; }

    public ICommand DeletePolicyCommand { get; set; }

    public ICommand ResetPolicyToDefaultCommand { get; set; }

    #endregion

    /// <summary>
    /// The two actions that call the service use AsyncCommand so they can await it; add and reset
    /// are synchronous DelegateCommands.
    /// </summary>
    private void InitiateCommands()
    {
        AddPolicyCommand = new DelegateCommand(AddPolicy);
        ResetPolicyToDefaultCommand = new DelegateCommand(RestorePolicyDefault);
        SavePolicyCommand = new AsyncCommand(SavePolicy);
        DeletePolicyCommand = new AsyncCommand(DeletePolicy);
    }

    public void Initialize(BitlockerDashboardConfigurationViewModel parent)
    {
        _parent = parent;
    }

    protected override async Task OnActivateAsync(CancellationToken token)
    {
        if (IsLoaded)
        {
            return;
        }

        // The loading flag is cleared as soon as the data has arrived, before the tree and grid
        // are built from it.
        _parent.WaitContent = LocalizedStrings.LadeDaten;
        _parent.IsLoading = true;
        await LoadData();
        _parent.IsLoading = false;
        await CreateTree();
        CreateGrid();
    }


    /// <summary>
    /// Filled by LoadData and read by CreateTree, FilterTree and CreateGrid; they stay as fetched,
    /// so each search rebuilds from the same lists.
    /// </summary>
    private List<CustomerPreviewDTO> _customers;
    private List<CustomerSiteDTO> _customerSites;
    private List<AssetManagementBitlockerPolicyDTO> _bitlockerPolicyData;

    /// <summary>
    /// Three requests run one after another with empty filters for sites and policies, and only
    /// Data is kept from each result.
    /// </summary>
    private async Task LoadData()
    {
        Result<List<CustomerPreviewDTO>> customerResult =
            await IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys();
        _customers = customerResult.Data;

        Result<List<CustomerSiteDTO>> customerSitesResult =
            await IoC.Get<ICustomerSiteService>().GetCustomerSites(new CustomerSiteFilter());
        _customerSites = customerSitesResult.Data;

        Result<List<AssetManagementBitlockerPolicyDTO>> bitlockerPolicyresult =
            await IoC.Get<IAssetManagementBitlockerService>()
                .GetBitlockerPoliciesByFilter(new AssetManagementBitlockerPolicyFilter());
        _bitlockerPolicyData = bitlockerPolicyresult.Data;

        IsLoaded = true;
    }

    private async Task CreateTree()
    {
        // Clearing first lets each search rebuild from scratch instead of appending duplicates.
        TreeItems.Clear();

        List<Task> tasks = new List<Task>();
        foreach (CustomerPreviewDTO customerPreview in _customers)
        {
            // Each item is inserted by DisplayText as soon as its Initialize starts; WhenAll then
            // waits for all initialisations together.
            BitlockerDashboardCustomerTreeItem customerTreeItem = IoC.Get<BitlockerDashboardCustomerTreeItem>();
            tasks.Add(customerTreeItem.Initialize(customerPreview, _customerSites));
            TreeItems.AddSorted(customerTreeItem, x => x.DisplayText);
        }

        await Task.WhenAll(tasks);
    }

    public void ClearSearchText()
    {
        // Null goes through the setter and rebuilds the full tree, and FilterTree returns at once
        // for null or whitespace.
        SearchText = null;
    }

    /// <summary>
    /// Rebuild first, because FilterTree removes items for good and a widened search must see the
    /// full tree again.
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
            // ToList copies let the loops remove items without changing the collection being
            // enumerated.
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

            // A customer is kept if it matches or still has a site, so "Acme" stays while "Berlin"
            // remains under it.
            if (!customerTreeItem.DisplayText.ToLower().Contains(SearchText.ToLower()) &&
                customerTreeItem.Children.IsEmpty())
            {
                TreeItems.Remove(customerTreeItem);
            }
        }
    }

    /// <summary>
    /// BitlockerPolicies is not cleared here; the IsLoaded guard in OnActivateAsync keeps this from
    /// running twice, and sorted insertion by Name keeps the grid alphabetical.
    /// </summary>
    private void CreateGrid()
    {
        foreach (AssetManagementBitlockerPolicyDTO bitlockerPolicyDto in _bitlockerPolicyData)
        {
            BitlockerPolicyModel bitlockerPolicy = new BitlockerPolicyModel(bitlockerPolicyDto);
            BitlockerPolicies.AddSorted(bitlockerPolicy, x => x.Name);
        }
    }

    /// <summary>
    /// Uses the same defaults as RestorePolicyDefault and does not set I3D, so the entry is new
    /// until SavePolicy copies an id back.
    /// </summary>
    private void AddPolicy()
    {
        BitlockerPolicyModel bitlockerPolicy = new BitlockerPolicyModel()
        {
            Name = LocalizedStrings.OhneName,
            Description = LocalizedStrings.OhneName,
            Action = BitlockerPolicyAction.EncryptSaveAndRecovery,
            ProtectionKind = BitlockerPolicyProtectionKind.Tpm,
            FallbackPassphrase = false,
            Algorithm = BitlockerPolicyAlgortihm.Aes256,
            VolumesToEncrypt = BitlockerPolicyVolumesToEncrypt.All,
            SaveRecoveryToAd = false,
            AutoTpm = false,
            CreateBitlockerPartition = true,
            RestartAfterCreatePartition = false,
            DoHardwareTest = true
        };
        // Appended at the end rather than sorted, and selected so it becomes the policy that save,
        // reset and delete act on.
        BitlockerPolicies.Add(bitlockerPolicy);
        SelectedPolicy = bitlockerPolicy;
    }

    /// <summary>
    /// SelectedPolicy must be set; it is sent as a one-element list and the service returns the
    /// saved entries.
    /// </summary>
    private async Task SavePolicy()
    {
        AssetManagementBitlockerPolicyDTO entryToSave = SelectedPolicy.ToDto();
        Result<List<AssetManagementBitlockerPolicyDTO>> result =
            await IoC.Get<IAssetManagementBitlockerService>().SaveOrUpdateBitlockerPolicies(entryToSave.ObjectToList());

        // On error the message format receives a line break and the service message, and
        // SelectedPolicy keeps its current I3D.
        if (result.IsError)
        {
            IoC.Get<IMessageManager>().ShowError(
                string.Format(LocalizedStrings.PolicySettingsViewModel_SavePolicy_BeimSpeichernDerRichtlinieIstEinFehlerAufgetreten01,
                    global::System.Environment.NewLine, result.Message), LocalizedStrings.Fehler);
            return;
        }

        // Only the returned I3D is copied back, so a newly added policy gets its id and later
        // saves and deletes reach the stored record; other fields stay as edited.
        var savedDto = result.Data.FirstOrDefault();
        BitlockerPolicyModel savedModel = new BitlockerPolicyModel(savedDto);
        SelectedPolicy.I3D = savedModel.I3D;
    }

    private async Task DeletePolicy()
    {
        // Confirmation comes first; any answer other than Yes leaves both the list and the store
        // untouched.
        MessageBoxResult answer = IoC.Get<IMessageManager>().Show(
            string.Format(LocalizedStrings.PolicySettingsViewModel_DeletePolicy_WollenSieWirklichDieRichtlinie0Löschen,
                SelectedPolicy.Name),
            LocalizedStrings.PolicySettingsViewModel_DeletePolicy_RichtlinieLöschen, MessageBoxButton.YesNo, MessageBoxImage.Question);

        if (answer == MessageBoxResult.Yes)
        {
            // With I3D 0 the service is skipped and the policy is only removed from the list.
            if (SelectedPolicy.I3D != 0)
            {
                Result result = await IoC.Get<IAssetManagementBitlockerService>()
                    .DeleteBitlockerPoliciesByFilter(new AssetManagementBitlockerPolicyFilter()
                    {
                        I3Ds = SelectedPolicy.I3D.ObjectToList()
                    });

                // On failure the format arguments are line break, service message and policy name,
                // and the policy stays in the list and selected.
                if (result.IsError)
                {
                    IoC.Get<IMessageManager>().ShowError(
                        string.Format(LocalizedStrings.PolicySettingsViewModel_DeletePolicy_BeimLöschenDerRichtlinie2IstEinFehlerAufgetreten01, global::System.Environment.NewLine, result.Message,
                            SelectedPolicy.Name), LocalizedStrings.Fehler);
                    return;
                }
            }

            // The success message is shown before removal, while SelectedPolicy still holds the
            // name it formats.
            IoC.Get<IMessageManager>().Show(
                string.Format(LocalizedStrings.PolicySettingsViewModel_DeletePolicy_DieRichtlinie0WurdeErfolgreichGelöscht, SelectedPolicy.Name));
            // Selection is cleared after removal so the commands no longer act on the removed
            // model.
            BitlockerPolicies.Remove(SelectedPolicy);
            SelectedPolicy = null;
        }
    }

    /// <summary>
    /// Restores the same defaults AddPolicy uses but leaves I3D alone, so the entry stays tied to
    /// its stored record; nothing is persisted until SavePolicy runs.
    /// </summary>
    private void RestorePolicyDefault()
    {
        SelectedPolicy.Name = LocalizedStrings.OhneName;
        SelectedPolicy.Description = LocalizedStrings.OhneName;
        SelectedPolicy.Action = BitlockerPolicyAction.EncryptSaveAndRecovery;
        SelectedPolicy.ProtectionKind = BitlockerPolicyProtectionKind.Tpm;
        SelectedPolicy.FallbackPassphrase = false;
        SelectedPolicy.Algorithm = BitlockerPolicyAlgortihm.Aes256;
        SelectedPolicy.VolumesToEncrypt = BitlockerPolicyVolumesToEncrypt.All;
        SelectedPolicy.SaveRecoveryToAd = false;
        SelectedPolicy.AutoTpm = false;
        SelectedPolicy.CreateBitlockerPartition = true;
        SelectedPolicy.RestartAfterCreatePartition = false;
        SelectedPolicy.DoHardwareTest = true;
    }
}
