/*
 * Code-behind for a user control; its constructor only loads the layout defined in XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.ScheduledTasks.TaskList
{
    public partial class ScheduledTaskListView : UserControl
    {
        #region Constructor

        public ScheduledTaskListView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
