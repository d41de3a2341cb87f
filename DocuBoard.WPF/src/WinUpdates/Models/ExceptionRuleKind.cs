namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public enum ExceptionRuleKind
    {
        KbArticle,
        Update,
        Category,
        Title,
        Beta
    }
}
