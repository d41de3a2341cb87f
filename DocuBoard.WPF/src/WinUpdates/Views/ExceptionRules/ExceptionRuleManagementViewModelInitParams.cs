/*
 * Groups an exception rule kind with one update's ID, KB article ID and title; the constructor
 * sets all four, and each stays settable afterwards.
 */
using DocuBoard.WPF.Views.WinUpdates.Models;

namespace DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules
{
    public class ExceptionRuleManagementViewModelInitParams
    {
        public ExceptionRuleManagementViewModelInitParams(ExceptionRuleKind exceptionRuleKind, string updateId, string kbArticleId, string title)
        {
            ExceptionRuleKind = exceptionRuleKind;
            UpdateId = updateId;
            KbArticleId = kbArticleId;
            Title = title;
        }

        public ExceptionRuleKind ExceptionRuleKind { get; set; }

        public string UpdateId { get; set; }

        public string KbArticleId { get; set; }

        public string Title { get; set; }
    }
}
