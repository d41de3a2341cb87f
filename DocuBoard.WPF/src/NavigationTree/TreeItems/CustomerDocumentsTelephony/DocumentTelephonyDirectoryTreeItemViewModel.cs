/*
 * Shows one telephony document folder as a tree node and lets the user add files from disk or
 * copies of templates to it. Initialize must run first, because DisplayText, LoadData and both add
 * actions read Directory. LoadData fills Children with one node of this same type for each
 * subfolder, plus one document node for each file. Data hands the grid the DocumentDTO objects of
 * the document children. DetailsRequested maps a grid row back to its node by reference.
 */
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomerDocumentsTelephony
{
   using Caliburn.Micro;
   using DevExpress.Mvvm;
   using DocuBoard.Common.Helper;
   using DocuBoard.Contracts.Bradefen;
   using DocuBoard.WPF.Abstractions.ContextMenu;
   using DocuBoard.WPF.Converter;
   using DocuBoard.WPF.Extensions;
   using DocuBoard.WPF.Resources;
   using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
   using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
   using DocuBoard.WPF.Views.TemplateDocumentManagement;
   using Microsoft.Win32;
   using System;
   using System.Collections.Generic;
   using System.IO;
   using System.Linq;
   using System.Windows;
   using System.Windows.Media.Imaging;
   using Bradefen.Data.WebServices.Administration.FileManagement;
   using Bradefen.Host.RestRequests;
   using TaldaLia.Bradefen.WebServices.Entities;

   public class DocumentTelephonyDirectoryTreeItemViewModel : TreeItemViewModel
   {
      /// <summary>
      /// Serves every server read and write here: folder lookup, document lists, single documents
      /// and uploads.
      /// </summary>
      private readonly IBradefenDirectoryService _directoryService;
      private readonly IWindowManager _windowManager;

      public DocumentTelephonyDirectoryTreeItemViewModel(IEventAggregator eventAggregator,
         IBradefenDirectoryService directoryService,
         IWindowManager windowManager)
         : base(eventAggregator)
      {
         // Both handlers upload into Directory.I3D, so the menu only works after Initialize has
         // set Directory.
         ContextMenu.Add(new MenuItemViewModel(this.AddDocument, LocalizedStrings.DocumentDirectoryTreeItemViewModel_DocumentDirectoryTreeItemViewModel_DokumentHinzufügen, ResourceLinks.Images.Document));
         ContextMenu.Add(new MenuItemViewModel(this.AddTemplateDocument, LocalizedStrings.DeviceDropDialogView_VorlageEinfügen, ResourceLinks.Images.Vorlage));

         this._directoryService = directoryService;
         this._windowManager = windowManager;
         this.Image = new BitmapImage(ResourceLinks.Documents);
      }

      /// <summary>
      /// Reads the whole chosen file into memory and uploads it under its bare file name. On error
      /// it shows the message and adds no node. On success the new node is built from the DTO the
      /// server returns, not from local data.
      /// </summary>
      private async void AddDocument()
      {
         OpenFileDialog fileDialog = new OpenFileDialog();
         fileDialog.FileName = fileDialog.FileName;

         // ShowDialog returns bool?, so a cancelled dialog (false) and null both skip the upload.
         if (fileDialog.ShowDialog() == true)
         {
            byte[] fileData = File.ReadAllBytes(fileDialog.FileName);
            Result<DocumentDTO> added = await this._directoryService.AddDocumentToDirectory(new AddDocumentToDirectoryRequest
            {
               DirectoryID = this.Directory.I3D,
               FileData = fileData,
               Filename = fileDialog.SafeFileName
            });
            if (added.IsError)
            {
               IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().ShowError(added.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
               return;
            }

            DocumentTelephonyTreeItemViewModel newItem = IoC.Get<DocumentTelephonyTreeItemViewModel>();
            newItem.Initialize(added.Data);

            this.Children.Add(newItem);
         }
      }

      /// <summary>
      /// Asks the user to choose a template and stores a copy of it in this folder under the name
      /// "&lt;template name&gt;-&lt;today's short date&gt;&lt;template extension&gt;".
      /// </summary>
      private async void AddTemplateDocument()
      {
         // ObjectI3D 0 with kind None asks for the template folder by reference kind alone, not
         // tied to any customer object.
         Result<DirectoryDTO> templateDirectoryResult = await this._directoryService.GetDirectoryReference(new GetDirectoryReferenceRequest
         {
            ObjectI3D = 0,
            ObjectKind = Bradefen.Interfaces.BradefenObjectKindNumeric.None,
            ReferenceKind = Bradefen.Data.Entities.Administration.FileManagement.DirectoryReferenceKind.Vorlagenverzeichnis
         });
         // Only the list of templates is shown for choosing; the content to copy is fetched
         // separately with GetDocument below.
         Result<List<DocumentDTO>> templatesResult = await this._directoryService.GetDocumentsFromDirectory(templateDirectoryResult.Data.I3D);

         TemplateDocumentSelectionViewModel viewmodel = IoC.Get<TemplateDocumentSelectionViewModel>();
         viewmodel.Initilize(templatesResult.Data);

         // Only an explicit true from the dialog proceeds; closing it any other way does nothing.
         if (await this._windowManager.ShowDialogAsync(viewmodel, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight) == true)
         {
            // The node is first initialized with the chosen template and later re-initialized with
            // the uploaded copy. If either call fails, the node is dropped without ever being
            // added.
            DocumentTelephonyTreeItemViewModel viewModel = IoC.Get<DocumentTelephonyTreeItemViewModel>();
            viewModel.Initialize(viewmodel.SelectedTemplate);
            Result<DocumentDTO> templateResult = await this._directoryService.GetDocument(viewmodel.SelectedTemplate.I3D);

            if (templateResult.IsError)
            {
               IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().ShowError(templateResult.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
               return;
            }

            Result<DocumentDTO> added = await this._directoryService.AddDocumentToDirectory(new AddDocumentToDirectoryRequest
            {
               DirectoryID = this.Directory.I3D,
               Filename = string.Format("{0}-{1}{2}", Path.GetFileNameWithoutExtension(templateResult.Data.Name), DateTime.Now.Date.ToShortDateString().Replace('/', '-'), Path.GetExtension(templateResult.Data.Name)),
               FileData = templateResult.Data.FileData
            });
            if (added.IsError)
            {
               IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().ShowError(added.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
               return;
            }

            viewModel.Initialize(added.Data);

            this.Children.Add(viewModel);
         }
      }

      /// <summary>
      /// The columns bind by DocumentDTO property name to the objects returned by Data. A new array
      /// is built on each read.
      /// </summary>
      public override DisplayColumn[] Columns => new DisplayColumn[]
      {
         new DisplayColumn(LocalizedStrings.DeploymentRuleConfigurationView_Bezeichnung, nameof(DocumentDTO.Name)),
         new DisplayColumn(LocalizedStrings.DeploymentJobTemplateView_ErstelltAm, nameof(DocumentDTO.CreatedDate)),
         new DisplayColumn(LocalizedStrings.DocumentDashboardView_Größe, nameof(DocumentDTO.DocumentSize)),
         new DisplayColumn(LocalizedStrings.SNMPOidSettingEntryView_Version, nameof(DocumentDTO.Version))
      };

      public override string DisplayText => this.Directory.Name;
      /// <summary>
      /// Only document children become rows; folder children are left out. The rows are the node's
      /// own DocumentDTO instances, which DetailsRequested relies on.
      /// </summary>
      public override IList<object> Data => this.Children.OfType<DocumentTelephonyTreeItemViewModel>().Select(f => f.Document).ToList<object>();

      public override void DetailsRequested(object data)
      {
         // f.Document is compared with an object, so == compares references. A row matches only if
         // it is the very instance Data returned.
         DocumentTelephonyTreeItemViewModel entryViewModel = this.Children.OfType<DocumentTelephonyTreeItemViewModel>().FirstOrDefault(f => f.Document == data);

         // A row with no matching document node is ignored.
         if (entryViewModel == null)
         {
            return;
         }

         entryViewModel.IsSelected = true;
      }

      public DirectoryDTO Directory { get; set; }

      /// <summary>
      /// DisplayText is computed from Directory.Name, so its change has to be raised explicitly
      /// here.
      /// </summary>
      public void Initialize(DirectoryDTO directory)
      {
         this.Directory = directory;
         this.NotifyOfPropertyChange(() => this.DisplayText);
      }

      /// <summary>
      /// Folder nodes are added in server order and are not loaded here; each loads its own content
      /// later. Children is not cleared, so each call appends again. If the document query fails,
      /// the folder nodes already added stay and no document nodes follow.
      /// </summary>
      public override async System.Threading.Tasks.Task LoadData()
      {
         if (this.Directory.ChildrenDirectories != null)
         {
            foreach (DirectoryDTO child in this.Directory.ChildrenDirectories)
            {
               DocumentTelephonyDirectoryTreeItemViewModel directoryViewModel = IoC.Get<DocumentTelephonyDirectoryTreeItemViewModel>();
               directoryViewModel.Initialize(child);
               this.Children.Add(directoryViewModel);
            }
         }

         Result<List<DocumentDTO>> documentsResult = await this._directoryService.GetDocumentsFromDirectory(this.Directory.I3D);

         if (documentsResult.IsError)
         {
            IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().ShowError(documentsResult.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
            return;
         }

         foreach (DocumentDTO document in documentsResult.Data)
         {
            DocumentTelephonyTreeItemViewModel documentViewModel = IoC.Get<DocumentTelephonyTreeItemViewModel>();
            documentViewModel.Initialize(document);

            this.Children.Add(documentViewModel);
         }
      }
   }
}
