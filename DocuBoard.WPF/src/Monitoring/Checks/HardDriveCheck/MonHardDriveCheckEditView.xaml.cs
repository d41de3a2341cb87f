/*
 * Builds the hard-drive check editor and focuses its drive-letter box once InitializeComponent has
 * created it.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HardDriveCheck
{
    public partial class MonHardDriveCheckEditView : UserControl
    {
        public MonHardDriveCheckEditView()
        {
            InitializeComponent();
            DriveLetterComboBox.Focus();
        }
    }
}
