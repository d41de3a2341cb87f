/*
 * Shows one documentation page as a node in the navigation tree, keeping its child pages in step
 * with page events published through the Caliburn event aggregator. The constructor subscribes the
 * node and builds the context menu, and Initialize must then supply the page, customer id and
 * documentation service before the node can show content. Created, deleted and updated events add
 * child nodes, remove this node or reorder its children, while the context menu actions open modal
 * dialogs for adding pages and creating templates, and a window for adding pages from a template.
 */
using Caliburn.Micro;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Events.Documentation;
using DocuBoard.Common.Extensions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Documentation;
using DocuBoard.WPF.Views.Documentation.Templates;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Implementations.Manager;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Task = System.Threading.Tasks.Task;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation;

public class DocumentationPageTreeItemViewModel : TreeItemViewModel,
    IHandle<OnDocumentationPageCreated>,
    IHandle<OnDocumentationPageDeleted>,
    IHandle<OnDocumentationPagesUpdated>
{
    private DocumentationPageWrapperViewModel _contentViewModel;
    private int _customerI3D;
    private Bradefen.Controls.Documentation.Entities.DocumentationPageOverview _documentationPage;
    private Bradefen.Controls.Documentation.Entities.DocumentationPage _fullPage;
    private Bradefen.Controls.Documentation.IDocumentationPageDocumentation _documentation;

    public EventHandler? OnLoadData;
    private readonly Setup.IAuthenticationHandler _authenticationHandler;

    public DocumentationPageTreeItemViewModel(
        IEventAggregator eventAggregator,
        Setup.IAuthenticationHandler authenticationHandler) : base(eventAggregator)
    {
        _authenticationHandler = authenticationHandler;
        // Subscribing on the published thread means the handlers below run on whatever thread
        // raised the event, not on a marshalled UI thread.
        eventAggregator.SubscribeOnPublishedThread(this);

        Image = new BitmapImage(Resources.ResourceLinks.DocumentationPage16);
        // The rights check is async, so AsyncContext.Run blocks the constructor until it finishes;
        // both menu entries appear only for non-token logins that pass it.
        if (TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.WebPortalToken && AsyncContext.Run(() => _authenticationHandler.HasRight(25020001)).IsSuccess)
        {
            ContextMenu.Add(new MenuItemViewModel(AddDocumentation,
                LocalizedStrings.DocumentationPageTreeItemViewModel_DocumentationPageTreeItemViewModel_NeueSeite,
                new BitmapImage(Resources.ResourceLinks.Documentation16)));

            ContextMenu.Add(new MenuItemViewModel(FromTemplate,
                LocalizedStrings
                    .DocumentationPageTreeItemViewModel_DocumentationPageTreeItemViewModel_AusVorlageHinzufügen,
                new BitmapImage(Resources.ResourceLinks.Documentation16)));
        }
    }

    /// <summary>
    /// Until Initialize sets a page, the node shows the localized loading text; the
    /// DocumentationPage setter raises the change so the label updates.
    /// </summary>
    public override string DisplayText => DocumentationPage?.Name ?? LocalizedStrings.DocumentationPageTreeItemViewModel_Loading;

    public Bradefen.Controls.Documentation.Entities.DocumentationPageOverview DocumentationPage
    {
        get => _documentationPage;
        set
        {
            if (Set(ref _documentationPage, value))
            {
                NotifyOfPropertyChange(() => DisplayText);
            }
        }
    }

    private Bradefen.Controls.Documentation.Entities.DocumentationPage FullPage
    {
        get => _fullPage;
        set => Set(ref _fullPage, value);
    }

    public override object ContentViewModel
    {
        get
        {
            // Until Initialize has set a full page there is nothing to show, so the content pane
            // gets null.
            if (_fullPage == null)
            {
                return null;
            }

            // The wrapper is built once and cached, so later calls return the same view model; the
            // parent page is passed when the parent node is itself a page and is null for a
            // top-level page.
            _contentViewModel ??= new DocumentationPageWrapperViewModel
            {
                PageViewModel = new Bradefen.Controls.Documentation.DocumentationPageViewModel(IoC.Get<Bradefen.Controls.Documentation.IDocumentationPageDialogManager>()).Initialize(FullPage, (Parent as DocumentationPageTreeItemViewModel)?.DocumentationPage, _customerI3D, Documentation),
            };
            return _contentViewModel;
        }
    }

    public Bradefen.Controls.Documentation.IDocumentationPageDocumentation Documentation
    {
        get => _documentation;
        set => Set(ref _documentation, value);
    }

    private bool _isChecked = true;

    public bool IsChecked
    {
        get => _isChecked;
        set
        {
            // Assigning children recursively cascades the check state to every descendant page,
            // and the notification is raised even when the value did not change.
            _isChecked = value;
            Children.OfType<DocumentationPageTreeItemViewModel>().ForEach(x => x.IsChecked = value);
            NotifyOfPropertyChange(nameof(IsChecked));
        }
    }

    public DocumentationPageTreeItemViewModel Initialize(Bradefen.Controls.Documentation.Entities.DocumentationPage page, int customerI3D, Bradefen.Controls.Documentation.IDocumentationPageDocumentation documentation)
    {
        // Initialize throws on a null page; the same object serves as both the overview and the
        // full page.
        if (page == null) throw new ArgumentNullException(nameof(page));

        Documentation = documentation;
        _customerI3D = customerI3D;
        DocumentationPage = page;
        FullPage = page;

        // Only non-template pages get the create-template entry, under the same login and rights
        // check as the constructor; it is added on the UI thread because the menu collection is
        // bound to the view.
        if (!DocumentationPage.IsTemplate && TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.WebPortalToken && AsyncContext.Run(() => _authenticationHandler.HasRight(25020001)).IsSuccess)
        {
            Execute.OnUIThread(() =>
            {
                ContextMenu.Add(new MenuItemViewModel(CreateTemplate,
                    LocalizedStrings.MessageManager_ShowCreateTemplateView_InVorlagenpoolAufnehmen,
                    new BitmapImage(Resources.ResourceLinks.Copy16)));
            });
        }

        return this;
    }

    public override Task LoadData()
    {
        // Listeners to OnLoadData run before the base class load starts.
        OnLoadData?.Invoke(this, null);

        return base.LoadData();
    }

    public Task HandleAsync(OnDocumentationPageCreated message, System.Threading.CancellationToken token)
    {
        // Only pages whose parent is a page, and whose parent is this node's page, concern this
        // node; other created events are ignored.
        if (message.DocumentationPage.ParentType != TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation.DocumentationPageParentType.DocumentationPage)
            return Task.CompletedTask;

        if (message.DocumentationPage.ParentI3D != DocumentationPage.I3D)
            return Task.CompletedTask;

        if (message.ReloadTree)
        {
            // With ReloadTree set, the whole tree is rebuilt upward through Reload instead of
            // inserting a single node.
            Reload();
            return Task.CompletedTask;
        }

        var model = IoC.Get<DocumentationPageTreeItemViewModel>().Initialize(message.DocumentationPage, _customerI3D, Documentation);
        Children.Add(model);

        // LoadData is not awaited, so the new child is selected while its data may still be
        // loading.
        model.LoadData();
        model.IsSelected = true;

        return Task.CompletedTask;
    }

    public Task HandleAsync(OnDocumentationPageDeleted message, System.Threading.CancellationToken token)
    {
        if (message.DocumentationPage.I3D == DocumentationPage.I3D)
        {
            // A node removes itself from its parent's list; when there is no parent, nothing
            // happens.
            Parent?.Children.Remove(this);
        }

        return Task.CompletedTask;
    }

    public Task HandleAsync(OnDocumentationPagesUpdated message, System.Threading.CancellationToken token)
    {
        // The node's own page is replaced when the message contains a page with the same I3D.
        var page = message.Pages.FirstOrDefault(x => x.I3D == DocumentationPage.I3D);
        if (page != null)
        {
            DocumentationPage = page;
        }

        // Children are resorted only when the message contains at least one page under this node.
        if (message.Pages.Any(x => x.ParentType == TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation.DocumentationPageParentType.DocumentationPage && x.ParentI3D == DocumentationPage.I3D))
        {
            var children = Children.OfType<DocumentationPageTreeItemViewModel>().ToList();
            children.ForEach(x =>
            {
                // Children not listed in the message keep their current SortOrder; the value is
                // written onto their existing page objects.
                x.DocumentationPage.SortOrder = message.Pages
                    .FirstOrDefault(y => y.I3D == x.DocumentationPage.I3D)?.SortOrder ?? x.DocumentationPage.SortOrder;
            });

            var items = children.OrderBy(x => x.DocumentationPage.SortOrder).ToList();
            var noChanges = true;
            // For example, children A (order 1) and B (order 2) with B updated to 0 sort to [B,
            // A]; index 0 differs, so the list is rebuilt, whereas an unchanged order returns
            // early and leaves the tree alone.
            for (var i = 0; i < children.Count; i++)
            {
                if (children.ElementAt(i) != items.ElementAt(i))
                {
                    noChanges = false;
                    break;
                }
            }

            if (noChanges)
                return Task.CompletedTask;

            // The selected I3D is captured before Children.Clear so the selection can be restored
            // on the reinserted node afterwards.
            var selectedI3D = (NavigationTree.SelectedTreeItemViewModel as DocumentationPageTreeItemViewModel)?.DocumentationPage.I3D;
            Children.Clear();
            items.ForEach(x => Children.Add(x));

            // Selection is restored only when the previously selected node is one of these
            // children; a selection elsewhere in the tree is not touched.
            if (selectedI3D.HasValue)
            {
                var selectedChild = items.FirstOrDefault(x => x.DocumentationPage.I3D == selectedI3D.Value);
                if (selectedChild != null)
                {
                    selectedChild.IsSelected = true;
                    NavigationTree.SelectedTreeItemViewModel = selectedChild;
                }
            }
        }

        return Task.CompletedTask;
    }

    private void AddDocumentation()
    {
        if (DocumentationPage == null)
            return;

        var addViewModel = new Bradefen.Controls.Documentation.Add.AddDocumentationPageViewModel();
        // Besides the page and its parent page, the dialog receives this node's child count and
        // its sibling count, which is 0 when there is no parent.
        addViewModel.Initialize(Documentation, DocumentationPage.IsTemplate, _customerI3D, DocumentationPage, (Parent as DocumentationPageTreeItemViewModel)?.DocumentationPage, this.Children.Count, Parent?.Children.Count ?? 0);

        var view = new Bradefen.Controls.Documentation.Add.AddDocumentationPageView
        {
            DataContext = addViewModel
        };

        var window = new Window()
        {
            Content = view,
            Width = 500,
            Height = 309,
            ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
            SizeToContent = SizeToContent.Manual,
            Title = LocalizedStrings.MessageManager_ShowAddView_NeueDokumentationsseiteAnlegen
        };

        // The view model closes the dialog itself by raising RequestClose, which marks the dialog
        // result as true.
        addViewModel.RequestClose += (sender, eventArgs) =>
        {
            window.DialogResult = true;
            window.Close();
        };

        window.ShowDialog();
    }

    /// <summary>
    /// As an async void handler, an exception from the template generation is not returned to the
    /// menu command.
    /// </summary>
    private async void CreateTemplate()
    {
        var viewModel = new Bradefen.Controls.Documentation.CreateTemplate.CreateTemplateViewModel();

        var view = new Bradefen.Controls.Documentation.CreateTemplate.CreateTemplateView
        {
            DataContext = viewModel
        };

        var window = new Window()
        {
            Content = view,
            Width = 500,
            Height = 309,
            ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
            SizeToContent = SizeToContent.Manual,
            Title = LocalizedStrings.MessageManager_ShowCreateTemplateView_InVorlagenpoolAufnehmen
        };

        viewModel.RequestClose += (sender, eventArgs) =>
        {
            window.DialogResult = true;
            window.Close();
        };

        // ShowDialog blocks until the window closes, so the user's choice is read only afterwards.
        window.ShowDialog();

        var addAll = viewModel.AddAllSelected;
        // A null AddAllSelected ends the action without generating anything.
        if (addAll == null)
            return;

        // If AddAllSelected is true, templates are generated from the root page of the tree;
        // otherwise they come from this page alone.
        var result = await Documentation.GenerateTemplatesFromDocumentationPage(addAll.Value ? DocumentationPage.RootI3D : DocumentationPage.I3D, viewModel.Category);
    }

    private void FromTemplate()
    {
        var viewModel = IoC.Get<DocumentationPageFromTemplateViewModel>();
        var settings = WindowSettings.WithSize(900, 509, 900, 509);
        // The window opens before its view model is initialized; initialization follows once the
        // owning customer is found.
        IoC.Get<IWindowManager>().ShowWindowAsync(viewModel, settings: settings);

        var parent = GetParent<CustomerTreeItemViewModel>();
        if (parent == null)
            return;

        var customerI3D = parent.Customer.I3D;

        // Initialize is started fire-and-forget with the customer, this page and its root page, so
        // the window fills in asynchronously.
        viewModel.Initialize(customerI3D, DocumentationPage.I3D, DocumentationPage.RootI3D).Forget();
    }

    /// <summary>
    /// Reload climbs the tree: each parent page calls Reload on its own parent until a
    /// documentation root node is reached, and that root node's Reload handles the rebuild.
    /// </summary>
    private void Reload()
    {
        (Parent as DocumentationPageTreeItemViewModel)?.Reload();
        (Parent as DocumentationRootTreeItemViewModel)?.Reload();
    }
}
