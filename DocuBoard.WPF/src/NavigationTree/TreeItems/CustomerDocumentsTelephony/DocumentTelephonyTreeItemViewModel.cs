/*
 * Represents one telephony document as a leaf in the navigation tree. Initialize stores the
 * DocumentDTO, builds a DocumentViewerViewModel from all registered IViewer instances and takes
 * the node image from the viewer's active item. The context menu offers save as, and delete only
 * when the current user holds a specific right, which the constructor checks synchronously. Delete
 * calls the directory service and then removes the node from its directory parent, or from the
 * root when there is none.
 */
using System.IO.Compression;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Interfaces;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DocumentView;
using DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction;
using DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction.BradefenFileSystem;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomerDocumentsTelephony
{
    public class DocumentTelephonyTreeItemViewModel : TreeItemViewModel
    {
        private readonly IBradefenDirectoryService _directoryService;
        private readonly IMessageManager _messageManager;
        private DocumentViewerViewModel _documentViewerViewModel;

        public DocumentTelephonyTreeItemViewModel(IEventAggregator eventAggregator, IBradefenDirectoryService directoryService, IMessageManager messageManager)
            : base(eventAggregator)
        {
            _directoryService = directoryService;
            _messageManager = messageManager;

            ContextMenu.Add(new MenuItemViewModel(SaveDocument, LocalizedStrings.DocumentTreeItemViewModel_DocumentTreeItemViewModel_DokumentSpeichernUnter, new BitmapImage(ResourceLinks.Save)));

            // Runs the rights query on the thread pool and blocks on Result, so construction waits
            // for the service reply.
            var hasDeleteRight = Task<bool>.Run(async () => await HasDeleteRight()).Result;
            if (hasDeleteRight)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteDocument, LocalizedStrings.TicketView_DokumentLöschen, new BitmapImage(ResourceLinks.IconEntfernen)));
            }
        }

        private async Task<bool> HasDeleteRight()
        {
            var rights = await IoC.Get<IUserRightsService>().GetRightsFromCurrentUser();
            // True only when Data is not null and holds a right with this I3D; a null Data gives
            // false.
            return rights.Data?.Any(x => x.I3D == 20400074) == true;
        }
        public DocumentDTO Document { get; private set; }
        /// <summary>
        /// Example: "report.pdf" shows as "report".
        /// </summary>
        public override string DisplayText => Path.GetFileNameWithoutExtension(Document.Name);

        public override object ContentViewModel => _documentViewerViewModel;

        private void DeleteDocument()
        {
            var result = _messageManager.Show(string.Format(LocalizedStrings.DocumentTreeItemViewModel_DeleteDocument_WollenSieDasDokument0WirklichLöschen, Document.Name),
                LocalizedStrings.DocumentTreeItemViewModel_DeleteDocument_DocumentLöschen, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                _directoryService.DeleteDocument(Document.I3D);
                // The node sits either in a directory node or directly under the root, and is
                // removed from whichever one holds it.
                var parent = GetParent<DocumentTelephonyDirectoryTreeItemViewModel>();
                if (parent != null)
                {
                    parent.Children.Remove(this);
                }
                else
                {
                    // Assumes the root ancestor exists when there is no directory parent.
                    var rootParent = GetParent<DocumentTelephonyRootTreeItemViewModel>();
                    rootParent.Children.Remove(this);
                }
            }
        }
        
        public async void SaveDocument()
        {
            var saveFileDialog = new SaveFileDialog();
            // The filter is the string from beltetra.iid.cCy() followed by the text after the last
            // dot; "a.b.pdf" gives "pdf", and a name without a dot gives the whole name.
            saveFileDialog.Filter = beltetra.iid.cCy() + Document.Name.Split('.').LastOrDefault();
            saveFileDialog.Title = LocalizedStrings.DocumentTreeItemViewModel_DocumentTreeItemViewModel_DokumentSpeichernUnter;
            // The suggested name is the part before the first dot, passed through
            // GetValidFileName; "a.b.pdf" gives "a".
            var cleanString = Document.Name.Split('.')[0].GetValidFileName(beltetra.iid.Ba());
            saveFileDialog.FileName = cleanString;

            if (saveFileDialog.ShowDialog() == true) // Check if user selected a file and clicked 'OK'
            {
                var content = await IoC.Get<BradefenFileSystemDocumentAccessor>().GetDocumentData(new BradefenFileSystemDocument(Document));
                // When no data comes back, nothing is written and no message is shown.
                if (content == null)
                {
                   
                    return;
                }

                // Any existing file at the chosen path is overwritten.
                System.IO.File.WriteAllBytes(saveFileDialog.FileName, content);

                var result = _messageManager.Show(LocalizedStrings.DocumentTreeItemViewModel_SaveDocument_WollenSieDieDateiÖffnen,
                    beltetra.iid.Ba(), MessageBoxButton.YesNo, MessageBoxImage.None);
                // The saved file is opened only when the user says yes and the file exists after
                // the write.
                if (result == MessageBoxResult.Yes && System.IO.File.Exists(saveFileDialog.FileName))
                {
                    System.Diagnostics.Process.Start(saveFileDialog.FileName);
                }
            }
        }


        public void Initialize(DocumentDTO document)
        {
            Document = document;
            // DisplayText is computed from Document, so the binding has to be told it changed.
            NotifyOfPropertyChange(() => DisplayText);
            var viewersRaw = IoC.GetAll<IViewer>();
            // Each call to Initialize builds a new viewer from every registered IViewer.
            _documentViewerViewModel = new DocumentViewerViewModel(viewersRaw.ToArray());
            _documentViewerViewModel.Initialize(IoC.Get<BradefenFileSystemDocumentAccessor>(), new BradefenFileSystemDocument(Document));
            // The node image comes from whichever viewer the document viewer made active for this
            // document, so it depends on Initialize having run first.
            Image = _documentViewerViewModel.ActiveItem.Image;
        }

    }

}
