/*
 * Code-behind for the retention range user control; construction only loads its XAML, and no other
 * logic lives here.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement
{
    /// <summary>
    /// Interaktionslogik für RetentionRangeView.xaml
    /// </summary>
    public partial class RetentionRangeView : UserControl
    {
        #region Constructors

        public RetentionRangeView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
