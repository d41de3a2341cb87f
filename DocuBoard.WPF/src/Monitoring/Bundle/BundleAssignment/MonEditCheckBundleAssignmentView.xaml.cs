/*
 * Code-behind for the bundle assignment edit view; it only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment
{
    public partial class MonEditCheckBundleAssignmentView : UserControl
    {
        public MonEditCheckBundleAssignmentView()
        {
            InitializeComponent();
        }
    }
}
