using System.Windows.Controls;

namespace Bradefen.Controls.PasswordManager.Dialogs {
    public partial class AssignCategoriesView : UserControl {
        public AssignCategoriesView() {
            InitializeComponent();
        }
    }
}
