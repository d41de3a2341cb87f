/*
 * Represents one stored document as a tree node. Initialize must run after construction: it sets
 * Document, raises the DisplayText change, builds a DocumentViewerViewModel over every registered
 * IViewer, exposes it as ContentViewModel and takes the node image from its active item. The
 * context menu always offers saving, and offers deleting only when the current user holds the
 * delete right. Saving downloads the bytes through BradefenFileSystemDocumentAccessor and writes
 * them to a chosen path. Deleting asks for confirmation, calls the directory service and removes
 * the node from its parent.
 */
using Bradefen.Data.WebServices.Administration.FileManagement;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DocumentView;
using DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction.BradefenFileSystem;
using DocuBoard.WPF.Views.NavigationTree.DeviceDocuments;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using System;
using System.IO;
using System.Diagnostics;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomerDocuments
{
    public class DocumentTreeItemViewModel : TreeItemViewModel
    {
        private readonly IBradefenDirectoryService _directoryService;
        private readonly IMessageManager _messageManager;
        private DocumentViewerViewModel _documentViewerViewModel;

        public DocumentTreeItemViewModel(IEventAggregator eventAggregator, IBradefenDirectoryService directoryService, IMessageManager messageManager) : base(eventAggregator)
        {
            _directoryService = directoryService;
            _messageManager = messageManager;
            ContextMenu.Add(new MenuItemViewModel(SaveDocument, LocalizedStrings.DocumentTreeItemViewModel_DocumentTreeItemViewModel_DokumentSpeichernUnter, new BitmapImage(ResourceLinks.Save)));

            // The rights check runs on a pool thread, and the constructor waits for its result
            // before deciding whether to add the delete item.
            var deleteRight = Task.Run(async () => await HasDeleteRight()).Result;
            if (deleteRight)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteDocument, LocalizedStrings.TicketView_DokumentLöschen, new BitmapImage(ResourceLinks.IconEntfernen)));
            }
        }
        private async Task<bool> HasDeleteRight()
        {
            var identity = IoC.Get<IUserRightsService>();
            var rightsResult = await identity.GetRightsFromCurrentUser();
            // Yields true only when the rights list is present and contains that entry; a null
            // list gives false.
            return rightsResult.Data?.Any(x => x.I3D == 20400074) == true;
        }

        private void DeleteDocument()
        {
            var x = _messageManager.Show(
                string.Format(LocalizedStrings.
                    DocumentTreeItemViewModel_DeleteDocument_WollenSieDasDokument0WirklichLöschen, Document.Name),
                LocalizedStrings.
                    DocumentTreeItemViewModel_DeleteDocument_DocumentLöschen, MessageBoxButton.YesNo,
                MessageBoxImage.Question);
            if (x == MessageBoxResult.Yes)
            {
                _directoryService.DeleteDocument(Document.I3D);

                // Parents are tried in a fixed order: a document directory first, then the
                // customer document root, then the device document root.
                var parentContainer = this.GetParent<DocumentDirectoryTreeItemViewModel>();
                if (parentContainer != null)
                {
                    parentContainer.Children.Remove(this);
                }
                else
                {
                    var documentRootTreeItemViewModel = this.GetParent<DocumentRootTreeItemViewModel>();
                    if (documentRootTreeItemViewModel != null)
                    {
                        documentRootTreeItemViewModel.Children.Remove(this);
                    }
                    else
                    {
                        var deviceDocumentRootTreeItemViewModel = this.GetParent<DeviceDocumentRootTreeItemViewModel>();
                        deviceDocumentRootTreeItemViewModel.Children.Remove(this);
                    }
                }
            }
        }

        public async void SaveDocument()
        {
            var saveFileDialog = new SaveFileDialog();
            // The filter uses the text after the last dot, so "report.v2.pdf" gives "*.pdf|*.pdf".
            // A name without a dot uses the whole name as its extension.
            saveFileDialog.Filter = string.Format("*.{0}|*.{0}", Document.Name.Split('.').LastOrDefault());
            saveFileDialog.Title = DocuBoard.WPF.Resources.LocalizedStrings.DocumentTreeItemViewModel_DocumentTreeItemViewModel_DokumentSpeichernUnter;
            // Takes the text before the first dot, so "report.v2.pdf" suggests "report", which
            // GetValidFileName then adjusts for the file system.
            var FilenameWithoutExtension = Document.Name.Split('.')[0];
            var validFileName = FilenameWithoutExtension.GetValidFileName();
            saveFileDialog.FileName = validFileName;
            if (saveFileDialog.ShowDialog() == true)
            {
                var data = await IoC.Get<BradefenFileSystemDocumentAccessor>().GetDocumentData(new BradefenFileSystemDocument(Document));
                // When no data comes back, nothing is written and no open prompt appears.
                if (data == null) return;
                File.WriteAllBytes(saveFileDialog.FileName, data);
                var x = _messageManager.Show(LocalizedStrings.DocumentTreeItemViewModel_SaveDocument_WollenSieDieDateiÖffnen, LocalizedStrings.Save, MessageBoxButton.YesNo, MessageBoxImage.None);
                // The saved path is handed to Process.Start only after a Yes answer and if the
                // file exists.
                if (x == MessageBoxResult.Yes && File.Exists(saveFileDialog.FileName))
                {
                    System.Diagnostics.Process.Start(saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// DisplayText, SaveDocument and DeleteDocument all read this value, which only Initialize
        /// sets.
        /// </summary>
        public DocumentDTO Document { get; private set; }

        public override string DisplayText => Document.Name;
        public override object ContentViewModel => _documentViewerViewModel;

        /// <summary>
        /// May be called more than once; each call replaces the viewer and image with ones built
        /// for the new document.
        /// </summary>
        public void Initialize(DocumentDTO document)
        {
            Document = document;
            NotifyOfPropertyChange(() => DisplayText);
            var viewer = IoC.GetAll<IViewer>();
            _documentViewerViewModel = new DocumentViewerViewModel(viewer.ToArray());
            _documentViewerViewModel.Initialize(IoC.Get<BradefenFileSystemDocumentAccessor>(),
                new BradefenFileSystemDocument(Document));


            // The node icon comes from the viewer's active item, so it depends on which viewer
            // DocumentViewerViewModel activates for this document.
            Image = _documentViewerViewModel.ActiveItem.Image;
        }
    }
}
