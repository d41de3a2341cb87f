/*
 * Code-behind for the call details view. It keeps the shown call duration ticking and builds a
 * helpdesk ticket list for the caller's customer. Picture loading and time recording are passed on
 * to the view models. The ticket list is rebuilt on every load and on every DataContext change,
 * but only once a TelephonyDetailsViewModel with a dialog manager and account information is set.
 * GetStartAndEndTime is handed to the list as a callback so it can read the call's time window
 * later.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using TaldaLia.Bradefen.Controls.HelpDesk;

namespace Bradefen.Controls.Telephony
{
    /// <summary>
    /// Interaction logic for TelephonyDetailsView.xaml
    /// </summary>
    public partial class TelephonyDetailsView : UserControl
    {
        private IHelpdeskListView _helpdeskListView;

        public TelephonyDetailsViewModel ViewModel
        {
            get
            {
                return DataContext as TelephonyDetailsViewModel;
            }
        }

        public TelephonyDetailsView()
        {
            InitializeComponent();
            // The timer is bound to this view's Dispatcher, so its ticks run on the UI thread; it
            // runs only between Loaded and Unloaded.
            var timer = new DispatcherTimer(TimeSpan.FromSeconds(0.5), DispatcherPriority.Normal, TimerElapsed, Dispatcher);
            Loaded += (s, e) => timer.Start();
            Unloaded += (s, e) => timer.Stop();
            Loaded += TelephonyDetailsView_Loaded;
            DataContextChanged += TelephonyDetailsView_DataContextChanged;
        }

        private async void TelephonyDetailsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            await LoadHelpdeskView();
        }

        private async void TelephonyDetailsView_Loaded(object sender, RoutedEventArgs e)
        {
            await LoadHelpdeskView();
        }

        private async Task LoadHelpdeskView()
        {
            // Returns without building a list until both the dialog manager and the account
            // information exist; a later load or DataContext change tries again.
            if (ViewModel?.DialogManager == null || ViewModel?.Call?.AccountRelatedInformation?.AccountInformation == null)
                return;

            _helpdeskListView = await ViewModel.DialogManager.GenerateHelpdeskListView(ViewModel.Call.AccountRelatedInformation.AccountInformation.CustomerI3D, GetStartAndEndTime);
            // The list becomes the content of a layout item, so it must also be a UIElement.
            if (_helpdeskListView is UIElement)
                TicketListViewLayoutItem.Content = _helpdeskListView;
            else
                throw new ArgumentException();
            await _helpdeskListView.Load();
        }

        public (DateTime, DateTime) GetStartAndEndTime()
        {
            // End is null while the call runs, so a ten-minute window is assumed: a call started
            // at 10:00 gives 10:00 to 10:10.
            return (ViewModel.Call.Start, ViewModel.Call.End.HasValue ? ViewModel.Call.End.Value : ViewModel.Call.Start.AddMinutes(10));
        }

        private async void RibbonButtonAddTime_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // Nothing happens when no list has been loaded or no ticket is selected.
            var selectedId = _helpdeskListView?.GetSelectedHelpdesk();
            if (selectedId == null)
                return;

            await ViewModel.NewTime(selectedId.I3D);
        }

        private void TimerElapsed(object sender, EventArgs e)
        {
            // Duration is computed from DateTime.Now and raises no change notification, so the
            // binding target is re-read on each tick.
            DurationTextEdit.GetBindingExpression(DevExpress.Xpf.Editors.BaseEdit.EditValueProperty).UpdateTarget();
        }

        private async void CustomerPictureImage_Loaded(object sender, RoutedEventArgs e)
        {
            await ViewModel.Call.LoadCustomerPicture();
        }

        private async void ContactPersonPicture_Loaded(object sender, RoutedEventArgs e)
        {
            await ViewModel.Call.LoadContactPersonPicture();
        }
    }
}
