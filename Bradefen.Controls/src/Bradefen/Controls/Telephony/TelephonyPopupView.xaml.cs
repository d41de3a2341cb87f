/*
 * Code-behind for the call popup. A half-second DispatcherTimer, running only while the control is
 * loaded, re-reads the duration binding. Loading the contact image starts the picture fetch on the
 * call view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Bradefen.Controls.Telephony
{
    /// <summary>
    /// Interaction logic for TelephonyPopupView.xaml
    /// </summary>
    public partial class TelephonyPopupView : UserControl
    {
        public TelephonyPopupViewModel ViewModel
        {
            get
            {
                return DataContext as TelephonyPopupViewModel;
            }
        }

        public TelephonyPopupView()
        {
            InitializeComponent();
            var timer = new DispatcherTimer(TimeSpan.FromSeconds(0.5), DispatcherPriority.Normal, TimerElapsed, Dispatcher);
            Loaded += (s, e) => timer.Start();
            Unloaded += (s, e) => timer.Stop();
        }

        private void TimerElapsed(object sender, EventArgs e)
        {
            // Duration changes with the clock but raises no change notification, so the binding
            // target is refreshed by hand.
            DurationTextEdit.GetBindingExpression(DevExpress.Xpf.Editors.BaseEdit.EditValueProperty).UpdateTarget();
        }

        private async void ContactPersonImage_Loaded(object sender, RoutedEventArgs e)
        {
            await ViewModel.Call.LoadContactPersonPicture();
        }
    }
}
