/*
 * Code-behind for the add-command view; it only loads the XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Commands
{
    /// <summary>
    /// Interaction logic for AddCommandView.xaml
    /// </summary>
    public partial class AddCommandView : UserControl
    {
        public AddCommandView()
        {
            InitializeComponent();
        }
    }
}
