/*
 * Code-behind for a WPF user control whose constructor does nothing but build the visual tree
 * declared in its XAML.
 */
#pragma warning disable CS1591
#pragma warning disable IDE0005
using System.Windows.Controls;

namespace Bradefen.Controls.TaskManagement.Views
{
    /// <summary>
    /// Interaction logic for TaskSummaryBradefenNotificationView.xaml
    /// </summary>
    public partial class TaskSummaryBradefenNotificationView : UserControl
    {
        public TaskSummaryBradefenNotificationView()
        {
            // Creates the elements declared in the XAML markup.
            InitializeComponent();
        }
    }
}
