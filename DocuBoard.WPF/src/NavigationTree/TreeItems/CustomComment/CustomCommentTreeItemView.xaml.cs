/*
 * Serves as code-behind for the notes view and exposes its RibbonControl through
 * IHaveRibbonToMerge, so a host can merge that ribbon into its own.
 */
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment
{
    /// <summary>
    ///     Interaction logic for CustomCommentTreeItemView.xaml
    /// </summary>
    public partial class CustomCommentTreeItemView : IHaveRibbonToMerge
    {
        public CustomCommentTreeItemView()
        {
            InitializeComponent();
        }

        public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => RibbonControl;
    }
}
