/*
 * Code-behind for the security issues view; it only loads the layout defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Compliance
{
    /// <summary>
    /// Interaction logic for SecurityIssuesView.xaml
    /// </summary>
    public partial class SecurityIssuesView : UserControl
    {
        public SecurityIssuesView()
        {
            InitializeComponent();
        }
    }
}
