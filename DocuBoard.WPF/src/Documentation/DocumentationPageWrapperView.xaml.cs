/*
 * Code-behind for a WPF view that implements IHaveRibbonToMerge by handing out the ribbon of its
 * PageView child for merging.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.Documentation
{
    public partial class DocumentationPageWrapperView : UserControl, IHaveRibbonToMerge
    {
        public DocumentationPageWrapperView()
        {
            InitializeComponent();
        }

        public RibbonControl Ribbon => PageView.Ribbon;
    }
}
