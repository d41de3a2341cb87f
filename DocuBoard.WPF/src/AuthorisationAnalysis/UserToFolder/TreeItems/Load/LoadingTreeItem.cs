/*
 * Placeholder tree node shown while data loads. It starts with the loading flag set and a
 * localized loading text, and SetDisplayText replaces the text later.
 */
using System.Linq.Expressions;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.Load
{
    public class LoadingTreeItem : TreeItemViewModel
    {
        public LoadingTreeItem(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            ShowLoading = true;
            _displayText = LocalizedStrings.LadeDaten;
        }

        public override string DisplayText => _displayText;

        private string _displayText;

        private bool _showLoading;

        public bool ShowLoading
        {
            get => _showLoading;
            set
            {
                _showLoading = value;
                NotifyOfPropertyChange(() => ShowLoading);
            }
        }

        /// <summary>
        /// DisplayText has no setter, so changing the text goes through this method, which also
        /// raises the change notification for the binding.
        /// </summary>
        public void SetDisplayText(string text)
        {
            _displayText = text;
            NotifyOfPropertyChange(() => DisplayText);
        }
    }
}
