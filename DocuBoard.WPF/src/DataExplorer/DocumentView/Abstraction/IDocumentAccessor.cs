using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction
{
    /// <summary>
    /// Loads and stores the raw data of a document where it is kept.
    /// </summary>
    public interface IDocumentAccessor
    {
        /// <summary>
        /// The document's bytes, or null when they could not be loaded.
        /// </summary>
        Task<byte[]> GetDocumentData(IDocument document);

        Task SaveDocumentData(IDocument document, byte[] changes);
    }
}
