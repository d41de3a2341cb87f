/*
 * Implemented by tree items that expose a Sid as a string.
 */
namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems
{
    public interface IHaveSid
    {
        string Sid { get; }
    }
}
