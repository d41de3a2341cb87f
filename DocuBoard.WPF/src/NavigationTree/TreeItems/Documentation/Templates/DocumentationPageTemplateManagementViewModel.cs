/*
 * Shows documentation templates as a navigation tree and displays the content view model of the
 * selected tree item. Initialize loads the root template pages from IDocumentationService and
 * builds one DocumentationPageDocumentation per root. AddPagesRecursive then attaches the child
 * pages in SortOrder, and each finished root is appended to
 * BasicNavigationTreeViewModel.TreeItems. When the tree's selection changes, the conductor swaps
 * ActiveItem. Import, the page-created handler and the page-deleted handler also add or remove
 * root items. BasicNavigationTreeViewModel must be assigned before Initialize, Import or any event
 * is handled, because all of them dereference it without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Controls.Documentation.Add;
using Bradefen.Controls.Documentation.Entities;
using Bradefen.Controls.Documentation.Export;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;
using DocumentationPage = Bradefen.Controls.Documentation.Entities.DocumentationPage;
using DevExpress.Mvvm;
using DocuBoard.BL.Events.Documentation;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Documentation;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic;
using Microsoft.VisualStudio.Threading;
using Microsoft.Win32;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Templates
{
    public sealed class DocumentationPageTemplateManagementViewModel : Conductor<object>,
        IHandle<OnDocumentationPageCreated>,
        IHandle<OnDocumentationPageDeleted>
    {
        public DocumentationPageTemplateManagementViewModel()
        {
            // Subscribing in the constructor means created and deleted events can arrive before
            // any template is loaded. They are delivered on the thread that published them.
            IoC.Get<IEventAggregator>().SubscribeOnPublishedThread(this);

            DisplayName = LocalizedStrings.DocumentationPageTemplateManagementViewModel_DocumentationPageTemplateManagementViewModel_Dokumentationsvorlagen;

            AddTemplateCommand = new DelegateCommand(AddTemplate);
            ImportCommand = new AsyncCommand(Import);
        }

        /// <summary>
        /// AddPagesRecursive compares each page's ParentType against this value to decide whether
        /// the page is a child. GetValueOrDefault turns a null ParentType into 0, so such a page
        /// never matches.
        /// </summary>
        private const int TemplateParentType = 7600090;

        private BasicNavigationTreeViewModel _basicNavigationTreeViewModel;

        private bool _isLoading;

        #region Properties

        public ICommand AddTemplateCommand
        {
            get;
        }

        public ICommand ImportCommand
        {
            get;
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public BasicNavigationTreeViewModel BasicNavigationTreeViewModel
        {
            get => _basicNavigationTreeViewModel;
            // The old tree's handler is removed before the new one is attached. This stops
            // selections in a replaced tree from changing ActiveItem. Assigning the same instance
            // again also leaves exactly one subscription, not two.
            set
            {
                if (_basicNavigationTreeViewModel is not null)
                {
                    _basicNavigationTreeViewModel.PropertyChanged -= BasicNavigationTreeViewModelPropertyChanged;
                }

                _basicNavigationTreeViewModel = value;

                if (_basicNavigationTreeViewModel is not null)
                {
                    _basicNavigationTreeViewModel.PropertyChanged += BasicNavigationTreeViewModelPropertyChanged;
                }

                NotifyOfPropertyChange(() => BasicNavigationTreeViewModel);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Root items are appended to TreeItems without clearing it first.
        /// </summary>
        public async Task Initialize()
        {
            await LoadTemplates();
        }

        private async Task LoadTemplates()
        {
            // IsLoading is reset on the error path as well as at the end, so the flag is cleared
            // on every path through the method.
            IsLoading = true;

            // The filter asks only for templates without a parent type, which are the roots. Their
            // descendants come later from each root's own DocumentationPageDocumentation.
            Result<List<DocumentationPageDTO>> documentationPages = await IoC.Get<IDocumentationService>().GetDocumentationPages(new DocumentationPageFilter()
            {
                IsTemplate = true,
                WithoutParentType = true
            });

            // On a service error, the method shows the message and adds no tree items at all.
            if (documentationPages.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.DocumentationRootTreeItemViewModel_LoadData_BeimLadenDerDokumentationenIstFolgenderFehlerAufgetreten101, Environment.NewLine, documentationPages.Message), "", MessageBoxButton.OK, MessageBoxImage.Error);
                IsLoading = false;

                return;
            }

            // Each root gets its own DocumentationPageDocumentation, and that object's AllPages
            // supplies both the root page and all of its descendants.
            foreach (DocumentationPage rootPage in documentationPages.Data.Select(x => new DocumentationPage(x)))
            {
                DocumentationPageDocumentation documentation = new DocumentationPageDocumentation();
                await documentation.Initialize(rootPage.I3D, null);

                DocumentationPage page = documentation.AllPages.FirstOrDefault(x => x.I3D == rootPage.I3D);

                // If the loaded pages do not contain the root's I3D, that root is skipped without
                // any message.
                if (page is not null)
                {
                    DocumentationPageTreeItemViewModel rootPageTreeItem = IoC.Get<DocumentationPageTreeItemViewModel>().Initialize(page, 0, documentation);
                    // The whole subtree is built before the root is added to TreeItems.
                    this.AddPagesRecursive(documentation.AllPages.ToList(), rootPageTreeItem);

                    this.BasicNavigationTreeViewModel.TreeItems.Add(rootPageTreeItem);
                }
            }

            IsLoading = false;
        }

        /// <summary>
        /// Builds the tree depth first. A page becomes a child of treeItem when its ParentType
        /// equals TemplateParentType and its ParentI3D equals treeItem's page I3D, and siblings are
        /// ordered by SortOrder. Example: for a root with I3D 5, page B (ParentI3D 5, SortOrder 1)
        /// comes before page A (ParentI3D 5, SortOrder 2). Page C, whose ParentI3D is A's I3D, goes
        /// under A. Every child shares its parent's Documentation.
        /// </summary>
        private void AddPagesRecursive(List<DocumentationPage> allPages, DocumentationPageTreeItemViewModel treeItem)
        {
            foreach (var childPage in allPages.Where(x => (int)x.ParentType.GetValueOrDefault() == TemplateParentType && x.ParentI3D == treeItem.DocumentationPage.I3D).OrderBy(x => x.SortOrder).ToList())
            {
                DocumentationPageTreeItemViewModel childPageTreeItemViewModel = IoC.Get<DocumentationPageTreeItemViewModel>().Initialize(childPage, 0, treeItem.Documentation);
                AddPagesRecursive(allPages, childPageTreeItemViewModel);
                // The child's own subtree is complete before the child joins its parent's
                // Children.
                treeItem.Children.Add(childPageTreeItemViewModel);
            }
        }

        private void BasicNavigationTreeViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to the selected item matter. Passing false deactivates the previous
            // content without closing it, and then the new selection's ContentViewModel becomes
            // ActiveItem.
            if (e.PropertyName == nameof(BasicNavigationTreeViewModel.SelectedTreeItemViewModel))
            {
                DeactivateItemAsync(ActiveItem, false);
                ActivateItemAsync(this.BasicNavigationTreeViewModel?.SelectedTreeItemViewModel?.ContentViewModel);
            }
        }

        /// <summary>
        /// Opens a modal dialog for creating a page in a new, empty DocumentationPageDocumentation.
        /// Nothing is added to the tree here; in this class, only Import and the page-created
        /// handler add root templates.
        /// </summary>
        private void AddTemplate()
        {
            AddDocumentationPageViewModel viewModel = new AddDocumentationPageViewModel().Initialize(new DocumentationPageDocumentation(), true, 0, null, null, 0, 0);

            AddDocumentationPageView addDocumentationPageView = new AddDocumentationPageView();
            addDocumentationPageView.DataContext = viewModel;

            Window dialog = new Window()
            {
                Content = addDocumentationPageView,
                Width = 500,
                Height = 309,
                ResizeMode = ResizeMode.CanResizeWithGrip,
                SizeToContent = SizeToContent.Manual,
                Title = LocalizedStrings.DocumentationPageTemplateManagementViewModel_AddTemplate_NeueDokumentationAnlegen,
            };

            viewModel.RequestClose += (_, _) =>
            {
                dialog.DialogResult = true;
                dialog.Close();
            };

            // ShowDialog blocks until RequestClose or the user closes the window, and its result
            // is not used.
            dialog.ShowDialog();
        }

        /// <summary>
        /// Imports pages exported as JSON. Any exception while reading or deserialising the file
        /// shows one generic error. The parsed pages are sent to the service, and the returned root
        /// is then loaded and built into a tree item.
        /// </summary>
        private async Task Import()
        {
            OpenFileDialog fileDialog = new OpenFileDialog
            {
                Multiselect = false,
                Filter = LocalizedStrings.DocumentationPageTemplateManagementViewModel_Import_ZenvirixDokumentationenRbdx
            };

            // ShowDialog returns bool?, so both a cancel and a null result stop the import.
            if (fileDialog.ShowDialog() != true)
            {
                return;
            }

            string json;
            ExportDocumentationPagesContainer container;

            try
            {
                json = System.IO.File.ReadAllText(fileDialog.FileName);
                container = JsonConvert.DeserializeObject<ExportDocumentationPagesContainer>(json);
            }
            catch
            {
                IoC.Get<IMessageManager>().ShowError(LocalizedStrings.DocumentationPageTemplateManagementViewModel_Import_DieDokumentationKonnteNichtImportiertWerden, "", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // A file that deserialises to null, such as one containing only null, or a container
            // without a page list, gets the same generic error.
            if (container?.DocumentationPages is null)
            {
                IoC.Get<IMessageManager>().ShowError(LocalizedStrings.DocumentationPageTemplateManagementViewModel_Import_DieDokumentationKonnteNichtImportiertWerden, "", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            Result<List<DocumentationPageDTO>> importResult = await IoC.Get<IDocumentationService>().ImportDocumentationPages(container.DocumentationPages.ToList());

            if (importResult.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.DocumentationPageTemplateManagementViewModel_Import_BeimImportierenDerDokumentationIstFolgenderFehlerAufgetreten01, Environment.NewLine, importResult.Message), "", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The first returned DTO without a ParentType is taken as the root. If none exists,
            // the method returns without a message. The other returned pages reach the tree only
            // when AddPagesRecursive links them under this root.
            DocumentationPageDTO rootPage = importResult.Data.FirstOrDefault(x => !x.ParentType.HasValue);

            if (rootPage is null)
            {
                return;
            }

            DocumentationPageDocumentation documentation = new DocumentationPageDocumentation();
            await documentation.Initialize(rootPage.I3D, 0);

            DocumentationPage page = documentation.AllPages.FirstOrDefault(x => x.I3D == rootPage.I3D);

            if (page is null)
            {
                IoC.Get<IMessageManager>().ShowError(LocalizedStrings.DocumentationPageTemplateManagementViewModel_Import_DieDokumentationKonnteNichtImportiertWerden, "", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            DocumentationPageTreeItemViewModel newPage = IoC.Get<DocumentationPageTreeItemViewModel>().Initialize(page, 0, documentation);
            this.AddPagesRecursive(documentation.AllPages.ToList(), newPage);

            // LoadData is awaited before the item is added and selected, so the item is loaded by
            // the time it is shown. The created handler below does not wait for it.
            await newPage.LoadData();

            this.BasicNavigationTreeViewModel.TreeItems.Add(newPage);
            newPage.IsSelected = true;
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Only root templates are handled: pages with a ParentType and pages that are not
        /// templates are ignored. No child pages are attached here, so the new item starts without
        /// children.
        /// </summary>
        public async Task HandleAsync(OnDocumentationPageCreated message, CancellationToken token)
        {
            if (message.DocumentationPage.ParentType.HasValue || !message.DocumentationPage.IsTemplate)
            {
                return;
            }

            DocumentationPageDocumentation documentation = new DocumentationPageDocumentation();
            await documentation.Initialize(message.DocumentationPage.I3D, 0);

            DocumentationPage page = documentation.AllPages.FirstOrDefault(x => x.I3D == message.DocumentationPage.I3D);

            if (page is null)
            {
                return;
            }

            DocumentationPageTreeItemViewModel newPage = IoC.Get<DocumentationPageTreeItemViewModel>().Initialize(page, 0, documentation);
            // Forget starts LoadData without awaiting it, so the item is added and selected while
            // loading is still running.
            newPage.LoadData().Forget();

            this.BasicNavigationTreeViewModel.TreeItems.Add(newPage);
            newPage.IsSelected = true;
        }

        /// <summary>
        /// Only root pages are handled, and only among the top-level tree items. IsTemplate is not
        /// checked, and a deletion with no matching I3D changes nothing. The work is synchronous,
        /// so the method returns a completed task.
        /// </summary>
        public Task HandleAsync(OnDocumentationPageDeleted message, CancellationToken token)
        {
            if (message.DocumentationPage.ParentType.HasValue)
            {
                return Task.CompletedTask;
            }

            DocumentationPageTreeItemViewModel page = this.BasicNavigationTreeViewModel.TreeItems.OfType<DocumentationPageTreeItemViewModel>().FirstOrDefault(x => x.DocumentationPage.I3D == message.DocumentationPage.I3D);

            if (page is not null)
            {
                this.BasicNavigationTreeViewModel.TreeItems.Remove(page);
            }

            return Task.CompletedTask;
        }

        #endregion Events
    }
}
