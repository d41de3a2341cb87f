/*
 * Code-behind for the hotline password control: pressing Return starts the view model's password
 * check without waiting for it to finish.
 */
namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Hotline2
{
    using System.Windows.Controls;
    using System.Windows.Input;
    using Microsoft.VisualStudio.Threading;

    public partial class HotlinePasswordView : UserControl
    {
        public HotlinePasswordView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The cast throws if DataContext holds another type.
        /// </summary>
        public HotlinePasswordViewModel ViewModel => (HotlinePasswordViewModel)this.DataContext;

        private void UIElement_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
            {
                return;
            }

            // Marking the key handled stops the Return press from routing further.
            e.Handled = true;

            // Forget discards the task, so the key handler returns at once.
            this.ViewModel.CheckPassword().Forget();
        }
    }
}
