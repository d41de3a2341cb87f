using System.Windows.Controls;

namespace Bradefen.Controls.PasswordManager.Dialogs {
    public partial class VPNAccessSelectionView : UserControl {
        public VPNAccessSelectionView() {
            InitializeComponent();
        }
    }
}
