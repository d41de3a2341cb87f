/*
 * Code-behind for the failed-login check edit view: builds its XAML controls, then gives keyboard
 * focus to WarningEdit.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.LoginFailedCheck
{
    /// <summary>
    /// Interaktionslogik für MonLoginFailedCheckEditView.xaml
    /// </summary>
    public partial class MonLoginFailedCheckEditView : UserControl
    {
        public MonLoginFailedCheckEditView()
        {
            InitializeComponent();
            WarningEdit.Focus();
        }
    }
}
