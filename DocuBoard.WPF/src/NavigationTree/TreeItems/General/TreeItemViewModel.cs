/*
 * Base class for navigation tree nodes. It holds the children, context menu, status icons and
 * flags, and supplies a default grid content built from Data, Columns and AdditionalData. Adding a
 * node to Children wires it up with this node as Parent and the current NavigationTree. Setting
 * NavigationTree passes it down to the children that already exist. Expanding a node loads the
 * data of its direct children once, with at most four child loads running at a time across all
 * nodes; a failed load is recorded on the child instead of being thrown.
 * ForceLoadAllChildrenRecursive loads the whole subtree one child at a time. Selecting a node
 * reports it to the NavigationTree and expands its parent, which in turn expands its own parent.
 */
using System.Collections.Generic;
using System.Linq;
using DocuBoard.Logging;
using System.Threading.Tasks;
using DocuBoard.WPF.Views.DataExplorer;
using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Mvvm.Native;
using System.Collections.Specialized;
using System.Threading;
using Caliburn.Micro;
using Castle.Core;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Abstractions.ContextMenu;
using Microsoft.VisualStudio.Threading;

using System.Windows;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.General
{
    public abstract class TreeItemViewModel : PropertyChangedBase, IProvideContentToDisplay
    {
        /// <summary>
        /// Static images shared by every node and created once in the static constructor.
        /// </summary>
        protected static BitmapImage Lock;

        protected static BitmapImage UnlockedGray;
        protected static BitmapImage RmmAgentImage;
        protected static BitmapImage RmmAgentImageOffline;

        public DynamicHeader Header { get; } = new DynamicHeader();

        protected readonly IEventAggregator _eventAggregator;
        private BindableCollection<TreeItemViewModel> _children;
        private BindableCollection<MenuItemViewModel> _contextMenu;
        /// <summary>
        /// True once this node's children have loaded their data; ForceChildrenLoadData and
        /// ForceLoadAllChildrenRecursive use it to avoid loading a second time.
        /// </summary>
        protected bool _dataLoaded;
        private ImageSource _image;
        private ImageSource _imageMaintenance;
        private bool _isError;
        private Exception _isErrorException;
        private bool _isExpanded;
        private bool _isSelected;
        private bool _isWorking;
        private BasicNavigationTreeViewModel _navigationTree;
        private TreeItemViewModel _parent;
        /// <summary>
        /// Replaced on each DoWork call; its token is handed to the running action.
        /// </summary>
        private CancellationTokenSource _tokenSource;

        private ImageSource _bitLockerImage;
        private ImageSource _agentImage;

        private ImageSource _rebootRequiredImage;
        
        private bool _hasSupRemo;
        private bool _hasSupRemoConfig;
        private bool _hasSupRemoUninstall;
        private bool _hasSupRemoRepair;
        private Visibility _gdataVisibility;
        private ImageSource _gdataIcon;
        private bool _hasServiceMode;

        public abstract string DisplayText { get; }

        /// <summary>
        /// A frozen BitmapImage can be read from any thread and shared by many bindings.
        /// </summary>
        static TreeItemViewModel()
        {
            Lock = new BitmapImage(ResourceLinks.Lock);
            RmmAgentImage = new BitmapImage(ResourceLinks.Zenvirix);
            RmmAgentImageOffline = new BitmapImage(ResourceLinks.ZenvirixOffline);
            Lock.Freeze();
            UnlockedGray = new BitmapImage(ResourceLinks.UnlockedLightGray);
            UnlockedGray.Freeze();
        }

        protected TreeItemViewModel(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            // Assigned through the private setter so that ChildrenChanged is attached to the
            // collection.
            Children = new BindableCollection<TreeItemViewModel>();
            ContextMenu = new BindableCollection<MenuItemViewModel>();

            GdataVisibility = Visibility.Collapsed;

            AllowContentToChange = true;

            // Listens to its own notifications; see OnBasePropertyChanged.
            PropertyChanged += OnBasePropertyChanged;
        }

        private Visibility _bitLockerVisibility = Visibility.Collapsed;
        private Visibility _agentVisibility = Visibility.Collapsed;

        /// <summary>
        /// Data that should be used to show a grid of data in the ui
        /// </summary>
        public virtual IList<object> Data { get; protected set; }

        /// <summary>
        /// Columns that should be used to show the grid of data in the ui
        /// </summary>
        public virtual DisplayColumn[] Columns { get; protected set; }

        /// <summary>
        /// Content that is shown when the tree item is selected, defaults to <see cref="DynamicGridViewModel"/>and <see cref="Columns"/> and <see cref="Data"/>
        /// </summary>
        public virtual object ContentViewModel
        {
            // A new DynamicGridViewModel is built on every read. A null Data gives an empty grid
            // instead of failing.
            get => new DynamicGridViewModel(Columns, DetailsRequested, AdditionalData)
            {
                Items = new BindableCollection<object>(Data ?? new List<object>()), Header = Header
            };
            // Values assigned here are discarded; subclasses override the getter to supply
            // different content.
            protected set { }
        }

        public virtual string DynamicGridHeader { get; set; }
        
        /// <summary>
        /// If true, the dynamic grid will be asked for new display options.
        /// This can make sense for the DNS list, because the grid is per DNS zone and we want to always have the correct setting for each (especially when they are changed via the navigation tree)
        /// </summary>
        public bool AllowContentToChange { get; set; }

        /// <summary>
        /// Additional data that should be passed to the dynamic grid, e.g. additional buttons or so
        /// </summary>
        public virtual Dictionary<string, object> AdditionalData { get; protected set; }

        public ImageSource Image
        {
            get => _image;
            // The image is frozen when it allows it, so an image created off the UI thread can
            // still be bound.
            set
            {
                _image = value;
                if (_image?.CanFreeze ?? false)
                {
                    _image?.Freeze();
                }
                NotifyOfPropertyChange(() => Image);
            }
        }

        [DoNotWire]
        public BasicNavigationTreeViewModel NavigationTree
        {
            get => _navigationTree;
            set
            {
                _navigationTree = value;
                // Only the existing children are updated here; children added later get the tree
                // from ChildrenChanged.
                Children.ForEach(x => x.NavigationTree = _navigationTree);
                NotifyOfPropertyChange(() => NavigationTree);
            }
        }

        public Visibility BitLockerVisibility
        {
            get => _bitLockerVisibility;
            set
            {
                _bitLockerVisibility = value;
                NotifyOfPropertyChange(() => BitLockerVisibility);
            }
        }

        public ImageSource BitLockerImage
        {
            get => _bitLockerImage;
            set
            {
                _bitLockerImage = value;
                NotifyOfPropertyChange(() => BitLockerImage);
            }
        }

        public Visibility AgentVisibility
        {
            get => _agentVisibility;
            set
            {
                _agentVisibility = value;
                NotifyOfPropertyChange(() => AgentVisibility);
            }
        }

        public ImageSource AgentImage
        {
            get => _agentImage;
            set
            {
                _agentImage = value;
                NotifyOfPropertyChange(() => AgentImage);
            }
        }

        public Visibility GdataVisibility
        {
            get => _gdataVisibility;
            // Set raises the notification only when the value actually changes.
            set => Set(ref _gdataVisibility, value);
        }

        public ImageSource GdataIcon
        {
            get => _gdataIcon;
            set => Set(ref _gdataIcon, value);
        }

        public ImageSource RebootRequiredImage
        {
            get => _rebootRequiredImage;
            set
            {
                _rebootRequiredImage = value;
                NotifyOfPropertyChange(() => RebootRequiredImage);
            }
        }

        public bool HasSupRemoConfig
        {
            get => _hasSupRemoConfig;
            set => Set(ref _hasSupRemoConfig, value);
        }

        public bool HasSupRemo
        {
            get => _hasSupRemo;
            set => Set(ref _hasSupRemo, value);
        }

        public bool HasSupRemoUninstall
        {
            get => _hasSupRemoUninstall;
            set => Set(ref _hasSupRemoUninstall, value);
        }

        public bool HasSupRemoRepair
        {
            get => _hasSupRemoRepair;
            set => Set(ref _hasSupRemoRepair, value);
        }

        public bool HasServiceMode
        {
            get => _hasServiceMode;
            set => Set(ref _hasServiceMode, value);
        }
        


        public virtual string ToolTip => null;
        public virtual string Description { get; set; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                // Set returns true only on a real change, so setting true again triggers no
                // reload, and collapsing does nothing beyond storing the value. Expanding the
                // parent repeats this step upward until the root or an already expanded ancestor.
                if (Set(ref _isExpanded, value) && IsExpanded)
                {
                    if (Parent != null && !Parent.IsExpanded)
                    {
                        Parent.IsExpanded = true;
                    }

                    //only if we expand a node we will query the childs, that are currently still unknown
                    ForceChildrenLoadData().Forget();
                }
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // OnIsSelected runs before the parent is expanded, so the tree learns of the
                // selection first. Deselecting only stores the value.
                if (Set(ref _isSelected, value) && IsSelected)
                {
                    OnIsSelected();

                    if (Parent != null && !Parent.IsExpanded)
                    {
                        Parent.IsExpanded = true;
                    }
                }
            }
        }

        public bool IsError
        {
            get => _isError;
            protected set
            {
                _isError = value;
                NotifyOfPropertyChange(() => IsError);
            }
        }

        public Exception IsErrorException
        {
            get => _isErrorException;
            protected set
            {
                _isErrorException = value;
                NotifyOfPropertyChange(() => IsErrorException);
            }
        }

        public bool IsWorking
        {
            get => _isWorking;
            protected set
            {
                _isWorking = value;
                NotifyOfPropertyChange(() => IsWorking);
            }
        }

        public string IsWorkingText { get; protected set; }

        protected virtual void OnIsSelected()
        {
            // A node that is not yet attached to a tree does not report its selection.
            if (NavigationTree == null)
                return;

            NavigationTree.SelectedTreeItemViewModel = this;
        }

        public TreeItemViewModel Parent
        {
            get => _parent;
            private set => Set(ref _parent, value);
        }

        public BindableCollection<TreeItemViewModel> Children
        {
            get => _children;
            private set
            {
                // The handler moves from the old collection to the new one, so only the current
                // collection wires up added children.
                var oldChildren = _children;
                if (Set(ref _children, value))
                {
                    if (Children != null)
                        Children.CollectionChanged += ChildrenChanged;

                    if (oldChildren != null)
                        oldChildren.CollectionChanged -= ChildrenChanged;
                }
            }
        }

        public BindableCollection<MenuItemViewModel> ContextMenu
        {
            get => _contextMenu;
            set => Set(ref _contextMenu, value);
        }

        public Progress<string> Progress { get; private set; }

        public ImageSource ImageMaintenance
        {
            get => _imageMaintenance;
            set => Set(ref _imageMaintenance, value);
        }

        public virtual Task LoadData()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns at once if this node is already working. The action runs on the thread pool with
        /// the token and Progress. The continuation clears IsWorking and then calls GetResult, so
        /// exceptions from the action reach the awaiting caller; only TaskCanceledException is
        /// caught here.
        /// </summary>
        protected internal async Task DoWork(Action<CancellationToken, System.IProgress<string>> action)
        {
            if (IsWorking) return;

            IsWorking = true;
            try
            {
                _tokenSource = new CancellationTokenSource();
                await Task.Run(new Action(() => { action.Invoke(_tokenSource.Token, Progress); }))
                    .ContinueWith(t => { IsWorking = false; t.GetAwaiter().GetResult(); });
            }
            catch (TaskCanceledException)
            {
                IsWorking = false;
            }
        }

        public T GetParent<T>() where T : TreeItemViewModel
        {
            // The search starts with this node itself: a node that is already a T returns itself.
            // It returns null when no ancestor is a T.
            TreeItemViewModel viewModel = this;
            while (viewModel != null)
            {
                if (viewModel is T)
                    break;

                viewModel = viewModel.Parent;
            }
            return (viewModel as T);
        }

        public IEnumerable<T> GetSelfOrChildren<T>() where T : TreeItemViewModel
        {
            // Yields lazily in depth-first pre-order, each node before its descendants.
            if (this is T s)
                yield return s;

            foreach (TreeItemViewModel treeItemViewModel in Children)
                foreach (T result in treeItemViewModel.GetSelfOrChildren<T>())
                    yield return result;
        }

        /// <summary>
        /// CLick in the data grid on a row
        /// </summary>
        /// <param name="data"></param>
        public virtual void DetailsRequested(object data)
        {
        }

        /// <summary>
        /// Forces load of all unloaded children, but only one level deep
        /// </summary>
        /// <returns></returns>
        protected async Task ForceChildrenLoadData()
        {
            // IsWorking is set even when the data is already loaded, and it is cleared again right
            // after.
            IsWorking = true;
            if (!_dataLoaded)
            {
                // Every child load starts at once, but the shared semaphore lets only four run
                // LoadData at a time.
                var children = Children.Select(LoadChildDataThrottled).ToArray();

                // LoadChildDataThrottled catches the exceptions from LoadData, so WhenAll
                // completes even if some children fail, and _dataLoaded is still set.
                await Task.WhenAll(children);
                _dataLoaded = true;
            }
            IsWorking = false;
        }

        /// <summary>
        /// Static, so the limit of four applies to the whole application, not to each node.
        /// </summary>
        private static readonly SemaphoreSlim _childLoadThrottle = new SemaphoreSlim(4);

        private const int MaxConcurrentChildLoads = 4;
        private static async Task LoadChildDataThrottled(TreeItemViewModel child)
        {
            // A child waits for a free slot before it is marked as working. The finally block
            // returns the slot even when LoadData throws.
            await _childLoadThrottle.WaitAsync();
            child.IsWorking = true;

            try
            {
                await child.LoadData();
            }
            catch (Exception ex)
            {
                child.IsError = true;
                child.IsErrorException = ex;
                DocuBoardLogging.DocuBoardUiLogger.Error("Error occured while trying to refresh '" + child.DisplayText + "'", ex);
            }
            finally
            {
                child.IsWorking = false;
                _childLoadThrottle.Release();
            }
        }

        public async Task ForceLoadAllChildrenRecursive()
        {
            // Skipped when the data is already loaded or a load is in progress on this node.
            if (_dataLoaded || IsWorking)
            {
                return;
            }

            IsWorking = true;

            // Children are loaded one after another, each with its whole subtree before the next
            // sibling starts.
            foreach (var child in Children)
            {
                child.IsWorking = true;
                try
                {
                    await child.LoadData(); //load data of the child
                    await child.ForceLoadAllChildrenRecursive(); //load data of the children of the child
                }
                catch (Exception ex)
                {
                    // A child whose LoadData throws also skips its own recursive load; the error
                    // is logged and the loop moves on to the next sibling.
                    child.IsWorking = false;
                    child.IsError = true;
                    child.IsErrorException = ex;
                    DocuBoardLogging.DocuBoardUiLogger.Error("Error occured while trying to refresh '" + child.DisplayText + "'", ex);
                }
                // Cleared after both success and failure.
                child.IsWorking = false;
            }

            _dataLoaded = true;
            IsWorking = false;
        }

        private void ChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Removals and resets carry no NewItems; only added or replaced items are wired up.
            if (e.NewItems == null)
                return;

            foreach (TreeItemViewModel newItem in e.NewItems.OfType<TreeItemViewModel>())
            {
                newItem.NavigationTree = NavigationTree;
                newItem.Parent = this;
            }
        }

        private void OnBasePropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == nameof(ContentViewModel))
            {
                NotifyOfPropertyChange(() => ContentViewModel);
            }
        }
    }
}
