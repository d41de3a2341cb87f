/*
 * Tree node for the document browser that stands either for one document or for one directory with
 * its contents. The document constructor copies the name and creation date. The directory
 * constructor recursively builds child directory nodes and then adds one node per document in the
 * directory. IsDocument tells the two kinds apart by whether Document is set.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.FileManagement;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.WPF.Views.DataExplorer.Tickets.Documents
{
	public class DocumentItem : PropertyChangedBase
	{
		private DocumentDTO _document;

		private DirectoryDTO _directory;

		private string _name;

		private ObservableCollection<DocumentItem> _children;

		private DateTime? _createdDate;

		public DocumentDTO Document
		{
			get
			{
				return _document;
			}
			set
			{
				Set(ref _document, value, "Document");
			}
		}

		public DirectoryDTO Directory
		{
			get
			{
				return _directory;
			}
			set
			{
				Set(ref _directory, value, "Directory");
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				Set(ref _name, value, "Name");
			}
		}

		/// <summary>
		/// Directory nodes never set Document, so this is false for them; their CreatedDate also
		/// stays null.
		/// </summary>
		public bool IsDocument => Document != null;

		public DateTime? CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				Set(ref _createdDate, value, "CreatedDate");
			}
		}

		public ObservableCollection<DocumentItem> Children
		{
			get
			{
				return _children;
			}
			set
			{
				Set(ref _children, value, "Children");
			}
		}

		/// <summary>
		/// Runs before both public constructors so Children is never null, even for document nodes
		/// that stay empty.
		/// </summary>
		private DocumentItem()
		{
			Children = new ObservableCollection<DocumentItem>();
		}

		public DocumentItem(DocumentDTO document)
			: this()
		{
			Document = document;
			Name = document.Name;
			CreatedDate = document.CreatedDate;
		}

		public DocumentItem(IBradefenDirectoryService directoryService, DirectoryDTO directory)
			: this()
		{
			Directory = directory;
			Name = directory.Name;
			// Recursion goes as deep as the directory nesting, and subdirectories are added before
			// the directory's own documents.
			foreach (DirectoryDTO dir in directory.ChildrenDirectories)
			{
				Children.Add(new DocumentItem(directoryService, dir));
			}
			var task = directoryService.GetDocumentsFromDirectory(directory.I3D);
			// Blocks the calling thread until the document list arrives, so building a tree makes
			// one service call per directory.
			Task.WaitAll(task);
			task.Result.Data.ForEach(delegate(DocumentDTO doc)
			{
				Children.Add(new DocumentItem(doc));
			});
		}
	}
}
