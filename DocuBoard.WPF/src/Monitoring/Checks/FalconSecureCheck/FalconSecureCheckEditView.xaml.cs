/*
 * Code-behind for a WPF user control; the constructor only loads the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck
{
    /// <summary>
    /// Interaction logic for FalconSecureCheckEditView.xaml
    /// </summary>
    public partial class FalconSecureCheckEditView : UserControl
    {
        public FalconSecureCheckEditView()
        {
            InitializeComponent();
        }
    }
}
