/*
 * Acts as a customer's "Telephony" root node in the navigation tree. The constructor reads the
 * current user's rights and offers "add document" only if the right with I3D 20400077 is present.
 * LoadData needs the right with I3D 20400076 and an ancestor customer node. It resolves that
 * customer's telephony document folder into Directory, then adds subfolder nodes sorted by name
 * and document nodes with the highest ID first. Until LoadData has found the folder, Directory is
 * null, and the add actions read Directory.I3D. Data turns the document children into display rows
 * whose property names match the nameof keys in Columns.
 */
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomerDocumentsTelephony
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.Threading.Tasks;
   using System.Windows;
   using System.Windows.Media.Imaging;
   using Caliburn.Micro;
   using Bradefen.Data.WebServices.Administration;
   using Bradefen.Data.WebServices.Administration.FileManagement;
   using Bradefen.Host.RestRequests;
   using TaldaLia.Bradefen.WebServices.Entities;
   using DevExpress.Mvvm;
   using DevExpress.Mvvm.DataAnnotations;
   using DevExpress.Xpf.Grid;
   using DocuBoard.Common.Helper;
   using DocuBoard.WPF.Abstractions.ContextMenu;
   using DocuBoard.WPF.Converter;
   using DocuBoard.WPF.Extensions;
   using DocuBoard.WPF.Resources;
   using DocuBoard.WPF.Views.DataExplorer;
   using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
   using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
   using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
   using Contracts.Bradefen;
   using TemplateDocumentManagement;
   using Microsoft.Win32;
   using System.IO;

   public class DocumentTelephonyRootTreeItemViewModel : TreeItemViewModel
   {
      private readonly IBradefenDirectoryService _directoryService;
      private readonly IWindowManager _windowManager;

      public DocumentTelephonyRootTreeItemViewModel(IEventAggregator eventAggregator,
         IBradefenDirectoryService directoryService,
         IWindowManager windowManager)
         : base(eventAggregator)
      {
         this._directoryService = directoryService;
         this._windowManager = windowManager;

         // The rights query runs on the thread pool while the constructor waits for its result, so
         // the menu is settled before the constructor returns. It is not re-evaluated later for
         // this instance.
         bool addDocument = Task.Run(async () =>
         {
            return await this.Initialize();
         }).Result;

         if (addDocument)
         {
            ContextMenu.Add(new MenuItemViewModel(this.AddDocument, LocalizedStrings.DocumentDirectoryTreeItemViewModel_DocumentDirectoryTreeItemViewModel_DokumentHinzufügen, ResourceLinks.Images.Document));
         }

         this.Image = new BitmapImage(ResourceLinks.Phone16x16);
      }

      private async Task<bool> Initialize()
      {
         Result<IList<AppRightPreviewDTO>> rightsResult = await IoC.Get<IUserRightsService>().GetRightsFromCurrentUser();

         // A missing rights list yields false, so the menu item stays hidden.
         return rightsResult.Data?.Any(x => x.I3D == 20400077) ?? false;
      }

      /// <summary>
      /// Follows the folder node's template copy, with a different naming rule. The full template
      /// name, extension included, gets "-" and the short date appended. Only colons are replaced,
      /// so "Offer.docx" becomes "Offer.docx-&lt;short date&gt;" with its slashes kept.
      /// </summary>
      private async void AddTemplateDocument()
      {
         // ObjectI3D is left at its default here, and the kind None again asks only for the
         // template folder.
         Result<DirectoryDTO> templateDirectoryResult = await this._directoryService.GetDirectoryReference(new GetDirectoryReferenceRequest
         {
            ObjectKind = Bradefen.Interfaces.BradefenObjectKindNumeric.None,
            ReferenceKind = Bradefen.Data.Entities.Administration.FileManagement.DirectoryReferenceKind.Vorlagenverzeichnis
         });
         Result<List<DocumentDTO>> templatesResult = await this._directoryService.GetDocumentsFromDirectory(templateDirectoryResult.Data.I3D);

         TemplateDocumentSelectionViewModel selectionViewModel = IoC.Get<TemplateDocumentSelectionViewModel>();
         selectionViewModel.Initilize(templatesResult.Data);

         if (await this._windowManager.ShowDialogAsync(selectionViewModel, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight) == true)
         {
            DocumentTelephonyTreeItemViewModel documentViewModel = IoC.Get<DocumentTelephonyTreeItemViewModel>();
            documentViewModel.Initialize(selectionViewModel.SelectedTemplate);
            Result<DocumentDTO> templateResult = await this._directoryService.GetDocument(selectionViewModel.SelectedTemplate.I3D);

            if (templateResult.IsError)
            {
               IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().ShowError(templateResult.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
               return;
            }

            string dateText = DateTime.Now.Date.ToShortDateString();
            Result<DocumentDTO> added = await this._directoryService.AddDocumentToDirectory(new AddDocumentToDirectoryRequest
            {
               DirectoryID = this.Directory.I3D,
               Filename = string.Format("{0}-{1}", templateResult.Data.Name, dateText.Replace(':', '-')),
               FileData = templateResult.Data.FileData
            });
            // The node picks up the uploaded copy, replacing the template data it was first given.
            documentViewModel.Initialize(added.Data);

            this.Children.Add(documentViewModel);
         }
      }

      /// <summary>
      /// Uploads into Directory.I3D, which LoadData sets only after the rights and customer checks
      /// pass.
      /// </summary>
      private async void AddDocument()
      {
         OpenFileDialog fileDialog = new OpenFileDialog();
         fileDialog.FileName = fileDialog.FileName;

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

      public DirectoryDTO Directory { get; set; }
      public override string DisplayText => LocalizedStrings.DocumentTelephonyRootTreeItemViewModel_DisplayText_Telefonie;
      /// <summary>
      /// Each row is a new anonymous object whose Name is the file name without extension, so
      /// "Offer.docx" shows as "Offer". The other three values are copied from the DocumentDTO. The
      /// rows are not the DocumentDTO instances themselves.
      /// </summary>
      public override IList<object> Data => this.Children.OfType<DocumentTelephonyTreeItemViewModel>().Select(f => new { Name = Path.GetFileNameWithoutExtension(f.Document.Name), f.Document.CreatedDate, f.Document.DocumentSize, f.Document.Version }).Cast<object>().ToList();

      /// <summary>
      /// The Name column gets a width of 317, and sizes are shown through
      /// LongToBytesStringConverter.
      /// </summary>
      public override DisplayColumn[] Columns => new DisplayColumn[]
      {
         new DisplayColumn(LocalizedStrings.DeploymentRuleConfigurationView_Bezeichnung, nameof(DocumentDTO.Name), width: 317),
         new DisplayColumn(LocalizedStrings.DeploymentJobTemplateView_ErstelltAm, nameof(DocumentDTO.CreatedDate)),
         new DisplayColumn(LocalizedStrings.DocumentDashboardView_Größe, nameof(DocumentDTO.DocumentSize), converter: new LongToBytesStringConverter()),
         new DisplayColumn(LocalizedStrings.SNMPOidSettingEntryView_Version, nameof(DocumentDTO.Version))
      };

      /// <summary>
      /// Each check that fails returns quietly and leaves the node empty; only a failed document
      /// query shows an error.
      /// </summary>
      public override async Task LoadData()
      {
         Result<IList<AppRightPreviewDTO>> rightsResult = await IoC.Get<IUserRightsService>().GetRightsFromCurrentUser();
         bool canRead = rightsResult.Data?.Any(x => x.I3D == 20400076) ?? false;

         if (!canRead)
         {
            return;
         }

         // A null result means this node is not under a customer node, so there is no customer ID
         // to look up the folder with.
         CustomerTreeItemViewModel customerViewModel = this.GetParent<CustomerTreeItemViewModel>();

         if (customerViewModel is null)
         {
            return;
         }

         Result<DirectoryDTO> directories = await this._directoryService.GetDirectoryReference(new GetDirectoryReferenceRequest
         {
            ObjectI3D = customerViewModel.Customer.I3D,
            ObjectKind = Bradefen.Interfaces.BradefenObjectKindNumeric.Customer,
            ReferenceKind = Bradefen.Data.Entities.Administration.FileManagement.DirectoryReferenceKind.Customer_Documents_Telephone
         });

         // Directory is assigned even when the lookup found nothing, so a later add action also
         // meets a null Directory.
         this.Directory = directories.Data;

         if (this.Directory is null)
         {
            return;
         }

         if (this.Directory.ChildrenDirectories != null)
         {
            // Sorted by name, unlike the folder node, which keeps server order; each subfolder
            // node loads its own content later.
            foreach (DirectoryDTO childDirectory in this.Directory.ChildrenDirectories.OrderBy(f => f.Name))
            {
               DocumentTelephonyDirectoryTreeItemViewModel directoryViewModel = IoC.Get<DocumentTelephonyDirectoryTreeItemViewModel>();
               directoryViewModel.Initialize(childDirectory);
               this.Children.Add(directoryViewModel);
            }
         }

         // Task.Run unwraps the service's Task, so the await yields the Result directly.
         Result<List<DocumentDTO>> documents = await Task.Run(() => this._directoryService.GetDocumentsFromDirectory(this.Directory.I3D));

         if (documents.IsError)
         {
            IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().ShowError(documents.Message, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
            return;
         }

         // Highest ID first: documents with I3D 12, 7 and 3 appear in that order.
         foreach (DocumentDTO document in documents.Data.OrderByDescending(f => f.I3D))
         {
            DocumentTelephonyTreeItemViewModel documentViewModel = IoC.Get<DocumentTelephonyTreeItemViewModel>();
            documentViewModel.Initialize(document);
            this.Children.Add(documentViewModel);
         }
      }
   }
}
