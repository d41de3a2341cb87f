/*
 * Code-behind that only loads the control's XAML content through InitializeComponent and has no
 * logic of its own.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.EmployeeManagement.AdImport.ShortSignSettingsDialog
{
    public partial class ShortSignSettingsDialogView : UserControl
    {
        public ShortSignSettingsDialogView()
        {
            InitializeComponent();
        }
    }
}
