using System.Windows.Controls;

namespace Bradefen.Controls.PasswordManager.Dialogs {
    public partial class LogCommentView : UserControl {
        public LogCommentView() {
            InitializeComponent();
        }
    }
}
