/*
 * Code-behind that only loads the XAML layout of the password dialog.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy {
    public partial class PolicySetPasswordView : UserControl {
        public PolicySetPasswordView() {
            InitializeComponent();
        }
    }
}
