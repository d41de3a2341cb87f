using System.Windows.Controls;

namespace Bradefen.Controls.PasswordManager.Dialogs {
    public partial class PasswordGeneratorView : UserControl {
        public PasswordGeneratorView() {
            InitializeComponent();
        }
    }
}
