/*
 * Code-behind for the schedule editor view whose constructor only loads the layout defined in
 * XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Schedule
{
    /// <summary>
    /// Interaction logic for ScheduleView.xaml
    /// </summary>
    public partial class ScheduleView : UserControl
    {
        #region Constructor

        public ScheduleView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
