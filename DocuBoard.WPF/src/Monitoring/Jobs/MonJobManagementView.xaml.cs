/*
 * A WPF user control that folds the ribbon of its nested edit view into its own ribbon, then
 * exposes the combined ribbon through IHaveRibbonToMerge.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.Monitoring.Jobs
{
    /// <summary>
    /// Interaction logic for MonJobManagementView.xaml
    /// </summary>
    public partial class MonJobManagementView : UserControl, IHaveRibbonToMerge
    {
        public MonJobManagementView()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because both named elements are only assigned
            // there.
            MyRibbonControl.Merge(MonJobEditView.Ribbon);
        }
        public RibbonControl Ribbon
        {
            get { return MyRibbonControl; }
        }
    }
}
