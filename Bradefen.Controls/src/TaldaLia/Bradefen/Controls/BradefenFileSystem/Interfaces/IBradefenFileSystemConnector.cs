using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.BL;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem.Interfaces
{
    /// <summary>
    /// Defines the methods supported by <see cref="BradefenFileSystemViewModel"/>
    /// </summary>
    public interface IBradefenFileSystemConnector
    {
        #region Directory

        /// <summary>
        /// Gets the root directory from the central connector.
        /// </summary>
        /// <returns>The root directory</returns>
        Task<Result<DirectoryDTO>> GetRootDirectoryAsync();

        /// <summary>
        /// Gets a direcory by the I3D.
        /// </summary>
        Task<Result<DirectoryDTO>> GetDirectoryAsync(int directoryI3D);

        /// <summary>
        /// Resolves a directory through a request object instead of an I3D.
        /// </summary>
        Task<Result<DirectoryDTO>> GetDirectoryReference(GetDirectoryReferenceRequest request);

        /// <summary>
        /// Returns all sub directories of a directory from the central connector.
        /// </summary>
        /// <param name="directoryI3D">The I3D of the directory</param>
        /// <returns>A list with all sub directories</returns>
        Task<Result<IList<DirectoryDTO>>> GetSubDirectoriesAsync(int directoryI3D);

        /// <summary>
        /// Updates the name of a directory with a central request.
        /// </summary>
        /// <param name="directoryI3D">The unique identifier of the directory</param>
        /// <param name="name">The new directory name</param>
        Task<Result> UpdateDirectoryName(int directoryI3D, string name);

        /// <summary>
        /// Creates a new directory in another directory. Only with a connection to the server.
        /// </summary>
        /// <param name="directoryName">The name of the new directory</param>
        /// <param name="parentDirectoryI3D">The parent directory</param>
        Task<Result<DirectoryDTO>> CreateDirectory(string directoryName, int parentDirectoryI3D, int? status);

        /// <summary>
        /// Deletes a directory via central connection.
        /// </summary>
        /// <param name="directoryI3D">The directory to delete</param>
        Task<Result> DeleteDirectory(int directoryI3D);

        #endregion

        #region Document

        /// <summary>
        /// Gets a file from the central connector.
        /// </summary>
        /// <param name="documentID">The I3D of the file</param>
        /// <returns>The file as byte representation</returns>
        Task<Result<DocumentDTO>> GetDocumentAsync(int documentID);

        /// <summary>
        /// Returns the pages of a document as separate entries.
        /// </summary>
        Task<Result<IList<DocPagesDTO>>> GetDelphiDocuments(int documentI3D);

        /// <summary>
        /// Loads a file from a central connection from the pking desk and attaches it to a directory.
        /// </summary>
        /// <param name="directoryID">The directory to which the file is to be added</param>
        /// <param name="fileData">The file as byte array</param>
        /// <param name="fileName">The file name</param>
        /// <param name="publicDelete">True if need be deleted from public</param>
        Task<Result<DocumentDTO>> AddDocumentToDirectoryAsync(
            int directoryID,
            byte[] fileData,
            string fileName,
            IList<DocumentMetaInformationDTO> metaInformations = null,
            bool publicDelete = false,
            BradefenObjectKindNumeric fileObjectKind = BradefenObjectKindNumeric.Unknown);

        /// <summary>
        /// Every operation returns a Result, so failures arrive as values rather than exceptions.
        /// </summary>
        Task<Result> DeleteDocumentAsync(int documentI3D);

        Task<Result<DocumentDTO>> RenameDocumentAsync(int documentI3D, string newName);

        Task<Result<IList<DocumentDTO>>> GetDocumentsByDirectory(int directoryI3D);

        /// <summary>
        /// Gets all files in a folder from the central connector.
        /// </summary>
        /// <param name="directoryID">Das Verzeichnis</param>
        /// <returns>The valid document for the directory</returns>
        Task<Result<IList<DocumentDTO>>> GetDocumentsFromDirectoryAsync(int directoryID);

        #endregion

        Task<Result<AccountUiSettings>> GetAccountUiSettingsAsync();

        Task<Result> AddNewDocumentVersion(int documentI3D, byte[] fileData);

        /// <summary>
        /// Locks the document for one workstation and local path until CheckInDocument or
        /// UndoCheckOut releases it.
        /// </summary>
        Task<Result> CheckOutDocument(int documentI3D, string lockedByWorkstation, string lockedFilePath);

        /// <summary>
        /// Checking in uploads the edited bytes and ends the check out.
        /// </summary>
        Task<Result> CheckInDocument(int documentI3D, byte[] fileData);

        Task<Result> UndoCheckOut(int documentI3D);

        Task<Result<EmployeePreviewDTO>> GetLoggedInUser();

        Task<Result<EmployeeDTO>> GetEmployeeByI3D(int employeeI3D);

        Task<Result<bool>> GetShowFilePreviews();

        Task<Result> SaveShowFilePreviews(bool newValue);
        /// <summary>
        /// The returned int comes from the server's indexing of the document.
        /// </summary>
        Task<Result<int>> CreateIndexesForDocument(int documentI3D);
    }
}
