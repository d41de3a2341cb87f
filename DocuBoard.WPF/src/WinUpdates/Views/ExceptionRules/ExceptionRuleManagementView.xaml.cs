/*
 * Code-behind for the exception rule management view; it only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules
{
    public partial class ExceptionRuleManagementView : UserControl
    {
        public ExceptionRuleManagementView()
        {
            InitializeComponent();
        }
    }
}
