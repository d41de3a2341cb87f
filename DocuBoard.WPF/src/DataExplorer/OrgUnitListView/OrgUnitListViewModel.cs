using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.OrgUnits;

namespace DocuBoard.WPF.Views.DataExplorer.OrgUnitListView
{
    /// <summary>
    /// Content of an org unit node: the unit's items as the tree holds them; choosing one selects
    /// its node.
    /// </summary>
    public class OrgUnitListViewModel : Screen, IHandle<OrgUnitChangedEvent>
    {
        private readonly IAssetMangementOrgUnitServerService _orgUnitService;
        private readonly IEventAggregator _eventAggregator;
        private readonly OrgUnitTreeItemViewModel _treeItem;
        private TreeItemViewModel _selectedItem;

        public OrgUnitListViewModel(IAssetMangementOrgUnitServerService orgUnitService, BindableCollection<TreeItemViewModel> items, IEventAggregator eventAggregator, OrgUnitTreeItemViewModel treeItem)
        {
            _orgUnitService = orgUnitService;
            _eventAggregator = eventAggregator;
            _treeItem = treeItem;
            Items = items;
        }

        public BindableCollection<TreeItemViewModel> Items { get; }

        public TreeItemViewModel SelectedItem
        {
            get => _selectedItem;
            set => Set(ref _selectedItem, value);
        }

        protected override Task OnInitializeAsync(CancellationToken cancellationToken)
        {
            DisplayName = $"{LocalizedStrings.OrgUnitListViewModel_OnInitialize_Organisation}: {_treeItem.OrgUnit.Name}";
            _eventAggregator.SubscribeOnUIThread(this);
            return Task.CompletedTask;
        }

        protected override Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
        {
            if (close)
                _eventAggregator.Unsubscribe(this);
            return Task.CompletedTask;
        }

        public void ShowItem()
        {
            if (SelectedItem != null)
                SelectedItem.IsSelected = true;
        }

        public Task HandleAsync(OrgUnitChangedEvent message, CancellationToken cancellationToken)
        {
            if (message.OrgUnit != null && message.OrgUnit.I3D == _treeItem.OrgUnit.I3D)
                DisplayName = $"{LocalizedStrings.OrgUnitListViewModel_OnInitialize_Organisation}: {message.OrgUnit.Name}";
            return Task.CompletedTask;
        }
    }
}
