/*
 * Shows a customer's document directory as a navigation tree node. LoadData adds the create
 * actions to the context menu if the user has that right, then checks the read right. It finds the
 * parent customer node and resolves that customer's document directory into Directory, then fills
 * Children with subdirectory nodes and document nodes. Directory is shared state: AddDocument and
 * AddTemplateDocument both upload into it and append the resulting document node. Data hands the
 * document DTOs of the document children to the grid, and Columns says how each one is shown.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.FileManagement;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.TemplateDocumentManagement;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using TaldaLia.Bradefen.WebServices.Core.Caching;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using DocuBoard.WPF.Converter;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomerDocuments
{
    public class DocumentRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IBradefenDirectoryService _directoryService;
        private readonly IWindowManager _windowManager;
        private readonly IAuthenticationHandler _authenticationHandler;

        public DocumentRootTreeItemViewModel(IEventAggregator eventAggregator, IBradefenDirectoryService directoryService, IWindowManager windowManager, IAuthenticationHandler authenticationHandler) : base(eventAggregator)
        {
            _directoryService = directoryService;
            _windowManager = windowManager;
            _authenticationHandler = authenticationHandler;

            Image = new BitmapImage(ResourceLinks.Documents);
        }

        /// <summary>
        /// Null until LoadData resolves the customer's document directory; it also stays null when
        /// the lookup returns no data or LoadData stops early.
        /// </summary>
        public DirectoryDTO Directory { get; set; }

        public override string DisplayText => LocalizedStrings.DocumentDashboardView_Dokumente;

        public override IList<object> Data
        {
            // Only document children count, so subdirectory nodes are left out of the grid. A new
            // list is built on every read.
            get { return Children.OfType<DocumentTreeItemViewModel>().Select(f => f.Document).ToList<object>(); }
        }

        /// <summary>
        /// Each column binds to a DocumentDTO property by name, so renaming those properties breaks
        /// the binding silently. FileSize is formatted through LongToBytesStringConverter. A new
        /// array is created on every access.
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.DeploymentRuleConfigurationView_Bezeichnung, nameof(DocumentDTO.Name),
                columnWidth: 317),
            new DisplayColumn(LocalizedStrings.DeploymentJobTemplateView_ErstelltAm,
                nameof(DocumentDTO.CreationDate)),
            new DisplayColumn(LocalizedStrings.DocumentDashboardView_Größe, nameof(DocumentDTO.FileSize),
                converter: new LongToBytesStringConverter()),
            new DisplayColumn(LocalizedStrings.SNMPOidSettingEntryView_Version, nameof(DocumentDTO.Version)),
        };

        /// <summary>
        /// Looks up the shared template directory (object kind Unknown, object id 0) and lists its
        /// documents for the selection dialog. If the dialog is confirmed, it copies the chosen
        /// template into Directory under a dated name. It then adds a node for the new copy.
        /// </summary>
        private async void AddTemplateDocument()
        {
            var templates = await
                _directoryService.GetDocumentsFromDirectory((await _directoryService.GetDirectoryReference(
                        new GetDirectoryReferenceRequest() {ObjectKind = BradefenObjectKindNumeric.Unknown, ObjectI3D = 0, ReferenceKind = DirectoryReferenceKind.TemplateDirectory}))
                    .Data.I3D);

            var viewmodel = IoC.Get<TemplateDocumentSelectionViewModel>();
            viewmodel.Initilize(templates.Data);
            if (await _windowManager.ShowDialogAsync(viewmodel) == true)
            {
                var viewModel = IoC.Get<DocumentTreeItemViewModel>();
                // The node first points at the template, then is re-initialized with the uploaded
                // copy once the upload succeeds. On an error return it is never added to Children.
                viewModel.Initialize(viewmodel.SelectedTemplate);

                // Fetches the selected template again by I3D; the Name and FileData of this result
                // feed the copy.
                var document = await _directoryService.GetDocument(viewmodel.SelectedTemplate.I3D);
                if (document.IsError)
                {
                    IoC.Get<IMessageManager>().ShowError(document.Message, LocalizedStrings.Error);
                    return;
                }

                // The new name is the template name plus today's short date, for example "Offer -
                // 12.03.2024", with the template's extension kept at the end; colons and slashes are
                // replaced with dashes because they are not valid in file names.
                var datestring = DateTime.Now.Date.ToShortDateString();
                // With template "Offer.docx" and a short date of "12/03/2024", the new file name
                // becomes "Offer - 12-03-2024.docx".
                var newDocumentResult = await _directoryService.AddDocumentToDirectory(new AddDocumentToDirectoryRequest()
                {
                    DirectoryID = Directory.I3D,
                    Filename = $"{System.IO.Path.GetFileNameWithoutExtension(document.Data.Name)} - {datestring.Replace(':', '-').Replace('/', '-')}{System.IO.Path.GetExtension(document.Data.Name)}",
                    FileData = document.Data.FileData
                });
                if (newDocumentResult.IsError)
                {
                    IoC.Get<IMessageManager>().ShowError(newDocumentResult.Message, LocalizedStrings.Error);
                    return;
                }
                viewModel.Initialize(newDocumentResult.Data);

                // Appended at the end rather than in the descending I3D order LoadData uses.
                Children.Add(viewModel);
            }
        }

        /// <summary>
        /// Reads the whole chosen file into memory and uploads it under SafeFileName, the name
        /// without its folder path.
        /// </summary>
        private async void AddDocument()
        {
            var dialog = new OpenFileDialog();

            if (dialog.ShowDialog() == true)
            {
                var passwordResult = await _directoryService.AddDocumentToDirectory(new AddDocumentToDirectoryRequest()
                {
                    DirectoryID = Directory.I3D, FileData = System.IO.File.ReadAllBytes(dialog.FileName),
                    Filename = dialog.SafeFileName
                });
                // On failure the service message is shown and no node is added.
                if (passwordResult.IsError)
                {
                    IoC.Get<IMessageManager>().ShowError(passwordResult.Message, LocalizedStrings.Error);
                    return;
                }

                var documentDirectoryTreeItemViewModel = IoC.Get<DocumentTreeItemViewModel>();
                documentDirectoryTreeItemViewModel.Initialize(passwordResult.Data);

                Children.Add(documentDirectoryTreeItemViewModel);
            }
        }

        /// <summary>
        /// The order matters: menu items first, then the read check, then the directory lookup,
        /// then the children. Each early return leaves what was already added in place.
        /// </summary>
        public override async Task LoadData()
        {
            // One create right governs both the plain upload and the template copy.
            var canCreateResult = await _authenticationHandler.HasRight(20400077);
            if (canCreateResult.IsSuccess)
            {
                ContextMenu.Add(new MenuItemViewModel(AddDocument,
                    LocalizedStrings.DocumentDirectoryTreeItemViewModel_DocumentDirectoryTreeItemViewModel_DokumentHinzufügen,
                    ResourceLinks.Images.Document));

                ContextMenu.Add(new MenuItemViewModel(AddTemplateDocument,
                    LocalizedStrings.
                        DocumentRootTreeItemViewModel_DocumentRootTreeItemViewModel_AusVorlageEinfügen,
                    ResourceLinks.Images.Vorlage));
            }

            // Without the read right the create menu items stay, but Directory stays null and no
            // children are loaded.
            var canReadResult = await _authenticationHandler.HasRight(20400076);
            if (!canReadResult.IsSuccess)
            {
                return;
            }

            // Only works when this node sits below a customer node, since the directory is keyed
            // by that customer's I3D.
            var parentTreeItem = this.GetParent<CustomerTreeItemViewModel>();
            if (parentTreeItem == null)
            {
                return;
            }

            var refereces = await _directoryService.GetDirectoryReference(new GetDirectoryReferenceRequest()
            {
                ReferenceKind = DirectoryReferenceKind.DocumentDirectory, ObjectI3D = parentTreeItem.Customer.I3D,
                ObjectKind = BradefenObjectKindNumeric.Customer
            });
            Directory = refereces.Data;

            if (Directory == null)
            {
                return;
            }

            if (Directory.ChildrenDirectories != null)
            {
                // Subdirectories come first, sorted by name, ahead of all documents.
                foreach (var directory in Directory.ChildrenDirectories.OrderBy(f => f.Name))
                {
                    var documentDirectoryTreeItemViewModel = IoC.Get<DocumentDirectoryTreeItemViewModel>();
                    documentDirectoryTreeItemViewModel.Initialize(directory);

                    Children.Add(documentDirectoryTreeItemViewModel);
                }
            }

            var documentTask = await _directoryService.GetDocumentsFromDirectory(Directory.I3D);
            // On error the subdirectory nodes already added remain, but no documents are listed.
            if (documentTask.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(documentTask.Message, LocalizedStrings.Error);
                return;
            }
            // Highest I3D first; for ids 3, 9 and 5 the order is 9, 5, 3.
            foreach (var document in documentTask.Data.OrderByDescending(f => f.I3D))
            {
                var documentDirectoryTreeItemViewModel = IoC.Get<DocumentTreeItemViewModel>();
                documentDirectoryTreeItemViewModel.Initialize(document);

                Children.Add(documentDirectoryTreeItemViewModel);
            }
        }
    }
}
