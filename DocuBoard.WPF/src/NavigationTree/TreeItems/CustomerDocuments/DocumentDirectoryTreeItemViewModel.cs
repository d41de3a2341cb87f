/*
 * Builds a navigation-tree node for one document directory. After Initialize sets the directory,
 * LoadData adds a child node for each subdirectory and then one for each document the directory
 * service returns. Two context-menu actions add a document: one uploads a file picked from disk,
 * the other copies a chosen template into this directory under a date-stamped name. Only the
 * document children feed the grid's Data and Columns; DetailsRequested maps a grid row back to its
 * child node and selects it.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Host.RestRequests;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.TemplateDocumentManagement;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using within = DocuBoard.WPF.Resources.ResourceLinks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomerDocuments
{
    public class DocumentDirectoryTreeItemViewModel : TreeItemViewModel
    {
        #region private fields
        /// <summary>
        /// Service used for every read and upload, from listing documents to adding files and
        /// looking up templates.
        /// </summary>
        private readonly IBradefenDirectoryService _directoryService;
        private readonly IWindowManager _windowManager;
        #endregion

        #region Constructor
        public DocumentDirectoryTreeItemViewModel(IEventAggregator eventAggregator, IBradefenDirectoryService directoryService, IWindowManager windowManager) : base(eventAggregator)
        {
            ContextMenu.Add(new MenuItemViewModel(() => AddDocument(), LocalizedStrings.DocumentDirectoryTreeItemViewModel_DocumentDirectoryTreeItemViewModel_DokumentHinzufügen, within.Images.Document));
            ContextMenu.Add(new MenuItemViewModel(() => AddTemplateDocument(), LocalizedStrings.DeviceDropDialogView_VorlageEinfügen, within.Images.Vorlage));
            _directoryService = directoryService;
            _windowManager = windowManager;
            Image = new global::System.Windows.Media.Imaging.BitmapImage(within.Documents);
        }
        #endregion

        #region Item methods
        /// <summary>
        /// If the user cancels the file picker, nothing happens. Otherwise the whole file is read
        /// into memory and uploaded. On success, a child node is added for the document the server
        /// returns.
        /// </summary>
        private async void AddDocument()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = dialog.FileName;
            var result = dialog.ShowDialog();
            if (result.GetValueOrDefault())
            {
                var file = File.ReadAllBytes(dialog.FileName);
                var document = await _directoryService.AddDocumentToDirectory(new AddDocumentToDirectoryRequest
                {
                    DirectoryID = Directory.I3D,
                    FileData = file,
                    Filename = dialog.SafeFileName
                });
                if (document.IsError)
                {
                    // If the upload fails, an error message is shown and no child node is added.
                    IoC.Get<IMessageManager>().ShowError(document.Message, LocalizedStrings.Error);
                    return;
                }
                var tvm = IoC.Get<DocumentTreeItemViewModel>();
                tvm.Initialize(document.Data);
                Children.Add(tvm);
            }
        }

        /// <summary>
        /// Finds the templates directory through a reference lookup with no owning object (id 0,
        /// kind None). It loads that directory's documents and shows them in a selection dialog. A
        /// confirmed choice is copied into this directory.
        /// </summary>
        private async void AddTemplateDocument()
        {
            var reference = await _directoryService.GetDirectoryReference(new GetDirectoryReferenceRequest
            {
                ObjectI3D = 0,
                ObjectKind = Bradefen.Interfaces.BradefenObjectKindNumeric.None,
                ReferenceKind = Bradefen.Data.Entities.Administration.FileManagement.DirectoryReferenceKind.Templates
            });
            var result = await _directoryService.GetDocumentsFromDirectory(reference.Data.I3D);

            var viewmodel = IoC.Get<TemplateDocumentSelectionViewModel>();
            viewmodel.Initilize(result.Data);
            var res = await _windowManager.ShowDialogAsync(viewmodel, null, System.Windows.ResizeMode.NoResize, System.Windows.SizeToContent.WidthAndHeight);

            if(res.GetValueOrDefault())
            {
                var tvm = IoC.Get<DocumentTreeItemViewModel>();
                // The node is first set up with the template; once the upload succeeds it is set
                // up again with the new document. If either call fails, the node is dropped
                // without being added.
                tvm.Initialize(viewmodel.SelectedTemplate);
                // The full document, including its file data, is loaded here, because the
                // selection list entry is not used as the upload source.
                var documentResult = await _directoryService.GetDocument(viewmodel.SelectedTemplate.I3D);
                if (documentResult.IsError)
                {
                    IoC.Get<IMessageManager>().ShowError(documentResult.Message, LocalizedStrings.Error);
                    return;
                }
                var newDocumentResult = await _directoryService.AddDocumentToDirectory(new AddDocumentToDirectoryRequest
                {
                    DirectoryID = Directory.I3D,
                    Filename = string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(documentResult.Data.Name), System.DateTime.Now.Date.ToShortDateString().Replace('/', '-'), Path.GetExtension(documentResult.Data.Name)),
                    FileData = documentResult.Data.FileData
                });
                if (newDocumentResult.IsError)
                {
                    IoC.Get<IMessageManager>().ShowError(newDocumentResult.Message, LocalizedStrings.Error);
                    return;
                }

                

                tvm.Initialize(newDocumentResult.Data);

                Children.Add(tvm);
            }
        }
        #endregion

        #region TreeItem methods
        /// <summary>
        /// Each column pairs a header with a DocumentDTO property name. The last column uses the
        /// property name itself as its header.
        /// </summary>
        public override DisplayColumn[] Columns => new[] {new DisplayColumn(LocalizedStrings.DeploymentRuleConfigurationView_Bezeichnung, nameof(DocumentDTO.Name)),
                                                          new DisplayColumn(LocalizedStrings.DeploymentJobTemplateView_ErstelltAm, nameof(DocumentDTO.Added)),
                                                          new DisplayColumn(LocalizedStrings.DocumentDashboardView_Größe, nameof(DocumentDTO.FileLength)),
                                                          new DisplayColumn(nameof(DocumentDTO.DocumentCategory), nameof(DocumentDTO.DocumentCategory))};
        /// <summary>
        /// Label of the Directory
        /// </summary>
        public override string DisplayText => Directory.Name;

        /// <summary>
        /// Only document children are projected, in child order; subdirectory nodes never appear as
        /// grid rows.
        /// </summary>
        public override IList<object> Data => Children.OfType<DocumentTreeItemViewModel>().Select(f => f.Document).Cast<object>().ToList();

        public override void DetailsRequested(object data)
        {
            // data is typed as object, so == compares references; only the exact DTO instance held
            // by a child matches. If nothing matches, the call does nothing.
            var tvm = Children.OfType<DocumentTreeItemViewModel>().FirstOrDefault(f => f.Document == data);
            if (tvm is null)
            {
                return;
            }

            tvm.IsSelected = true;
        }
        #endregion

        #region Properties
        public DirectoryDTO Directory { get; set; }
        #endregion

        #region Public defined methods
        /// <summary>
        /// DisplayText is derived from Directory, so it is notified by hand after the directory is
        /// replaced.
        /// </summary>
        public void Initialize(DirectoryDTO directory)
        {
            Directory = directory;

            NotifyOfPropertyChange(() => DisplayText);
        }
        #endregion

        #region virutal methods
        /// <summary>
        /// Directory must already be set. Subdirectory nodes are added before the document request,
        /// so they remain even if that request fails and the method returns early.
        /// </summary>
        public override async Task LoadData()
        {
            // A null subdirectory list is skipped, and only documents are then loaded.
            if (Directory.ChildrenDirectories != null)
            {
                foreach (var childDirectory in Directory.ChildrenDirectories)
                {
                    var tvm = IoC.Get<DocumentDirectoryTreeItemViewModel>();
                    tvm.Initialize(childDirectory);
                    Children.Add(tvm);
                }
            }

            var result = await _directoryService.GetDocumentsFromDirectory(Directory.I3D);
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(result.Message, LocalizedStrings.Error);
                return;
            }
            foreach (var document in result.Data)
            {
                var tvm = IoC.Get<DocumentTreeItemViewModel>();
                tvm.Initialize(document);
                Children.Add(tvm);
            }
        }
        #endregion
    }
}
