/*
 * Lets a SelectMailRecipientViewModel resize the window that hosts this view: on each DataContext
 * change the view subscribes to the view model's SetScreenSizeEvent, and the handler applies the
 * sent X as width and Y as height.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow
{
    /// <summary>
    /// Interaction logic for SelectMailRecipientView.xaml
    /// </summary>
    public partial class SelectMailRecipientView : UserControl
    {
        SelectMailRecipientViewModel _viewModel;

        public SelectMailRecipientView()
        {
            InitializeComponent();
            DataContextChanged += (sender, args) =>
                               {
                                   _viewModel = DataContext as SelectMailRecipientViewModel;
                                   if (_viewModel == null) return;
                                   _viewModel.SetScreenSizeEvent += SetScreenSizeEvent;
                               };
        }

        private void SetScreenSizeEvent(object sender, (int X, int Y) e)
        {
            // The host window is looked up when the event fires; if the control is not in a window
            // at that moment, the requested size is dropped.
            var win = Window.GetWindow(MailUserControl);

            if (win == null) return;

            win.Width = e.X;
            win.Height = e.Y;
        }
    }
}
