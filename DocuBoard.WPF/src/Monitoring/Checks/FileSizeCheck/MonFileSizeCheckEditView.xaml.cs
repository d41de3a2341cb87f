/*
 * Code-behind for a WPF user control; the constructor only loads the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.FileSizeCheck
{
    /// <summary>
    /// Interaction logic for MonFileSizeCheckEditView.xaml
    /// </summary>
    public partial class MonFileSizeCheckEditView : UserControl
    {
        public MonFileSizeCheckEditView()
        {
            InitializeComponent();
        }
    }
}
