/*
 * Code-behind for the bundle-assignment condition editor; it only builds the component tree
 * defined in XAML.
 */
using DevExpress.Xpf.Editors;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment
{
    public partial class MonEditBundleAssignmentConditionView : UserControl
    {
        public MonEditBundleAssignmentConditionView()
        {
            InitializeComponent();
        }
    }
}
