/*
 * Hosts the rack edit screen: when built, it merges its main content's ribbon into its own ribbon.
 * It also decides record drags from a data view so that only template tree items can be dragged.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;
using System.Linq;
using DocuBoard.WPF.Views.ServerRack.EditView.Tree;

namespace DocuBoard.WPF.Views.ServerRack.EditView.MainView
{
    /// <summary>
    /// Interaction logic for ServerrackEditView.xaml
    /// </summary>
    public partial class ServerrackEditView : UserControl, IHaveRibbonToMerge
    {
        public ServerrackEditView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates MyRibbonControl and MainContent;
            // before that call they would still be null.
            Ribbon.Merge(MainContent.Ribbon);
        }

        public RibbonControl Ribbon
        {
            get { return MyRibbonControl; }
        }

        private void DataViewBase_OnStartRecordDrag(object sender, StartRecordDragEventArgs e)
        {
            var dataObject = e.Data as DataObject;
            var dragDropData = dataObject?.GetData(typeof(RecordDragDropData)) as RecordDragDropData;
            // Only the first dragged record decides. A missing data object or an empty record list
            // gives null here, and null denies the drag.
            var firstData = dragDropData != null ? dragDropData.Records.FirstOrDefault() : null;
            if (firstData is ServerRackTemplateTreeItemViewModel)
            {
                e.AllowDrag = true;
            }
            else
            {
                e.AllowDrag = false;
            }
            e.Handled = true;
        }
    }
}
