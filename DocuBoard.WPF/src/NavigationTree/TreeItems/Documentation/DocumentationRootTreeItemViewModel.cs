/*
 * Builds the documentation node that sits under a customer in the navigation tree. On load it asks
 * the documentation service for the customer's root pages, loads each root's full page set and
 * nests page items by their ParentType and ParentI3D links. It also handles page-created events:
 * it either rebuilds all children or appends one new page item and selects it. The customer id
 * comes from a CustomerTreeItemViewModel ancestor found through GetParent, and loading and event
 * handling stop early when there is none. The two create entries are added to the context menu
 * only for non-customer logins that pass a rights check.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;
using DocumentationPage = Bradefen.Controls.Documentation.Entities.DocumentationPage;
using Caliburn.Micro;
using Bradefen.Controls.Documentation.Add;
using Bradefen.Controls.Documentation.Entities;
using Bradefen.Interfaces.Administration.Connections;
using DevExpress.Utils;
using DocuBoard.BL.Events.Documentation;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Documentation;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Documentation.Templates;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic;
using Zenvirix.MVVM.Util.Implementations.Manager;
using System.Windows.Media.Imaging;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Interfaces.DocuBoard.Documentation;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation
{
    public class DocumentationRootTreeItemViewModel : TreeItemViewModel, IHandle<OnDocumentationPageCreated>
    {
        public DocumentationRootTreeItemViewModel(IEventAggregator eventAggregator,
            IAuthenticationHandler authenticationHandler) : base(eventAggregator)
        {
            // Subscribing is what routes OnDocumentationPageCreated messages to HandleAsync, and
            // they are delivered on the publishing thread.
            _eventAggregator.SubscribeOnPublishedThread(this);
            
            Image = new BitmapImage(DocuBoard.WPF.Resources.ResourceLinks.DocumentationRoot16);

            // A constructor cannot await, so the async rights check is run to completion with
            // AsyncContext.Run; both menu entries need a non-Customer login and a successful check
            // result.
            if (TicketManager.LoginKind != WebLoginType.Customer &&
                AsyncContext.Run(() => authenticationHandler.HasRight(25020001)).IsSuccess)
            {
                ContextMenu.Add(new MenuItemViewModel(
                    AddDocumentation,
                    LocalizedStrings.DocumentationRootTreeItemViewModel_DocumentationRootTreeItemViewModel_NeueDokumentation,
                    new BitmapImage(ResourceLinks.Documentation16))
                );

                ContextMenu.Add(new MenuItemViewModel(
                    FromTemplate,
                    LocalizedStrings.DocumentationRootTreeItemViewModel_DocumentationRootTreeItemViewModel_AusVorlageErstellen,
                    new BitmapImage(ResourceLinks.Documentation16))
                );
            }
        }
        
        public override string DisplayText => LocalizedStrings.DocumentationRootTreeItemViewModel_N13Dokumentation;
        public override string Description => LocalizedStrings.DocumentationRootTreeItemViewModel_RechtsklickUmEineNeueDokumentationAnzulegen;

        public async Task HandleAsync(OnDocumentationPageCreated message, System.Threading.CancellationToken token)
        {
            // Only pages attached directly to a customer are roots of this node, so a page whose
            // parent is another page is ignored here.
            if (message.DocumentationPage.ParentType != DocumentationPageParentType.Customer)
                return;
            
            var customerTreeItemViewModel = GetParent<CustomerTreeItemViewModel>();

            if (customerTreeItemViewModel == null)
                return;

            var customerI3D = customerTreeItemViewModel.Customer.I3D;

            // Events for other customers' pages are dropped, so each customer's documentation node
            // reacts only to its own pages.
            if (message.DocumentationPage.ParentI3D != customerI3D)
                return;
            
            // With ReloadTree set, the whole subtree is rebuilt from the service instead of one
            // item being inserted.
            if (message.ReloadTree)
            {
                Children.Clear();
                await LoadData();
                return;
            }
            
            var documentation = new DocumentationPageDocumentation();
            // The new page gets its own documentation set, which the tree item receives through
            // Initialize.
            await documentation.Initialize(message.DocumentationPage.I3D, customerI3D);
            
            var viewModel = IoC.Get<DocumentationPageTreeItemViewModel>().Initialize(message.DocumentationPage, customerI3D, documentation);
            // Item data loading is not awaited, so the item is added and selected at once while
            // its content is still loading.
            viewModel.LoadData().Forget();
            Children.Add(viewModel);
            
            viewModel.IsSelected = true;
        }

        public override async Task LoadData()
        {
            var parentCustomerTreeViewItemViewModel = GetParent<CustomerTreeItemViewModel>();

            if (parentCustomerTreeViewItemViewModel == null)
                return;

            var customerI3D = parentCustomerTreeViewItemViewModel.Customer.I3D;
            
            // The filter asks for pages whose parent is this customer; for customer 42 that means
            // pages with ParentType Customer and ParentI3D 42.
            var rootPagesResult = await IoC.Get<IDocumentationService>().GetDocumentationPages(new DocumentationPageFilter()
            {
                ParentI3Ds = customerI3D.ObjectToList(),
                ParentType = DocumentationPageParentType.Customer,
            });
            
            // On a service error the message is shown and Children is left as it is, which after
            // Reload means empty.
            if (rootPagesResult.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.DocumentationRootTreeItemViewModel_LoadData_BeimLadenDerDokumentationenIstFolgenderFehlerAufgetreten101, Environment.NewLine, rootPagesResult.Message));
                return;
            }
            
            // All root pages load concurrently, and each task adds its item when it finishes, so
            // the order of the root items can follow completion order rather than the order the
            // service returned.
            var tasks = rootPagesResult.Data
                .Select(x => new DocumentationPage(x))
                .Select(rootPage => AddDocumentationPageTreeItem(rootPage, customerI3D));
            
            await Task.WhenAll(tasks);
        }
        
        /// <summary>
        /// Builds one root item with its whole subtree, and every item in that branch shares the
        /// same DocumentationPageDocumentation instance.
        /// </summary>
        private async Task AddDocumentationPageTreeItem(DocumentationPage rootPage, int customerI3D)
        {
            var documentation = new DocumentationPageDocumentation();
            // For a root page, ParentI3D is the customer id because of the filter used in
            // LoadData.
            await documentation.Initialize(rootPage.I3D, rootPage.ParentI3D);

            var page = documentation.AllPages.FirstOrDefault(x => x.I3D == rootPage.I3D);
            
            // If the loaded set does not contain the root page itself, no item is added for it.
            if (page == null)
                return;

            // Item creation and the change to Children both run on the UI thread.
            await Execute.OnUIThreadAsync(() =>
            {
                var treeItem = IoC.Get<DocumentationPageTreeItemViewModel>();
                treeItem.Initialize(page, customerI3D, documentation);

                // The subtree is filled in before the root item is added to Children, so the whole
                // branch appears at once.
                AddPagesRecursive(documentation.AllPages.ToList(), treeItem, customerI3D);
                Children.Add(treeItem);
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Works depth-first: the children of an item are the pages with parent type Documentation
        /// whose ParentI3D equals that item's page I3D, added in ascending SortOrder. For example,
        /// pages B (SortOrder 2) and C (SortOrder 1) under A give A with children C, then B.
        /// </summary>
        private void AddPagesRecursive(System.Collections.Generic.List<DocumentationPage> allPages, DocumentationPageTreeItemViewModel treeItem, int customerI3D)
        {
            var childPages = allPages.Where(x =>
                    x.ParentType == DocumentationPageParentType.Documentation &&
                    x.ParentI3D == treeItem.DocumentationPage.I3D)
                .ToList();

            foreach (var childPage in childPages.OrderBy(x=>x.SortOrder))
            {
                var childTreeItem = IoC.Get<DocumentationPageTreeItemViewModel>().Initialize(childPage, customerI3D, treeItem.Documentation);

                AddPagesRecursive(allPages, childTreeItem, customerI3D);
                treeItem.Children.Add(childTreeItem);
            }
        }
        
        /// <summary>
        /// Opens the add-page dialog modally; when there is no customer ancestor, the customer id
        /// passed is 0.
        /// </summary>
        void AddDocumentation()
        {
            var viewModel = new AddDocumentationPageViewModel();
            viewModel.Initialize(new DocumentationPageDocumentation(), false, GetParent<CustomerTreeItemViewModel>()?.Customer.I3D ?? 0);
            var addView = new AddDocumentationPageView
            {
                DataContext = viewModel,
            };
            
            var ownWindow = new System.Windows.Window
            {
                Content = addView,
                Width = 500d,
                Height = 309d,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.MessageManager_ShowAddView_NeueDokumentationsseiteAnlegen
            };
            
            // RequestClose sets DialogResult and closes the window, which lets the blocking
            // ShowDialog call return.
            viewModel.RequestClose += (sender, eventArgs) =>
            {
                ownWindow.DialogResult = true;
                ownWindow.Close();
            };
            ownWindow.ShowDialog();
        }

        /// <summary>
        /// The template window is shown first at a fixed 900 by 509 size; its Initialize with the
        /// customer id runs unawaited, and only when a customer ancestor exists.
        /// </summary>
        void FromTemplate()
        {
            var view = IoC.Get<DocumentationPageFromTemplateViewModel>();

            var windowSettings = WindowSettings.WithSize(900, 509, 900, 509);

            IoC.Get<IWindowManager>().ShowWindowAsync(view, settings: windowSettings);

            var parentCustomerTreeViewItemViewModel = GetParent<CustomerTreeItemViewModel>();

            if (parentCustomerTreeViewItemViewModel == null)
                return;

            var customerI3D = parentCustomerTreeViewItemViewModel.Customer.I3D;
            
            view.Initialize(customerI3D).Forget();
        }

        public void Reload()
        {
            // Clearing first means the reload rebuilds from nothing instead of adding duplicates
            // to the existing items.
            Children.Clear();
            LoadData().Forget();
        }
    }
}
