/*
 * Lets the user pick a template root page, shows its page tree, and asks the documentation service
 * to copy the checked pages for a customer, either at top level or under a given parent page.
 * Initialize stores the target ids and fills RootPages with template overviews. Setting
 * SelectedRootPage starts UpdateTree without awaiting it, and UpdateTree rebuilds TreeItems from
 * the selected template's pages. Save sends the root and the checked pages, announces the created
 * page, then closes the dialog. _treeLoadVersion is shared by overlapping UpdateTree runs, so that
 * only the newest selection writes the tree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;
using TaldaLia.Bradefen.WebServices.RestRequests.Monitoring;
using Bradefen.Controls.Documentation.Entities;
using DocumentationPage = Bradefen.Controls.Documentation.Entities.DocumentationPage;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Events.Documentation;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Documentation;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Documentation.Templates
{
    public sealed class DocumentationPageFromTemplateViewModel : Screen
    {
        #region Fields

        private int _customerI3D;
        /// <summary>
        /// Both parent ids stay null unless the three-argument Initialize was called.
        /// </summary>
        private int? _parentPageI3D;
        private int? _parentRootI3D;

        private bool _isLoading;
        private ObservableCollection<DocumentationPageOverview> _rootPages;
        private DocumentationPageOverview _selectedRootPage;
        /// <summary>
        /// Incremented at the start of each UpdateTree run. A run whose captured value no longer
        /// matches after an await drops its result.
        /// </summary>
        private int _treeLoadVersion;
        private ObservableCollection<DocumentationPageTreeItemViewModel> _treeItems;

        #endregion

        #region Constructors

        public DocumentationPageFromTemplateViewModel()
        {
            DisplayName = LocalizedStrings.DocumentationPageFromTemplateViewModel_DocumentationPageFromTemplateViewModel_DokumentationAusVorlageErstellen;

            InitCommands();
        }

        #endregion

        #region Properties

        public ICommand AbortCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }

        public ObservableCollection<DocumentationPageOverview> RootPages
        {
            get => _rootPages;
            set
            {
                _rootPages = value;
                NotifyOfPropertyChange(() => RootPages);
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        public DocumentationPageOverview SelectedRootPage
        {
            get => _selectedRootPage;
            set
            {
                // Setting the same page again neither re-notifies nor restarts the tree load.
                if (_selectedRootPage == value)
                    return;

                _selectedRootPage = value;
                NotifyOfPropertyChange(() => SelectedRootPage);

                // The setter returns before loading finishes. If the selection changes quickly,
                // the version check in UpdateTree discards the older results.
                UpdateTree().Forget();
            }
        }

        public ObservableCollection<DocumentationPageTreeItemViewModel> TreeItems
        {
            get => _treeItems;
            set
            {
                _treeItems = value;
                NotifyOfPropertyChange(() => TreeItems);
            }
        }

        #endregion

        #region Functions

        private void InitCommands()
        {
            AbortCommand = new DelegateCommand(Abort);
            SaveCommand = new AsyncCommand(Save);
        }

        private void Abort()
        {
            TryCloseAsync();
        }

        /// <summary>
        /// Without a selected template and a built tree there is nothing to copy, so an error is
        /// shown and no request is sent.
        /// </summary>
        private async Task Save()
        {
            if (SelectedRootPage == null || TreeItems == null || TreeItems.Count == 0)
            {
                IoC.Get<IMessageManager>().ShowError(LocalizedStrings.DocumentationPageFromTemplateViewModel_Save_NichtsAusgewählt);
                return;
            }

            // The selector passed to GetAllRecursive descends only into children whose IsChecked
            // is set, so unchecked branches are left out of the id list.
            List<DocumentationPageTreeItemViewModel> allPages = TreeItems.GetAllRecursive(x => x.Children.OfType<DocumentationPageTreeItemViewModel>().Where(y => y.IsChecked)).ToList();

            // UpdateTree only ever puts one item in TreeItems, so its first item is the template
            // root sent as RootI3D.
            Result<List<DocumentationPageDTO>> result = await IoC.Get<IDocumentationService>().GenerateDocumentationPagesFromTemplates(new CopyDocumentationPageTemplateRequest
            {
                RootI3D = TreeItems.First().DocumentationPage.I3D,
                CustomerI3D = _customerI3D,
                ParentPageI3D = _parentPageI3D,
                ParentRootI3D = _parentRootI3D,
                DocumentationPageI3Ds = allPages.Select(x => x.DocumentationPage.I3D).ToList(),
            });

            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(
                    string.Format(
                        LocalizedStrings.DocumentationPageFromTemplateViewModel_Save_BeimKopierenDerDokumentationIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message));
                return;
            }

            // The page with the smallest I3D among the returned copies is the one announced. For
            // example, returned ids 120, 121 and 125 give 120.
            DocumentationPageDTO root = result.Data.MinBy(x => x.I3D);

            // The event has ReloadTree set, and the dialog closes only after publishing has
            // completed on the UI thread.
            await IoC.Get<IEventAggregator>().PublishOnUIThreadAsync(new OnDocumentationPageCreated(new DocumentationPage(root))
            {
                ReloadTree = true
            });

            await TryCloseAsync();
        }

        /// <summary>
        /// Top-level variant: no parent page is set, so the copy is requested without
        /// ParentPageI3D.
        /// </summary>
        public async Task Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;
            _parentPageI3D = null;

            await LoadTemplates();
        }

        /// <summary>
        /// Variant for creating the copy beneath an existing page; both parent ids are passed
        /// through unchanged to the copy request in Save.
        /// </summary>
        public async Task Initialize(int customerI3D, int parentPageI3D, int parentRootI3D)
        {
            _customerI3D = customerI3D;
            _parentPageI3D = parentPageI3D;
            _parentRootI3D = parentRootI3D;

            await LoadTemplates();
        }

        /// <summary>
        /// Requests overviews with IsTemplate and WithoutParentType set. On error a message is
        /// shown and RootPages keeps its previous value.
        /// </summary>
        private async Task LoadTemplates()
        {
            Result<List<DocumentationPageOverviewDTO>> result =
                await IoC.Get<IDocumentationService>().GetDocumentationPageOverviews(new DocumentationPageFilter
                {
                    IsTemplate = true,
                    WithoutParentType = true,
                });

            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(
                    string.Format(
                        LocalizedStrings.DocumentationPageFromTemplateViewModel_LoadTemplates_BeimLadenDerDokumentationenIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message));
                return;
            }

            RootPages = new ObservableCollection<DocumentationPageOverview>(result.Data.Select(x => new DocumentationPageOverview(x)));
        }

        private async Task UpdateTree()
        {
            // Every exit path below resets IsLoading, including both error returns and the
            // empty-selection case, unless a newer selection has superseded this load.
            IsLoading = true;
            // The version is captured before any await, so each later check compares against the
            // value this run started with.
            int version = ++_treeLoadVersion;

            // Clearing the selection gives an empty tree rather than null, which Save then rejects
            // through its Count check.
            if (SelectedRootPage == null)
            {
                TreeItems = new ObservableCollection<DocumentationPageTreeItemViewModel>();

                IsLoading = false;

                return;
            }

            // Fetches only the selected root page by its id. The rest of the tree comes from
            // DocumentationPageDocumentation below.
            Result<List<DocumentationPageDTO>> result = await IoC.Get<IDocumentationService>().GetDocumentationPages(new DocumentationPageFilter
            {
                I3Ds = SelectedRootPage.I3D.ObjectToList(),
            });

            // A newer selection started while this request was running. Returning here keeps its
            // tree from being overwritten with stale pages.
            if (version != _treeLoadVersion)
                return;

            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(
                    string.Format(
                        LocalizedStrings.DocumentationPageFromTemplateViewModel_UpdateTree_BeimLadenDerDokumentationIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message));
                IsLoading = false;
                return;
            }

            DocumentationPageDTO rootPage = result.Data.FirstOrDefault();

            // A successful call that returns no page is also shown to the user as an error.
            if (rootPage == null)
            {
                IoC.Get<IMessageManager>().ShowError(LocalizedStrings.DocumentationPageFromTemplateViewModel_UpdateTree_BeimLadenDerDokumentationIstEinFehlerAufgetreten);
                IsLoading = false;
                return;
            }

            DocumentationPageDocumentation documentation = new DocumentationPageDocumentation();
            // The second await is the other point where a newer selection can supersede this one,
            // hence the repeated version check after it.
            await documentation.Initialize(rootPage.I3D, rootPage.ParentI3D);

            if (version != _treeLoadVersion)
                return;

            // The root item and every child item are created at level 0 and share the same
            // documentation instance.
            DocumentationPageTreeItemViewModel treeItem = IoC.Get<DocumentationPageTreeItemViewModel>().Initialize(new DocumentationPage(rootPage), 0, documentation);

            AddPagesRecursive(documentation.AllPages.ToList(), treeItem);

            TreeItems = new ObservableCollection<DocumentationPageTreeItemViewModel>(treeItem.ObjectToList());

            IsLoading = false;
        }

        /// <summary>
        /// Builds the tree depth-first from the flat page list, comparing ParentType and ParentI3D
        /// with the current item's page id. For example, given A with parent root and B with parent
        /// A, the result is root → A → B. Each child is attached only after its own subtree is
        /// complete.
        /// </summary>
        private void AddPagesRecursive(List<DocumentationPage> allPages, DocumentationPageTreeItemViewModel treeItem)
        {
            // ToList takes a snapshot of the matches before the loop. The whole list is passed on
            // at every level, so pages are matched by parent id rather than removed once placed.
            foreach (DocumentationPage page in allPages.Where(x => x.ParentType == DocumentationPageParentType.DocumentationPage && x.ParentI3D == treeItem.DocumentationPage.I3D).ToList())
            {
                DocumentationPageTreeItemViewModel item = IoC.Get<DocumentationPageTreeItemViewModel>().Initialize(page, 0, treeItem.Documentation);

                AddPagesRecursive(allPages, item);

                treeItem.Children.Add(item);
            }
        }

        #endregion
    }
}
