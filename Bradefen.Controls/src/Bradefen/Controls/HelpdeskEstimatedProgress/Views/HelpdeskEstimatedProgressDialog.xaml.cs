/*
 * Code-behind for the progress-estimate dialog view, which loads its XAML and exposes its view
 * model.
 */
using System.Windows.Controls;


namespace Bradefen.Controls.HelpdeskEstimatedProgress.Views
{
    public partial class HelpdeskEstimatedProgressDialogView : UserControl
    {
        /// <summary>
        /// Null when DataContext is unset or holds another type.
        /// </summary>
        public HelpdeskEstimatedProgressDialogViewModel ViewModel => DataContext as HelpdeskEstimatedProgressDialogViewModel;
        public HelpdeskEstimatedProgressDialogView()
        {
            this.InitializeComponent();
        }

    }
}
