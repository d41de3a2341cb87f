/*
 * Document viewer contract: an icon, a default flag, the file endings it handles, and
 * initialisation from a document plus its bytes.
 */
using System.Windows.Media;
using DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction;

namespace DocuBoard.WPF.Views.DataExplorer.DocumentView
{
    public interface IViewer
    {
        ImageSource Image { get; }
        bool IsDefault { get; }
        string[] FileEndings { get; }

        void Initialize(IDocument document, byte[] data);
    }
}
