/*
 * Hosts the active document viewer and passes on that viewer's ribbon for merging, or null if no
 * view with a ribbon is shown.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.DataExplorer.DocumentView
{
    public partial class DocumentViewerView : UserControl, IHaveRibbonToMerge
    {
        public DocumentViewerView()
        {
            InitializeComponent();
        }

        public RibbonControl Ribbon => (ActiveItem?.Content as IHaveRibbonToMerge)?.Ribbon;
    }
}
