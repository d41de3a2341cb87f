using System.Windows.Controls;

namespace Bradefen.Controls.PasswordManager.Dialogs {
    public partial class AssignEmployeesView : UserControl {
        public AssignEmployeesView() {
            InitializeComponent();
        }
    }
}
