/*
 * Code-behind for a WPF user control; its constructor only loads the control's XAML-defined layout
 * through InitializeComponent.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.ActivityFeed
{
    /// <summary>
    /// Interaction logic for ActivityFeedView.xaml
    /// </summary>
    public partial class ActivityFeedView : UserControl
    {
        public ActivityFeedView()
        {
            InitializeComponent();
        }
    }
}
