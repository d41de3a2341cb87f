/*
 * Code-behind for a WPF user control. Its constructor only calls InitializeComponent to build the
 * XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Jobs
{
    /// <summary>
    /// Interaction logic for WindowsUpdateJobsManagementView.xaml
    /// </summary>
    public partial class WindowsUpdateJobsManagementView : UserControl
    {
        public WindowsUpdateJobsManagementView()
        {
            InitializeComponent();
        }
    }
}
