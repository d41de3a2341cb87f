/*
 * Minimal document abstraction that exposes only a name to viewers.
 */
namespace DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction
{
    public interface IDocument
    {
        string Name { get; }
    }
}
