/*
 * Backs a document browser: a directory tree filled on demand, the document list of the chosen
 * directory, an optional preview, and commands to create, rename and delete folders and files,
 * upload new versions and check documents out and in. All server work goes through the connector,
 * and user prompts go through the dialog manager or standard file dialogs. Selection changes drive
 * the data flow. An InitializeAsync overload loads root directories, selecting a directory reloads
 * its documents, and reloading selects the first document, which loads its preview. Most
 * long-running commands run inside a Loading scope with a message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.Controls.BradefenFileSystem.Helpers;
using TaldaLia.Bradefen.Controls.BradefenFileSystem.Interfaces;
using Bradefen.Controls.FileViewer;
using Bradefen.Controls.Loading;
using Bradefen.Core;
using Bradefen.Core.Mvvm;
using Bradefen.Core.Utils;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using DevExpress.Mvvm;
using Microsoft.Win32;
using Bradefen.Controls.Common;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm.UI;
using DevExpress.Office.ExportHelpers;
using System.Windows;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Data.WebServices.EmployeeArea;
using System.Collections.Generic;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem
{
	/// <summary>
	/// Command availability follows the current selections, the account rights in UserRights and,
	/// for check-out, check-in and undo, the lock fields of the selected document.
	/// </summary>
	public class BradefenFileSystemViewModel : BindableBase, IViewModelWithLoading
	{
		private readonly IBradefenFileSystemConnector _connector;
		private readonly IBradefenFileSystemDialogManager _dialogManager;

		#region Properties

		private DirectoryInfo _selectedDirectory;
		private BradefenObservableCollection<DocumentDTO> _documents;
		private DocumentDTO _selectedDocument;
		/// <summary>
		/// A flat list rather than nested nodes: each entry points to its parent through ParentI3D.
		/// Besides real folders it holds Loading placeholders, which mark directories whose
		/// children have not been fetched yet.
		/// </summary>
		private BradefenObservableCollection<DirectoryInfo> _directories;
		private bool _showPreview;
		private FilePreviewViewModel _filePreviewViewModel;
		private AccountUiSettings _userRights;
		private bool _showOnlyNewDocumentVersions;
		private EmployeeDTO _loggedInUser;
		private int _totalDocumentCount;
		/// <summary>
		/// While set, it keeps ShowPreview changes made during construction from being saved back
		/// through the connector.
		/// </summary>
		private DisposableFlag _loading;

		public BradefenObservableCollection<DirectoryInfo> Directories
		{
			get { return _directories; }
			set { SetProperty(ref _directories, value, nameof(Directories)); }
		}

		public DirectoryInfo SelectedDirectory
		{
			get { return _selectedDirectory; }
			set
			{
				// The reload runs only when the value actually changes, and it is started without
				// being awaited.
				if (SetProperty(ref _selectedDirectory, value, () => SelectedDirectory))
				{
					ReloadDocumentsAsync();
				}
			}
		}

		public BradefenObservableCollection<DocumentDTO> Documents
        {
			get { return _documents; }
            set { SetProperty(ref _documents, value, nameof(Documents)); }
        }

		public DocumentDTO SelectedDocument
		{
			get { return _selectedDocument; }
			set
			{
				if (SetProperty(ref _selectedDocument, value, () => SelectedDocument))
				{
					LoadDocumentPreview(SelectedDocument);
				}
			}
		}

		public bool ShowPreview
		{
			get { return _showPreview; }
			set
			{
				// Turning the preview off makes LoadDocumentPreview show no file. Turning it on
				// fetches the selected document again.
				if (SetProperty(ref _showPreview, value, nameof(ShowPreview)))
				{
					LoadDocumentPreview(SelectedDocument);
					if (!_loading)
					{
						_connector.SaveShowFilePreviews(value);
					}
				}
			}
		}

		public FilePreviewViewModel FilePreviewViewModel
        {
			get { return _filePreviewViewModel; }
            set { SetProperty(ref _filePreviewViewModel, value, nameof(FilePreviewViewModel)); }
        }

		public AccountUiSettings UserRights
        {
			get { return _userRights; }
            set { SetProperty(ref _userRights, value, nameof(UserRights)); }
        }

		public bool ShowOnlyNewDocumentVersions
		{
			get { return _showOnlyNewDocumentVersions; }
			set
			{
				// Unlike the other setters, this one reloads even when the value is unchanged,
				// because the flag decides which connector call LoadDocuments uses.
				SetProperty(ref _showOnlyNewDocumentVersions, value, nameof(ShowOnlyNewDocumentVersions));

				if (SelectedDirectory != null)
				{
					LoadDocuments(SelectedDirectory);
				}
			}
		}

		public int TotalDocumentCount
        {
			get { return _totalDocumentCount; }
            set { SetProperty(ref _totalDocumentCount, value, () => TotalDocumentCount); }
        }

		#endregion

		#region Commands

		public AsyncCommand AddNewDirectoryCommand { get; }
		public AsyncCommand DeleteDirectoryCommand { get; }
		public AsyncCommand RenameDirectoryCommand { get; }

		public AsyncCommand OpenDocumentCommand { get; }
		public AsyncCommand DownloadDocumentCommand { get; }
		public AsyncCommand AddDocumentCommand { get; }
		public AsyncCommand DeleteCommand { get; }
		public AsyncCommand RenameCommand { get; }

		public AsyncCommand AddNewDocumentVersionCommand { get; }
		public AsyncCommand CheckInDocumentCommand { get; }
		public AsyncCommand CheckOutDocumentCommand { get; }
		public AsyncCommand UndoCheckOutCommand { get; }
		public AsyncCommand CreateIndexeCommand { get; }

		#endregion
		public BradefenFileSystemViewModel(IBradefenFileSystemConnector connector, IBradefenFileSystemDialogManager dialogManager)
		{
			_connector = connector;
			_dialogManager = dialogManager;

			// Each command's can-execute method checks a selection plus the matching right from
			// UserRights. UserRights is null until GetUserRights finishes, and a null UserRights
			// counts as no right.
			AddNewDirectoryCommand = new AsyncCommand(AddNewDirectory, CanAddNewDirectory, true);
			DeleteDirectoryCommand = new AsyncCommand(DeleteDirectory, CanDeleteDirectory, true);
			RenameDirectoryCommand = new AsyncCommand(RenameDirectory, CanRenameDirectory, true);
			OpenDocumentCommand = new AsyncCommand(OpenDocument, CanOpenDocument, true);
			// Downloading shares the read-right check with opening.
			DownloadDocumentCommand = new AsyncCommand(DownloadDocument, CanOpenDocument, true);
			AddDocumentCommand = new AsyncCommand(AddDocument, CanAddDocument, true);
			DeleteCommand = new AsyncCommand(Delete, CanDelete, true);
			RenameCommand = new AsyncCommand(Rename, CanRename, true);

			AddNewDocumentVersionCommand = new AsyncCommand(AddNewDocumentVersion, CanAddDocument, true);
			CheckInDocumentCommand = new AsyncCommand(CheckInDocument, CanCheckInDocument, true);
			CheckOutDocumentCommand = new AsyncCommand(CheckOutDocument, CanCheckOutDocument, true);
			UndoCheckOutCommand = new AsyncCommand(UndoCheckOut, CanUndoCheckOut, true);
			CreateIndexeCommand = new AsyncCommand(CreateIndexes, CanOpenDocument);

			_loading = new DisposableFlag();
			Directories = new BradefenObservableCollection<DirectoryInfo>();
			Documents = new BradefenObservableCollection<DocumentDTO>();
			FilePreviewViewModel = new FilePreviewViewModel();

			// The three loaders are started without being awaited. Their results arrive later and
			// fill _loggedInUser, UserRights and ShowPreview.
			using (_loading.SetFlag())
			{
				GetLoggedInUser();
				GetUserRights();
				GetShowPreviews();
				// Assigning this starts no load here, because SelectedDirectory is still null at
				// this point.
				ShowOnlyNewDocumentVersions = true;
			}
		}

		/// <summary>
		/// Setting SelectedDocument to null also resets the preview to "no file". Setting
		/// SelectedDirectory to null triggers no reload.
		/// </summary>
		public void Clear()
        {
			Directories?.Clear();
			SelectedDirectory = null;
			Documents?.Clear();
			SelectedDocument = null;
		}

		#region Loading

		public async Task<Result> InitializeAsync()
        {
			// If the root cannot be fetched, the existing tree is left untouched and the error
			// result is returned.
			Result<DirectoryDTO> result = await _connector.GetRootDirectoryAsync();
			if (result.Status == ResultStatus.Error)
            {
				return result;
            }

			Clear();

			// No directory gets selected here, so the document list stays empty until the user
			// picks one.
			DoAddDirectoryToCollection(directory: result.Data, isRootDir: true);

			return Result.AsSuccess();
		}

		public async Task<Result> InitializeAsync(int rootDirectoryI3D)
        {
			Clear();

			var result = await LoadRootDirectoriesAsync(new List<int>() { rootDirectoryI3D });
			return result;
		}

		public async Task<Result> InitializeAsync(IList<int> rootDirectoryI3Ds)
        {
			Clear();

			var result = await LoadRootDirectoriesAsync(rootDirectoryI3Ds);
			return result;
		}

		public Result AddRootDirectory(DirectoryDTO directory)
        {
			DoAddDirectoryToCollection(directory: directory, isRootDir: true);

			return Result.AsSuccess();
		}

		/// <summary>
		/// Reloads only the selected directory. It is a no-op when nothing is selected.
		/// </summary>
		public async Task ReloadDocumentsAsync()
        {
			if (SelectedDirectory != null)
			{
				await LoadDocuments(SelectedDirectory);
			}
		}

		#endregion

		#region private helper methods

		/// <summary>
		/// Roots are fetched one by one. The first error result is returned at once, leaving
		/// earlier roots in the list and selecting nothing. A success without data is skipped.
		/// </summary>
		private async Task<Result> LoadRootDirectoriesAsync(IList<int> directoryIDs)
        {
			foreach (int directoryID in directoryIDs)
			{
				Result<DirectoryDTO> result = await _connector.GetDirectoryAsync(directoryID);
				if (result.Status == ResultStatus.Success)
				{
					if (result.Data != null)
					{
						DoAddDirectoryToCollection(directory: result.Data, isRootDir: true);

                        // Adds the root's own count to the counts of every descendant. For
                        // example, a root with 3 documents, a child with 2 and a grandchild with 5
                        // gives 10. The value is assigned, not added, for each root, so after the
                        // loop it holds the last loaded root's total.
                        TotalDocumentCount = result.Data.DocumentCount + result.Data.ChildrenDirectories.EmptyIfNull().Flatten(f => f.ChildrenDirectories).Sum(f => f.DocumentCount);
					}
				}
				else
				{
					return result;
				}
			}

			if (Directories.Count != 0)
			{
				// Selecting the first entry, which is the first root, triggers the document reload
				// through the setter.
				SelectedDirectory = Directories.FirstOrDefault();
			}

			return Result.AsSuccess();
		}

		/// <summary>
		/// Adds one folder entry and, when needed, a Loading placeholder beneath it. The tree UI is
		/// expected to call LoadSubDirectories when a folder with a placeholder is expanded.
		/// </summary>
		private void DoAddDirectoryToCollection(DirectoryDTO directory, bool isRootDir = false)
		{
			Guard.NotNull(directory, nameof(directory));

			//Check if directory is already added as a loading directory
			var parentDirectory = Directories.FirstOrDefault(f => f.FolderKind == FolderKind.Folder && f.I3D == directory.ParentDirectoryI3D);
			if (parentDirectory != null)
            {
				var chidlrenDirs = Directories.Where(f => f.ParentI3D == parentDirectory.I3D).ToList();
				// If the parent's only child entry is its placeholder, the parent has not been
				// expanded yet. The new directory is skipped here because it will arrive with the
				// server list when LoadSubDirectories runs.
				if (chidlrenDirs.Count == 1 && chidlrenDirs.First().FolderKind == FolderKind.Loading)
                {
					return;
				}
			}

			Directories.Add(new DirectoryInfo(directory, FolderKind.Folder));

			// Roots always get a placeholder, even when their FolderCount is 0. Other directories
			// get one only when they report sub-folders. The placeholder's I3D is the negated
			// directory I3D, so directory 42 gets placeholder -42 with parent 42, which keeps it
			// from matching a real folder.
			if (isRootDir || directory.FolderCount > 0) //Add Loading Folder
			{
				var loadingFolder = new DirectoryDTO()
				{
					I3D = directory.I3D * -1,
					ParentDirectoryI3D = directory.I3D,
					Name = "Lade..."
				};
				Directories.Add(new DirectoryInfo(loadingFolder, FolderKind.Loading));
			}
		}

		private async Task GetShowPreviews()
		{
			// Any non-success status falls back to hiding previews.
			Result<bool> result = await _connector.GetShowFilePreviews();
			if (result.Status != ResultStatus.Success)
			{
				ShowPreview = false;
			}
			else
			{
				ShowPreview = result.Data;
			}
		}

		private async Task GetLoggedInUser()
		{
			var result = await _connector.GetLoggedInUser();
			// Needs the logged-in user's I3D to fetch the full employee record. The check-out,
			// check-in and undo commands stay disabled until _loggedInUser is set.
			_loggedInUser = (await _connector.GetEmployeeByI3D(result.Data.I3D)).Data;
		}

		private async Task GetUserRights()
        {
			Result<AccountUiSettings> result = await _connector.GetAccountUiSettingsAsync();

			// Only an Error status throws. Any other status assigns the returned data.
			if (result.Status == ResultStatus.Error)
            {
				throw new Exception(result.Message, result.Error);
            }

			UserRights = result.Data;
		}

		#endregion

		#region Commands functions

		private bool CanAddNewDirectory()
        {
			return (SelectedDirectory != null) && (UserRights?.HasAddDirectoryRight ?? false);
		}

		private async Task AddNewDirectory()
        {
			var viewModel = new AddDirectoryViewModel();

			if (_dialogManager.AddNewDirectory(viewModel))
            {
				// The new directory becomes a child of the selected directory.
				await CreateDirectory(viewModel.DirectoryName, SelectedDirectory.I3D);
			}
		}

		public async Task<DirectoryDTO> CreateDirectory(string directoryName, int directoryI3D)
        {
			// The tree model is updated only when the server created the directory, and on the
			// directory that directoryI3D names.
			Result<DirectoryDTO> result = await _connector.CreateDirectory(directoryName, directoryI3D, status: 1);
			if (result.Status == ResultStatus.Error)
				return null;

			// First requires the parent to be present in Directories, and throws otherwise. The
			// parent's model count and child list are updated so that later placeholder decisions
			// see the new sub-folder.
			var parentDirectory = Directories.First(f => f.I3D == directoryI3D);
			parentDirectory.Model.FolderCount++;
			parentDirectory.Model.ChildrenDirectories.Add(result.Data);

			DoAddDirectoryToCollection(result.Data);

			return result.Data;
		}

		private bool CanDeleteDirectory()
        {
			return (SelectedDirectory != null) && (UserRights?.HasDeleteDirectoryRight ?? false);
		}

		private async Task DeleteDirectory()
        {
			if (SelectedDirectory == null)
				return;

			// Any child entry blocks deletion, including a Loading placeholder. So a root, or a
			// folder with sub-folders that have not been fetched yet, is refused until it has been
			// expanded and shown to be empty.
			if (Directories.Any(f => f.ParentI3D == SelectedDirectory.I3D))
            {
				_dialogManager.ShowConfirmationDialog($"Das Verzeichnis kann nicht gelöscht werden. Es sind Unterordner vorhanden", "Verzeichnis löschen");
				return;
            }

			string message = "Soll der Ordner '" + SelectedDirectory.Name + "' wirklich gelöscht werden?";
			string title = "Wirklich löschen?";
			string mesgOK = "Ordner löschen", mesgNo = "Nein";

			var result = _dialogManager.ShowMessageBox(title, message, mesgOK, mesgNo);

			// Only a result of 0 proceeds. The delete goes to the server first, and the tree is
			// changed only if that call does not report an error.
			if (result == 0)
            {
				var deleteResult = await _connector.DeleteDirectory(SelectedDirectory.I3D);
				if (deleteResult.Status == ResultStatus.Error)
					return;

				// A root directory has no parent entry in the list, so only a sub-directory's parent
				// is updated.
				var parentDirectory = Directories.FirstOrDefault(f => f.I3D == SelectedDirectory.ParentI3D);
				if (parentDirectory != null)
				{
					parentDirectory.Model.FolderCount--;
					parentDirectory.Model.ChildrenDirectories.Remove(SelectedDirectory.Model);
				}

				Directories.Remove(SelectedDirectory);
			}
		}

		private bool CanRenameDirectory()
        {
			return (SelectedDirectory != null) && (UserRights?.HasRenameDirectoryRight ?? false);
		}

		private async Task RenameDirectory()
        {
			var viewModel = new RenameViewModel(SelectedDirectory.Name);

			if(_dialogManager.Rename(viewModel))
            {
				// The local name is updated once the server call returns, so the tree shows the
				// new name without a reload.
				await _connector.UpdateDirectoryName(SelectedDirectory.I3D, viewModel.Name);
				SelectedDirectory.Name = viewModel.Name;
            }
		}

		private bool CanOpenDocument()
        {
			return (SelectedDocument != null) && (UserRights?.HasReadDocumentRight ?? false);
		}

		private async Task OpenDocument()
        {
			using (this.Loading("Öffne Dokument"))
			{
				var actualDocument = await _connector.GetDocumentAsync(SelectedDocument.I3D);

				// A document with no file data is shown from the connector's GetDelphiDocuments
				// result in its own DocumentPageView window. An empty result throws instead.
				if (actualDocument.Data.FileData == null)
				{
                    var result = await _connector.GetDelphiDocuments(SelectedDocument.I3D);
                    if (result.Data.Count == 0)
					{
                        throw new Exception(string.Format("No file data received for document '{0}' with the I3D {1}. It's not possible to open the document!", actualDocument.Data.Name, actualDocument.Data.I3D));
                    }

                    DocumentPageView page = new DocumentPageView();
                    page.Title = actualDocument.Data.Name;
                    page.DataContext = new DocumentPageViewModel(result.Data.ToList(), actualDocument.Data.Name);
                    page.Show();

                    return;
				}

				// The bytes are written to a file with a generated unique name, then opened
				// through ProcessHelper.
				var tempFileName = FileNameHelper.GenerateUniqueFileName(actualDocument.Data.Name, null);

				using (FileStream stream = File.Open(tempFileName, FileMode.Create, FileAccess.Write))
				{
					await stream.WriteAsync(actualDocument.Data.FileData, 0, actualDocument.Data.FileData.Length);
				}

				ProcessHelper.Start(tempFileName);
			}
		}

		private async Task DownloadDocument()
        {
			using (this.Loading("Öffne Dokument"))
			{
				// Get the current document version from the server
				var result = await _connector.GetDocumentAsync(SelectedDocument.I3D);

				if (result.Data.FileData == null)
				{
					throw new Exception(string.Format("No file data received for document '{0}' with the I3D {1}. It's not possible to download the document!", result.Data.Name, result.Data.I3D));
				}

				var dlg = new SaveFileDialog
				{
					FileName = result.Data.Name.TrimInvalidPathCharacters()
				};

				// ShowDialog returns a nullable bool, so only an explicit true writes the file.
				// The folder holding the saved file is then opened.
				var doDownload = dlg.ShowDialog();
				if (doDownload != null && doDownload.Value)
				{
					File.WriteAllBytes(dlg.FileName, result.Data.FileData);
					ProcessHelper.Start(Path.GetDirectoryName(dlg.FileName));
				}
			}
		}

		private bool CanAddDocument()
        {
			return (SelectedDirectory != null) && (UserRights?.HasAddDocumentRight ?? false);
		}

		private async Task AddDocument()
        {
			var fileDialog = new OpenFileDialog { CheckFileExists = true, CheckPathExists = true };
			bool? doOpenFile = fileDialog.ShowDialog();

			if (doOpenFile.GetValueOrDefault())
			{
				using (var fileStream = fileDialog.OpenFile())
				{
					// The file stream is disposed only after the upload and the reload have
					// finished.
					await AddDocument(fileDialog.SafeFileName, fileStream);
				}
			}
		}

		/// <summary>
		/// The rights check uses "== false", so a null UserRights does not block the upload. The
		/// file goes to directoryI3D when it is given, otherwise to the selected directory. The
		/// list reloaded afterwards is always the selected directory's.
		/// </summary>
		public async Task AddDocument(string fileName, System.IO.Stream stream, int? directoryI3D = null)
        {
			if (UserRights?.HasAddDocumentRight == false)
			{
				_dialogManager.ShowConfirmationDialog("Sie haben keine Rechte zum Dokumente hochzuladen.", "Achtung");
				return;
			}

			using (this.Loading("Füge Dokument hinzu"))
			{
				using (var ms = new MemoryStream())
				{
					// The upload API takes a byte array, so the stream is first copied into
					// memory.
					await stream.CopyToAsync(ms);
					await _connector.AddDocumentToDirectoryAsync(directoryI3D ?? SelectedDirectory.I3D, ms.ToArray(), fileName, null, false, BradefenObjectKindNumeric.None);
					await LoadDocuments(SelectedDirectory);
				}
			}
		}

		public async Task AddDocument(string fileName, byte[] file, int? directoryI3D = null)
		{
			if (UserRights?.HasAddDocumentRight == false)
			{
				_dialogManager.ShowConfirmationDialog("Sie haben keine Rechte zum Dokumente hochzuladen.", "Achtung");
				return;
			}

			using (this.Loading("Füge Dokument hinzu"))
			{
				await _connector.AddDocumentToDirectoryAsync(directoryI3D ?? SelectedDirectory.I3D, file, fileName, null, false, BradefenObjectKindNumeric.None);
				await LoadDocuments(SelectedDirectory);
			}
		}

		private bool CanDelete()
        {
			// A document with any lock field set, meaning it is checked out, cannot be deleted.
			return (SelectedDocument != null 
				&& (UserRights?.HasDeleteDocumentRight ?? false)
				&& SelectedDocument?.LockedBy == null
				&& SelectedDocument?.LockedByWorkstation == null
				&& SelectedDocument?.LockedFilePath == null);
		}

		private async Task Delete()
        {
			string message = "Soll die Datei '" + SelectedDocument.Name + "' wirklich gelöscht werden?";
			string title = "Wirklich löschen?";
			string mesgOK = "Datei löschen", mesgNo = "Nein";

			var result = _dialogManager.ShowMessageBox(title, message, mesgOK, mesgNo);

			// Only a result of 0 deletes. The list is then reloaded from the server rather than
			// edited locally.
			if (result == 0)
            {
				using (this.Loading("Lösche Dokument"))
				{
					// Delete the document
					await _connector.DeleteDocumentAsync(SelectedDocument.I3D);

					// Reload the documents
					await LoadDocuments(SelectedDirectory);
				}
            }
		}

		private bool CanRename()
        {
			return (SelectedDocument != null) && (UserRights?.HasRenameDocumentRight ?? false);
		}

		private async Task Rename()
		{
			RenameViewModel viewModel = new RenameViewModel(SelectedDocument.Name);

			if (_dialogManager.Rename(viewModel))
			{
				// If the new name has no extension, the current document's extension is appended;
				// otherwise nothing is added. For example, renaming "Plan.pdf" to "Plan2" saves
				// "Plan2.pdf", while "Plan2.docx" is kept as entered.
				var oldExtension = Path.GetExtension(viewModel.Name);
				oldExtension = string.IsNullOrWhiteSpace(oldExtension) || !oldExtension.Equals(Path.GetExtension(viewModel.Name)) ? Path.GetExtension(SelectedDocument.Name) : string.Empty;

				// The local name is changed before the server call, and it stays changed if the
				// rename fails.
				SelectedDocument.Name = viewModel.Name + oldExtension;

				using (this.Loading("Speichern"))
				{
					var result = await _connector.RenameDocumentAsync(SelectedDocument.I3D, SelectedDocument.Name);

					if (result.Status != ResultStatus.Success)
					{
						_dialogManager.ShowConfirmationDialog(result.Message, "Umbenennen fehlgeschlagen");
						return;
					}

					// The entry returned by the server replaces the old one and becomes the
					// selection, which reloads the preview.
					Documents.Remove(SelectedDocument);
					var document = result.Data;
					Documents.Add(document);
					SelectedDocument = document;
				}
			}
		}

		/// <summary>
		/// Fetches a directory's children only once. Once its placeholder is gone, later calls
		/// return immediately.
		/// </summary>
		internal async void LoadSubDirectories(DirectoryInfo directory)
        {
			DirectoryInfo loadingDirectory = Directories.FirstOrDefault(f => f.ParentI3D == directory.I3D && f.FolderKind == FolderKind.Loading);
			if (loadingDirectory == null)
				return;

			var result = await _connector.GetSubDirectoriesAsync(directory.I3D);
			if (result.Status == ResultStatus.Error)
				return;

			directory.Model.ChildrenDirectories = result.Data.ToList();

            // The placeholder must be removed before adding the children. Otherwise
            // DoAddDirectoryToCollection would still see it as the parent's only child and skip
            // every sub-directory.
            Directories.Remove(loadingDirectory);

			foreach (DirectoryDTO subDirectory in result.Data)
			{
				DoAddDirectoryToCollection(subDirectory);
			}
        }

        private async Task LoadDocuments(DirectoryInfo selectedDirectory)
        {
			using (this.Loading("Lade Dokumente"))
			{
				var result = ShowOnlyNewDocumentVersions
					? await _connector.GetDocumentsFromDirectoryAsync(selectedDirectory.I3D)
					: await _connector.GetDocumentsByDirectory(selectedDirectory.I3D)
		;

				// On error the previous document list and selection are kept.
				if (result.Status == ResultStatus.Error) return;

				Documents.Clear();
				Documents.AddRange(result.Data);
				// Selecting the first document, or null for an empty directory, loads or clears
				// the preview.
				SelectedDocument = Documents.FirstOrDefault();

				// Keeps the directory entry's displayed count in line with the list just loaded.
				selectedDirectory.DocumentCount = Documents.Count;
			}
		}

		private async Task LoadDocumentPreview(DocumentDTO documentDTO)
        {
			if (documentDTO == null || !ShowPreview)
			{
				FilePreviewViewModel.ShowNoFile();
				return;
			}

			// ThrowIfError unwraps the fetched document, so the preview always shows the server's
			// current bytes rather than the list entry's.
			DocumentDTO result = await _connector.GetDocumentAsync(documentDTO.I3D).ThrowIfError();

			if (result.FileData == null)
				throw new Exception(string.Format("No file data received for document '{0}' with the I3D {1}. It's not possible to show a preview for the document!", result.Name, result.I3D));

			FilePreviewViewModel.ShowFile(result.Name, result.FileData);
		}

		private async Task AddNewDocumentVersion()
        {
			byte[] file = await GetNewDocumentVersionData();

			// A cancelled dialog gives null and an empty file gives zero bytes. Neither one is
			// uploaded.
			if (file == null || file.Length == 0)
				return;

			await _connector.AddNewDocumentVersion(SelectedDocument.I3D, file);
			await LoadDocuments(SelectedDirectory);
		}

		private async Task<byte[]> GetNewDocumentVersionData()
		{
			var dialog = new OpenFileDialogService();
			bool? doOpenFile = dialog.ShowDialog();

			if (!doOpenFile.GetValueOrDefault())
				return null;

			using (var fileStream = File.OpenRead(dialog.GetFullFileName()))
			{
				var fileData = new byte[fileStream.Length];
				// The whole file is read into one array, with its length cast to int.
				await fileStream.ReadExactlyAsync(fileData, 0, (int)fileStream.Length);
				return fileData;
			}
		}

		private bool CanCheckOutDocument()
		{
			// Check-out is offered only when the user is known and the selected document has no
			// lock field set.
			return (_loggedInUser != null && SelectedDocument != null
				&& SelectedDocument?.LockedBy == null
				&& SelectedDocument?.LockedByWorkstation == null
				&& SelectedDocument?.LockedFilePath == null);
		}

		private async Task CheckOutDocument()
		{
			using (this.Loading("Dokument check out"))
			{
				var document = await _connector.GetDocumentAsync(SelectedDocument.I3D);

				// Open save file dialog
				var fileDialog = new SaveFileDialogService
				{
					DefaultFileName = document.Data.Name
				};

				// Cancelling the save dialog ends the check-out before anything is written or
				// locked.
				if (!fileDialog.ShowDialog())
					return;

				var savePath = fileDialog.GetFullFileName();
				var machineName = Environment.MachineName;

				// The file is written to disk and opened before the server lock is requested.
				File.WriteAllBytes(savePath, document.Data.FileData);
				ProcessHelper.Start(savePath);

				// Call check out
				var result = await _connector.CheckOutDocument(SelectedDocument.I3D, machineName, savePath);
				if (result.Status == ResultStatus.Error)
				{
					_dialogManager.ShowConfirmationDialog("Dokument check out war nicht erfolgreich.", "Fehler");
					return;
				}

				// After a successful check-out the lock fields are set locally. This enables
				// check-in and undo, and disables delete and a second check-out, without a reload.
				SelectedDocument.LockedBy = _loggedInUser;
				SelectedDocument.LockedByWorkstation = machineName;
				SelectedDocument.LockedFilePath = savePath;
			}
		}

		private bool CanCheckInDocument()
		{
			// Check-in and undo are offered only to the user who holds the lock, and only when the
			// workstation and local path are recorded.
			return (_loggedInUser != null && SelectedDocument != null
				&& SelectedDocument?.LockedBy?.I3D == _loggedInUser.I3D
				&& !string.IsNullOrWhiteSpace(SelectedDocument?.LockedByWorkstation)
				&& !string.IsNullOrWhiteSpace(SelectedDocument?.LockedFilePath));
		}


		private async Task CheckInDocument()
		{
			using (this.Loading("Dokument check in"))
			{
				// The local copy at the recorded path is the content that gets uploaded, so a
				// missing file stops the check-in.
				if (!File.Exists(SelectedDocument.LockedFilePath))
                {
					var documentFoundNotFoundMessage = "Die Datei '" + SelectedDocument.Name + "' konnte nicht auf der Festplatte gefunden werden.";
					_dialogManager.ShowConfirmationDialog(documentFoundNotFoundMessage, "Achtung");
					return;
				}

				var file = File.ReadAllBytes(SelectedDocument.LockedFilePath);

				// Call check in
				var result = await _connector.CheckInDocument(SelectedDocument.I3D, file);
				if (result.Status == ResultStatus.Error)
				{
					_dialogManager.ShowConfirmationDialog("Dokument check in war nicht erfolgreich.", "Fehler");
					return;
				}

				// Delete document on file system
				var message = "Soll die Datei '" + SelectedDocument.Name + "' von der Festplatte gelöscht werden?";
				// Only a result of 0 deletes the local copy. The deletion runs on a worker thread.
				int deleteFile = _dialogManager.ShowMessageBox("Achtung", message, MessageBoxButton.YesNo);

				if (deleteFile == 0)
				{
					await Task.Run(() =>
					{
						File.Delete(SelectedDocument.LockedFilePath);
					});
				}

				// The reload refreshes the lock fields from the server instead of clearing them
				// locally.
				await LoadDocuments(SelectedDirectory);
			}
		}

		private bool CanUndoCheckOut()
		{
			return (_loggedInUser != null && SelectedDocument != null
				&& SelectedDocument?.LockedBy?.I3D == _loggedInUser.I3D
				&& !string.IsNullOrWhiteSpace(SelectedDocument?.LockedByWorkstation)
				&& !string.IsNullOrWhiteSpace(SelectedDocument?.LockedFilePath));
		}

		private async Task UndoCheckOut()
		{
			using (this.Loading("Dokument check out rückgängig"))
			{
				// Call reset check out
				var result = await _connector.UndoCheckOut(SelectedDocument.I3D);
				if (result.Status == ResultStatus.Error)
				{
					_dialogManager.ShowConfirmationDialog("Dokument check out rückgängig war nicht erfolgreich.", "Fehler");
					return;
				}

				// Delete document on file system
				if (!File.Exists(SelectedDocument.LockedFilePath))
				{
					var documentFoundNotFoundMessage = "Die Datei '" + SelectedDocument.Name + "' konnte nicht auf der Festplatte gefunden werden.";
					_dialogManager.ShowConfirmationDialog(documentFoundNotFoundMessage, "Achtung");
					return;
				}

				await Task.Run(() =>
				{
					File.Delete(SelectedDocument.LockedFilePath);
				});

				SelectedDocument.LockedBy = null;
				SelectedDocument.LockedByWorkstation = null;
				SelectedDocument.LockedFilePath = null;

				await LoadDocuments(SelectedDirectory);
			}
		}

		private async Task CreateIndexes()
        {
			if (SelectedDocument == null)
				return;

			// Asks the server to build indexes for the selected document and reports how many were
			// created.
			int indexedCreated = await _connector.CreateIndexesForDocument(SelectedDocument.I3D).ThrowIfError();

			_dialogManager.ShowConfirmationDialog($"Es wurden {indexedCreated} verschiedene Indexe für das Dokument erstellt", "Achtung");
		}

		#endregion

		/// <summary>
		/// IsLoading and LoadingMessage are implemented explicitly. Their values are held in
		/// BindableBase's property storage under the property expression, and setting them raises
		/// change notification.
		/// </summary>
		bool IViewModelWithLoading.IsLoading
		{
			get { return GetProperty(() => ((IViewModelWithLoading)this).IsLoading); }
			set { SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value); }
		}
		
		string IViewModelWithLoading.LoadingMessage
		{
			get { return GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage); }
			set { SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value); }
		}
	}
}
