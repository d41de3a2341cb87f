/*
 * Chooses the direction of the authorisation analysis view: user to folder, or folder to user.
 */
namespace DocuBoard.WPF.Views.AuthorisationAnalysis
{
    public enum AuthorisationAnalysisViewTyp
    {
        UserToFolder,
        FolderToUser
    }
}
