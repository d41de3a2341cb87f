/*
 * Code-behind for a user control; the constructor only calls InitializeComponent to build the
 * layout defined in its XAML file.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.IgnoredMonCheckErrors
{
    /// <summary>
    /// Interaction logic for IgnoredMonCheckErrorMessagesView.xaml
    /// </summary>
    public partial class IgnoredMonCheckErrorMessagesView : UserControl
    {
        public IgnoredMonCheckErrorMessagesView()
        {
            InitializeComponent();
        }
    }
}
