using System;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation
{
    /// <summary>
    /// Stands in the customer tree for the documentation node when the licence lacks the documentation
    /// pages: it has no children and only tells that the module needs an extended licence.
    /// </summary>
    public class DocumentationLockedTreeItemViewModel : TreeItemViewModel
    {
        public DocumentationLockedTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.DocumentationRoot16);
            Description = string.Format(LocalizedStrings.DocumentationLockedTreeItemViewModel_FürDiesesModulWirdEineErweiterteLizenzBenötigt0BitteKontaktierenSieUnserenVertrieb, Environment.NewLine);
        }

        public override string DisplayText => LocalizedStrings.DocumentationLockedTreeItemViewModel_DokumentationenDeaktiviert;

        public override string ToolTip => Description;
    }
}
