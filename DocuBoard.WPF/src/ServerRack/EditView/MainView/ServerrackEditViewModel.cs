/*
 * Edits one server rack: the rack's slot items and a three-level tree of categories, manufacturers
 * and templates are loaded in parallel from IServerRackService when the screen activates.
 * Initialize must run first, because both loads and ServerRackId read ServerRack. The category,
 * manufacturer and template lists are cached in fields, and CreateTree builds the tree from them,
 * with each level sorted by display text. The add, edit and delete commands act on
 * SelectedTreeItem: they show a dialog or a confirmation, change the tree and the cached lists,
 * and call the service. Changing SearchText rebuilds the tree from the cache and prunes it, and an
 * empty search reloads everything from the service.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DevExpress.Mvvm;
using DocuBoard.Common.Enums;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.GeneralItemsTreeSettings;
using DocuBoard.WPF.Views.ServerRack.EditView.Tree;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.ServerRack;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.ServerRack.EditView.MainView
{
    /// <summary>
    /// Caliburn Screen; each property below that calls Set raises change notification only when the
    /// value differs, so bindings refresh.
    /// </summary>
    public class ServerrackEditViewModel : Screen
    {
        /// <summary>
        /// Shows the load and save errors returned by the service; the delete confirmations use
        /// MessageBox directly instead.
        /// </summary>
        private readonly IMessageManager _messageManager;

        private ObservableCollection<ServerRackCategoryTreeItemViewModel> _serverRackTreeItems;
        /// <summary>
        /// Must be set through Initialize before activation, since LoadServerRackItemData filters
        /// by its I3D.
        /// </summary>
        public ServerRackDTO ServerRack
        {
            get
            {
                return _serverRack;
            }

            set
            {
                Set(ref _serverRack, value);
            }
        }

        /// <summary>
        /// Built from the type name, rack name and I3D with no separator before the name, e.g. Name
        /// "R1" and I3D 7 give "ServerRackDTOR1.7".
        /// </summary>
        public string ServerRackId { get; set; }

        public TreeItemViewModel TreeItemViewModel { get; set; }

        private ServerRackItemModel _selectedItem;

        public ServerRackItemModel SelectedItem
        {
            get
            {
                return _selectedItem;
            }

            set
            {
                Set(ref _selectedItem, value);
            }
        }

        private ServerRackDTO _serverRack;

        private ObservableCollection<ServerRackItemModel> _slotItems;

        /// <summary>
        /// LoadServerRackItemData replaces the whole collection rather than mutating it, so the
        /// setter's notification is what refreshes the view.
        /// </summary>
        public ObservableCollection<ServerRackItemModel> SlotItems
        {
            get
            {
                return _slotItems;
            }
            set => Set(ref _slotItems, value);
        }

        public ObservableCollection<ServerRackCategoryTreeItemViewModel> ServerRackTreeItems
        {
            get => _serverRackTreeItems;
            set => Set(ref _serverRackTreeItems, value);
        }

        private object _selectedTreeItem;

        /// <summary>
        /// Typed as object because the tree holds three different item view models; each command
        /// pattern-matches it and does nothing when the selection is of another level or null.
        /// </summary>
        public object SelectedTreeItem
        {
            get => _selectedTreeItem;
            set => Set(ref _selectedTreeItem, value);
        }

        private string _searchText;

        public string SearchText
        {
            get
            {
                return _searchText;
            }

            // Every assignment, including the null from ClearSearchText, runs DoSearch; its task
            // is not awaited, so the setter returns while a rebuild or service reload may still be
            // running.
            set
            {
                Set(ref _searchText, value);
                DoSearch();
            }
        }

        /// <summary>
        /// Cached results of the last successful LoadTreeControl; CreateTree rebuilds only from
        /// these, so the add and delete commands keep them in step with the tree, or a later search
        /// would show stale nodes. They stay null until the first load succeeds, which is why the
        /// commands use ?. on them.
        /// </summary>
        private List<ServerRackTreeCategoryDTO> _treeCategories;

        private List<ServerRackTreeManufacturerDTO> _treeManufacturer;

        private List<ServerRackTreeTemplateDTO> _treeTemplates;

        private bool _isTemplatesLoading;


        /// <summary>
        /// Busy text shown while IsTemplatesLoading is true; it is set at the start of each
        /// LoadTreeControl.
        /// </summary>
        private string _templateLoadingWaitContent;

        public string TemplateLoadingWaitContent
        {
            get => _templateLoadingWaitContent;
            set => Set(ref _templateLoadingWaitContent, value);
        }

        public bool IsTemplatesLoading
        {
            get => _isTemplatesLoading;
            set => Set(ref _isTemplatesLoading, value);
        }

        public ICommand AddNewCategoryCommand { get; set; }
        public ICommand EditCategoryCommand { get; set; }
        public ICommand DeleteCategoryCommand { get; set; }
        public ICommand AddNewManufacturerCommand { get; set; }
        public ICommand EditManufacturerCommand { get; set; }
        public ICommand DeleteManufacturerCommand { get; set; }
        public ICommand AddNewTemplateCommand { get; set; }
        public ICommand EditTemplateCommand { get; set; }
        public ICommand DeleteTemplateCommand { get; set; }
        public ICommand ClearSearchTextCommand { get; set; }


        /// <summary>
        /// The tree collection is created here, not on load, so CreateTree and the commands can
        /// Clear and add to it before any data arrives.
        /// </summary>
        public ServerrackEditViewModel(IMessageManager messageManager)
        {
            _messageManager = messageManager;

            ServerRackTreeItems = new ObservableCollection<ServerRackCategoryTreeItemViewModel>();
            InitiateCommands();
        }

        /// <summary>
        /// Only stores state; no data is fetched here, since loading happens in OnActivateAsync.
        /// </summary>
        public Task Initialize(ServerRackDTO serverRack, TreeItemViewModel treeItemViewModel)
        {
            ServerRack = serverRack;
            ServerRackId = nameof(ServerRackDTO) + ServerRack.Name + "." + ServerRack.I3D;

            TreeItemViewModel = treeItemViewModel;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Asks the service for the items of this one rack by putting its I3D in a single-element
        /// list filter. On error the message is appended to a localized prefix and SlotItems is
        /// left as it was; otherwise each returned item is wrapped in a ServerRackItemModel.
        /// </summary>
        public async Task LoadServerRackItemData()
        {
            var serverRackItemData = await IoC.Get<IServerRackService>().GetServerRackItems(new ServerRackItemFilter()
            {
                ServerRackI3Ds = ServerRack.I3D.ObjectToList()
            });

            if(serverRackItemData.IsError)
            {
                _messageManager.ShowError(DocuBoard.WPF.Resources.LocalizedStrings.ServerrackEditViewModel_LoadServerRackItemData_Die + serverRackItemData.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            List<ServerRackItemModel> slotItems = new List<ServerRackItemModel>();
            foreach(var serverRackItem in serverRackItemData.Data)
            {
                ServerRackItemModel model = new ServerRackItemModel(serverRackItem);
                slotItems.Add(model);
            }

            SlotItems = new ObservableCollection<ServerRackItemModel>(slotItems);
        }

        /// <summary>
        /// The three service calls start before the first await, so they run concurrently; after
        /// WhenAll every Result is complete and reading it does not block.
        /// </summary>
        private async Task LoadTreeControl()
        {
            TemplateLoadingWaitContent = DocuBoard.WPF.Resources.LocalizedStrings.ServerrackEditViewModel_LoadTreeControl_Dieö_Datenwerdengeladen;
            IsTemplatesLoading = true;
            var categories = IoC.Get<IServerRackService>().GetServerRackTreeCategories(new ServerRackTreeCategoryFilter());
            var manufacturer = IoC.Get<IServerRackService>().GetServerRackTreeManufacturer(new ServerRackTreeManufacturerFilter());
            var templates = IoC.Get<IServerRackService>().GetServerRackTreeTemplates(new ServerRackTreeTemplateFilter());

            await Task.WhenAll(categories, manufacturer, templates);

            // Errors are checked in the order categories, manufacturers, templates; only the first
            // error is shown, and on any error the cached lists and the tree stay untouched.
            if(categories.Result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.ServerrackEditViewModel_Error_LoadCategories + categories.Result.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if(manufacturer.Result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.ServerrackEditViewModel_Error_LoadManufacturers + manufacturer.Result.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;

            }

            if(templates.Result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.ServerrackEditViewModel_Error_LoadTemplates + templates.Result.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;

            }

            // All three caches are replaced together only after every call succeeded, so
            // CreateTree never sees lists from different loads.
            _treeCategories = categories.Result.Data;
            _treeManufacturer = manufacturer.Result.Data;
            _treeTemplates = templates.Result.Data;

            CreateTree();
            IsTemplatesLoading = false;

        }

        /// <summary>
        /// Rebuilds the tree from the cached lists: manufacturers are matched to a category by
        /// CategoryI3D and templates to a manufacturer by ManufacturerI3D. An entry whose parent id
        /// matches no cached entry does not appear anywhere. For example, categories {1} and
        /// manufacturers with CategoryI3D 1 and 2 give one category node with one child.
        /// </summary>
        private void CreateTree()
        {
            ServerRackTreeItems.Clear();
            foreach(ServerRackTreeCategoryDTO category in _treeCategories)
            {
                var categoryTree = IoC.Get<ServerRackCategoryTreeItemViewModel>();
                categoryTree.Initialize(category);
                // AddSorted inserts by DisplayText, so each level stays ordered no matter what
                // order the service returns.
                ServerRackTreeItems.AddSorted(categoryTree, x => x.DisplayText);

                var manuFacturerWithCategory = _treeManufacturer.Where(x => x.CategoryI3D == category.I3D).ToList();
                foreach(var manufacturer in manuFacturerWithCategory)
                {
                    ServerRackManufacturerTreeItemViewModel manufacturerTree = IoC.Get<ServerRackManufacturerTreeItemViewModel>();
                    manufacturerTree.Initialize(manufacturer);
                    categoryTree.Children.AddSorted(manufacturerTree, x => x.DisplayText);

                    var templatesWithManufacturer = _treeTemplates.Where(x => x.ManufacturerI3D == manufacturer.I3D).ToList();
                    foreach(var template in templatesWithManufacturer)
                    {

                        ServerRackTemplateTreeItemViewModel templateTree = IoC.Get<ServerRackTemplateTreeItemViewModel>();
                        templateTree.Initialize(template);
                        manufacturerTree.Children.AddSorted(templateTree, x => x.DisplayText);
                    }
                }
            }
        }

        /// <summary>
        /// Slot items and tree load in parallel, and base activation runs only after both finish.
        /// </summary>
        protected override async Task OnActivateAsync(CancellationToken token)
        {
            await Task.WhenAll(LoadServerRackItemData(), LoadTreeControl());
            await base.OnActivateAsync(token);
        }


        private void InitiateCommands()
        {
            AddNewCategoryCommand = new AsyncCommand(AddNewCategory);
            EditCategoryCommand = new AsyncCommand(EditCategory);
            DeleteCategoryCommand = new AsyncCommand(DeleteCategory);
            AddNewManufacturerCommand = new AsyncCommand(AddNewManufacturer);
            EditManufacturerCommand = new AsyncCommand(EditManufacturer);
            DeleteManufacturerCommand = new AsyncCommand(DeleteManufacturer);
            AddNewTemplateCommand = new AsyncCommand(AddNewTemplate);
            EditTemplateCommand = new AsyncCommand(EditTemplate);
            // DeleteTemplate returns void, so it is wrapped in a DelegateCommand instead of an
            // AsyncCommand like the others.
            DeleteTemplateCommand = new DelegateCommand(DeleteTemplate);
            ClearSearchTextCommand = new AsyncCommand(ClearSearchText);
        }

        /// <summary>
        /// Passing null opens the dialog in create mode; the tree item is built only when the
        /// dialog returns true, and a null result counts as cancelled.
        /// </summary>
        public async Task AddNewCategory()
        {
            var viewModel = new ServerRackTreeCategoryEditViewModel(null);

            bool? result = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, WindowSettings.WithSize(350, 150, 350, 150).NoResize());

            if (result ?? false)
            {
                var category = IoC.Get<ServerRackCategoryTreeItemViewModel>();
                category.Initialize(new ServerRackTreeCategoryDTO()
                {
                    Name = viewModel.Category.Name
                });


                // The saved entity returned by the service replaces the local one so the tree item
                // carries the server's I3D, which later edits and deletes use. On an error the
                // message is shown and nothing is added.
                var resultSaving = await IoC.Get<IServerRackService>().SaveOrUpdateServerRackTreeCategories(category.Category.ObjectToList());

                // A save is treated as failed when the service reports an error or returns no
                // entity, e.g. an empty Data list.
                if (resultSaving.IsError || resultSaving.Data?.FirstOrDefault() == null)
                {
                    _messageManager.ShowError(resultSaving.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // The saved entity replaces the local one so the tree item carries the server's
                // I3D, which later edits, deletes and child lookups in CreateTree use.
                category.Category = resultSaving.Data.FirstOrDefault();
                _treeCategories?.Add(category.Category);
                ServerRackTreeItems.AddSorted(category, x => x.DisplayText);
            }
        }

        /// <summary>
        /// Needs a category selected; its I3D seeds the dialog, and the new manufacturer takes
        /// CategoryI3D from the dialog's result.
        /// </summary>
        public async Task AddNewManufacturer()
        {
            if (!(SelectedTreeItem is ServerRackCategoryTreeItemViewModel categoryTreeItemViewModel))
            {
                return;
            }

            int categoryI3D = categoryTreeItemViewModel.Category.I3D;

            var viewModel = new ServerRackTreeManufacturerEditViewModel(categoryI3D, null);

            WindowSettings settings = WindowSettings
                .WithSize(350, 150, 350, 150)
                .MaxSize(350, 150)
                .NoResize();

            bool? result = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, settings);

            if (result ?? false)
            {
                var manufacturer = IoC.Get<ServerRackManufacturerTreeItemViewModel>();
                manufacturer.Initialize(new ServerRackTreeManufacturerDTO()
                {
                    Name = viewModel.Manufacturer.Name,
                    CategoryI3D = viewModel.Manufacturer.CategoryI3D
                });
                // Same save pattern as AddNewCategory: the returned entity replaces the local one
                // before it is cached and added under the selected category.
                var resultSaving = await IoC.Get<IServerRackService>().SaveOrUpdateServerRackTreeManufacturer(manufacturer.Manufacturer.ObjectToList());

                if (resultSaving.IsError || resultSaving.Data?.FirstOrDefault() == null)
                {
                    _messageManager.ShowError(resultSaving.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                manufacturer.Manufacturer = resultSaving.Data.FirstOrDefault();
                _treeManufacturer?.Add(manufacturer.Manufacturer);
                categoryTreeItemViewModel.Children.AddSorted(manufacturer, x => x.DisplayText);
            }
        }

        /// <summary>
        /// Needs a manufacturer selected; the new template is attached under it, with
        /// ManufacturerI3D, slots and both images taken from the dialog's result.
        /// </summary>
        public async Task AddNewTemplate()
        {
            if (!(SelectedTreeItem is ServerRackManufacturerTreeItemViewModel manufacturerTreeItemViewModel))
            {
                return;
            }

            int categoryI3D = manufacturerTreeItemViewModel.Manufacturer.CategoryI3D;
            int manufacturerI3D = manufacturerTreeItemViewModel.Manufacturer.I3D;

            var viewModel = new ServerRackTreeTemplateEditViewModel(manufacturerI3D, null);

            bool? result = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, WindowSettings.WithSize(600, 325, 600, 325).MaxSize(800, 800).NoResize());

            if (result ?? false)
            {
                var template = IoC.Get<ServerRackTemplateTreeItemViewModel>();
                template.Initialize(new ServerRackTreeTemplateDTO()
                {
                    Name = viewModel.Template.Name,
                    ManufacturerI3D = viewModel.Template.ManufacturerI3D,
                    UsedSlots = viewModel.Template.UsedSlots,
                    Image = viewModel.Template.Image,
                    ImageRear = viewModel.Template.ImageRear
                });

                var resultSaving = await IoC.Get<IServerRackService>().SaveOrUpdateServerRackTreeTemplates(template.Template.ObjectToList());

                if (resultSaving.IsError || resultSaving.Data?.FirstOrDefault() == null)
                {
                    _messageManager.ShowError(resultSaving.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // The server copy carries the I3D that DeleteTemplate and EditTemplate later use.
                template.Template = resultSaving.Data.FirstOrDefault();
                _treeTemplates?.Add(template.Template);
                manufacturerTreeItemViewModel.Children.AddSorted(template, x => x.DisplayText);
            }
        }

        /// <summary>
        /// The dialog receives the existing DTO; after confirmation the name is written back
        /// through CategoryName, and the item's Category is sent to the service as a one-element
        /// list.
        /// </summary>
        public async Task EditCategory()
        {
            if (!(SelectedTreeItem is ServerRackCategoryTreeItemViewModel categoryTreeItemViewModel))
            {
                return;
            }

            var viewModel = new ServerRackTreeCategoryEditViewModel(categoryTreeItemViewModel.Category);

            bool? result = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, WindowSettings.WithSize(350, 150, 350, 150).MaxSize(350, 150).NoResize());

            if (result ?? false)
            {
                categoryTreeItemViewModel.CategoryName = viewModel.Category.Name;

                await IoC.Get<IServerRackService>().SaveOrUpdateServerRackTreeCategories(categoryTreeItemViewModel.Category.ObjectToList());
            }
        }

        public async Task EditManufacturer()
        {
            if (!(SelectedTreeItem is ServerRackManufacturerTreeItemViewModel manufacturerTreeItemViewModel))
            {
                return;
            }

            // The dialog gets the current CategoryI3D and DTO; on confirmation the name and
            // category id are copied onto the item's DTO before it is saved.
            var viewModel = new ServerRackTreeManufacturerEditViewModel(manufacturerTreeItemViewModel.Manufacturer.CategoryI3D, manufacturerTreeItemViewModel.Manufacturer);
            bool? result = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, WindowSettings.WithSize(350, 150, 350, 150).MaxSize(350, 150).NoResize());

            if (result ?? false)
            {
                manufacturerTreeItemViewModel.ManufacturerName = viewModel.Manufacturer.Name;
                manufacturerTreeItemViewModel.Manufacturer.CategoryI3D = viewModel.Manufacturer.CategoryI3D;
                await IoC.Get<IServerRackService>().SaveOrUpdateServerRackTreeManufacturer(manufacturerTreeItemViewModel.Manufacturer.ObjectToList());
            }
        }

        public async Task EditTemplate()
        {
            if (!(SelectedTreeItem is ServerRackTemplateTreeItemViewModel templateTreeItemViewModel))
            {
                return;
            }

            // Opens the same dialog as AddNewTemplate but seeded with the selected template; on
            // confirmation the manufacturer id, name, used slots and both images are copied back
            // before saving.
            var viewModel = new ServerRackTreeTemplateEditViewModel(templateTreeItemViewModel.Template.ManufacturerI3D, templateTreeItemViewModel.Template);
            bool? result = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, WindowSettings.WithSize(600, 325, 600, 325).MaxSize(800, 800).NoResize());

            if (result ?? false)
            {
                templateTreeItemViewModel.Template.ManufacturerI3D = viewModel.Template.ManufacturerI3D;
                templateTreeItemViewModel.TemplateName = viewModel.Template.Name;
                templateTreeItemViewModel.Template.UsedSlots = viewModel.Template.UsedSlots;
                templateTreeItemViewModel.Template.Image = viewModel.Template.Image;
                templateTreeItemViewModel.Template.ImageRear = viewModel.Template.ImageRear;
                await IoC.Get<IServerRackService>().SaveOrUpdateServerRackTreeTemplates(templateTreeItemViewModel.Template.ObjectToList());
            }
        }

        /// <summary>
        /// Asks for a Yes/No confirmation, then removes the node from the tree and the cache before
        /// calling the service delete, filtered by this category's I3D.
        /// </summary>
        public async Task DeleteCategory()
        {
            if (!(SelectedTreeItem is ServerRackCategoryTreeItemViewModel categoryTreeItemViewModel))
            {
                return;
            }

            MessageBoxResult result = MessageBox.Show(LocalizedStrings.ServerrackEditViewModel_DeleteCategory_KategorieWirklichLöschen, DocuBoard.WPF.Resources.LocalizedStrings.Löschen, MessageBoxButton.YesNo);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            ServerRackTreeItems.Remove(categoryTreeItemViewModel);
            _treeCategories?.RemoveAll(x => x.I3D == categoryTreeItemViewModel.Category.I3D);
            await IoC.Get<IServerRackService>().DeleteServerRackTreeCategoriesByFilter(new ServerRackTreeCategoryFilter()
            {
                I3Ds = categoryTreeItemViewModel.Category.I3D.ObjectToList()
            });
        }

        /// <summary>
        /// Same flow as DeleteCategory, but the node is removed from its parent's Children, since
        /// manufacturers sit one level down.
        /// </summary>
        public async Task DeleteManufacturer()
        {
            if (!(SelectedTreeItem is ServerRackManufacturerTreeItemViewModel manufacturerTreeItemViewModel))
            {
                return;
            }

            MessageBoxResult result = MessageBox.Show(LocalizedStrings.HerstellerWirklichLöschen, DocuBoard.WPF.Resources.LocalizedStrings.Löschen, MessageBoxButton.YesNo);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            manufacturerTreeItemViewModel.Parent.Children.Remove(manufacturerTreeItemViewModel);
            _treeManufacturer?.RemoveAll(x => x.I3D == manufacturerTreeItemViewModel.Manufacturer.I3D);
            await IoC.Get<IServerRackService>().DeleteServerRackTreeManufacturerByFilter(new ServerRackTreeManufacturerFilter()
            {
                I3Ds = manufacturerTreeItemViewModel.Manufacturer.I3D.ObjectToList()
            });
        }

        /// <summary>
        /// Same confirm, remove, then service-delete flow as the other deletes, applied to a
        /// template node under its manufacturer.
        /// </summary>
        public async void DeleteTemplate()
        {
            if (!(SelectedTreeItem is ServerRackTemplateTreeItemViewModel templateTreeItemViewModel))
            {
                return;
            }

            MessageBoxResult result = MessageBox.Show(LocalizedStrings.ManagedAntiVirusDashboardViewModel_DeleteTemplate_VorlageWirklichLöschen, DocuBoard.WPF.Resources.LocalizedStrings.Löschen, MessageBoxButton.YesNo);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }
            templateTreeItemViewModel.Parent.Children.Remove(templateTreeItemViewModel);
            _treeTemplates?.RemoveAll(x => x.I3D == templateTreeItemViewModel.Template.I3D);
            await IoC.Get<IServerRackService>().DeleteServerRackTreeTemplatesByFilter(new ServerRackTreeTemplateFilter()
            {
                I3Ds = templateTreeItemViewModel.Template.I3D.ObjectToList()
            });
        }

        /// <summary>
        /// Setting SearchText to null already starts DoSearch, which reloads through FilterTree;
        /// the awaited LoadTreeControl here then loads the tree from the service once more.
        /// </summary>
        public async Task ClearSearchText()
        {
            SearchText = null;
            await LoadTreeControl();
        }

        /// <summary>
        /// Rebuilds from the cache before filtering, so each search starts from the full tree and
        /// not from the result of the previous search.
        /// </summary>
        public async Task DoSearch()
        {
            CreateTree();
            await FilterTree();
        }

        /// <summary>
        /// Prunes the rebuilt tree bottom-up with case-insensitive substring matching through
        /// ToLower.
        /// </summary>
        private async Task FilterTree()
        {
            // An empty or whitespace search reloads the lists from the service, and
            // LoadTreeControl rebuilds the full tree through CreateTree.
            if (string.IsNullOrWhiteSpace(SearchText))
            {
                await LoadTreeControl();
                return;
            }
            // Each level is copied with ToList so nodes can be removed from the live collections
            // while iterating.
            var categories = ServerRackTreeItems.ToList();
            foreach (var category in categories)
            {
                var children = category.Children.ToList();
                foreach (var lvl2child in children)
                {
                    var lvl2ChildChildren = lvl2child.Children.ToList();
                    foreach (var lvl3child in lvl2ChildChildren)
                    {
                        // A template stays if its own text, its manufacturer's or its category's
                        // contains the search. For example, with "alp", every template under a
                        // manufacturer "Alpha" stays, whatever the template names are.
                        if (!lvl3child.DisplayText.ToLower().Contains(SearchText.ToLower()) &&
                            !lvl3child.Parent.DisplayText.ToLower().Contains(SearchText.ToLower()) &&
                            !lvl3child.Parent.Parent.DisplayText.ToLower().Contains(SearchText.ToLower()))
                        {
                            lvl2child.Children.Remove(lvl3child);
                        }
                    }

                    // This check runs after the manufacturer's templates were pruned, so a
                    // manufacturer whose own text does not match survives only if its category
                    // matches or a template under it survived.
                    if (!lvl2child.DisplayText.ToLower().Contains(SearchText.ToLower()) &&
                        lvl2child.Children.IsEmpty() &&
                        !lvl2child.Parent.DisplayText.ToLower().Contains(SearchText.ToLower())
                       )
                    {
                        category.Children.Remove(lvl2child);
                    }
                }

                // A category stays if its own text matches or any manufacturer remains under it,
                // e.g. a category whose manufacturers were all pruned and whose name lacks the
                // search is removed.
                if (!category.DisplayText.ToLower().Contains(SearchText.ToLower()) &&
                    category.Children.IsEmpty())
                {

                    ServerRackTreeItems.Remove(category);
                }
            }
        }
    }
}
