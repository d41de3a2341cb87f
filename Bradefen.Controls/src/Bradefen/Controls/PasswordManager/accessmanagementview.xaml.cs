/*
 * Code-behind for a WPF user control that exposes dependency properties for its XAML and logs the
 * user out after a period of inactivity. Once the DataContext becomes an
 * AccessManagementViewModel, the control subscribes to its property changes, loads its settings,
 * and starts a one-second DispatcherTimer. Mouse moves and key presses push the deadline back; at
 * expiry the timer clears the password and the authenticated flag. Loaded and Unloaded start and
 * stop that timer. Category changes and search-text edits refresh the items grid, whose custom row
 * filter hides items whose name lacks the search text.
 */
using Bradefen.Controls.PasswordManager.ViewModels;

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using DevExpress.Xpf.Core;

namespace Bradefen.Controls.PasswordManager
{
    /// <summary>
    /// Interaktionslogik für AccessManagementView.xaml
    /// </summary>
    public partial class AccessManagementView : UserControl
    {
        #region dependency properties

        public static readonly DependencyProperty IsRibbonVisibleDependencyProperty =
            DependencyProperty.Register("IsRibbonVisible", typeof(bool), typeof(AccessManagementView), new PropertyMetadata(false));

        public bool IsRibbonVisible
        {
            get => (bool)GetValue(IsRibbonVisibleDependencyProperty);
            set => SetValue(IsRibbonVisibleDependencyProperty, value);
        }

        public static readonly DependencyProperty ShowAdministrationRibbonPageGroupDependencyProperty =
            DependencyProperty.Register("ShowAdministrationRibbonPageGroup", typeof(bool), typeof(AccessManagementView), new PropertyMetadata(false));

        public bool ShowAdministrationRibbonPageGroup
        {
            get => (bool)GetValue(ShowAdministrationRibbonPageGroupDependencyProperty);
            set => SetValue(ShowAdministrationRibbonPageGroupDependencyProperty, value);
        }

        public static readonly DependencyProperty IsAccountSearchVisibleDependencyProperty =
            DependencyProperty.Register("IsAccountSearchVisible", typeof(bool), typeof(AccessManagementView), new PropertyMetadata(false));

        public bool IsAccountSearchVisible
        {
            get => (bool)GetValue(IsAccountSearchVisibleDependencyProperty);
            set => SetValue(IsAccountSearchVisibleDependencyProperty, value);
        }

        public static readonly DependencyProperty ShowLicenseWarningDependencyProperty = DependencyProperty.Register("ShowLicenseWarning", typeof(bool), typeof(AccessManagementView), new PropertyMetadata(false));

        public bool ShowLicenseWarning
        {
            get => (bool)GetValue(ShowLicenseWarningDependencyProperty);
            set => SetValue(ShowLicenseWarningDependencyProperty, value);
        }

        /// <summary>
        /// The change callback acts only when the new value is true, so setting ForceTheme back to
        /// false leaves the applied theme in place.
        /// </summary>
        public static readonly DependencyProperty ForceThemeProperty = DependencyProperty.Register("ForceTheme", typeof(bool), typeof(AccessManagementView), new PropertyMetadata(false, ForceThemeChanged));

        public bool ForceTheme
        {
            get => (bool)GetValue(ForceThemeProperty);
            set => SetValue(ForceThemeProperty, value);
        }

        /// <summary>
        /// Turned on by the timer once at most one minute remains; only a mouse move turns it off
        /// again.
        /// </summary>
        public static readonly DependencyProperty CountdownVisibleProperty = DependencyProperty.Register("CountdownVisible", typeof(bool), typeof(AccessManagementView), new PropertyMetadata(false));

        public bool CountdownVisible
        {
            get => (bool)GetValue(CountdownVisibleProperty);
            set => SetValue(CountdownVisibleProperty, value);
        }

        /// <summary>
        /// Remaining time until logout, recomputed every tick and clamped so it never goes below
        /// zero.
        /// </summary>
        public static readonly DependencyProperty CountdownProperty = DependencyProperty.Register("Countdown", typeof(TimeSpan), typeof(AccessManagementView), new PropertyMetadata(TimeSpan.Zero));

        public TimeSpan Countdown
        {
            get => (TimeSpan)GetValue(CountdownProperty);
            set => SetValue(CountdownProperty, value);
        }

        #endregion

        #region private member

        /// <summary>
        /// Stays null until a view model DataContext arrives, which is why Loaded and Unloaded use
        /// the null-conditional call.
        /// </summary>
        private DispatcherTimer _automaticLogoutDispatcherTimer;
        private DateTime _lastModuleInteractionTime;
        /// <summary>
        /// Timeout in minutes, derived from the settings' seconds value.
        /// </summary>
        private double _minutes;
        /// <summary>
        /// Evaluates to null whenever the DataContext is not an AccessManagementViewModel, so every
        /// use has to cope with null.
        /// </summary>
        private AccessManagementViewModel _accessManagementViewModel => DataContext as AccessManagementViewModel;

        #endregion

        #region initialization

        /// <summary>
        /// Initialisierung von <see cref="AccessManagementView"/>.
        /// </summary>
        public AccessManagementView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Eventhandler für den DataContextChanged-Event des <see cref="AccessManagementView"/>.
        /// </summary>
        /// <param name="sender">Das auslösende Objekt.</param>
        /// <param name="e">Die <see cref="DependencyPropertyChangedEventArgs"/>.</param>
        private async void AccessManagementView_OnDataContextChanged(object sender,
            DependencyPropertyChangedEventArgs e)
        {
            if (_accessManagementViewModel is null)
            {
                return;
            }

            _accessManagementViewModel.PropertyChanged += AccessManagementViewModelOnPropertyChanged;
            // Everything below runs only after the settings have loaded.
            await _accessManagementViewModel.LoadSettings();
            var seconds = _accessManagementViewModel.Settings.SecondsUntilNewAuthentificationPasswordManagerAccess;

            // Any value under 30 seconds, including zero or a negative value, falls back to 600
            // seconds, i.e. 10 minutes.
            if(seconds < 30)
            {
                seconds = 600;
            }

            // Dividing by 60.0 keeps fractions: 90 seconds becomes 1.5 minutes, where integer
            // division would give 1.
            _minutes = seconds / 60.0;
            _lastModuleInteractionTime = DateTime.Now;
            CountdownVisible = false;

            // The timer runs on this control's Dispatcher, so the tick can set dependency
            // properties directly.
            _automaticLogoutDispatcherTimer = new DispatcherTimer(new TimeSpan(0, 0, 0, 1),
                DispatcherPriority.Normal,
                (a, args) =>
                {
                    // Example: with 10 minutes, last interaction at 12:00:00 and now 12:09:30, 30
                    // seconds remain, so Countdown shows 0:30 and the warning becomes visible.
                    var timeSpan = _lastModuleInteractionTime + TimeSpan.FromMinutes(_minutes) - DateTime.Now;
                    Countdown = timeSpan < TimeSpan.Zero ? TimeSpan.Zero : timeSpan;

                    if (timeSpan <= TimeSpan.FromMinutes(1))
                    {
                        CountdownVisible = true;
                    }

                    // After expiry the timer keeps running, so each later tick clears the password
                    // again until a new interaction moves the deadline.
                    if (timeSpan > TimeSpan.Zero)
                    {
                        return;
                    }

                    // Checked again because the DataContext may have changed since the timer was
                    // created.
                    if (_accessManagementViewModel is not null)
                    {
                        _accessManagementViewModel.Password = string.Empty;
                        _accessManagementViewModel.IsAuthenticated = false;
                    }
                }, Dispatcher);

            _automaticLogoutDispatcherTimer.Start();
        }

        #endregion

        #region eventhandler

        /// <summary>
        /// Eventhandler für den Loaded-Event des <see cref="AccessManagementView"/>.
        /// </summary>
        /// <param name="sender">Das auslösende Objekt.</param>
        /// <param name="routedEventArgs">Die <see cref="RoutedEventArgs"/>.</param>
        private void AccessManagementView_Loaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // The deadline is measured from the last interaction time, so time spent unloaded
            // still counts toward the logout.
            _automaticLogoutDispatcherTimer?.Start();
        }

        /// <summary>
        /// Eventhandler für den Unloaded-Event des <see cref="AccessManagementView"/>.
        /// </summary>
        /// <param name="sender">Das auslösende Objekt.</param>
        /// <param name="routedEventArgs">Die <see cref="RoutedEventArgs"/>.</param>
        private void AccessManagementView_Unloaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // While stopped, no logout happens and Countdown is not updated.
            _automaticLogoutDispatcherTimer?.Stop();
        }

        /// <summary>
        /// Any mouse movement over the layout counts as activity and hides the countdown warning.
        /// </summary>
        private void DockLayoutManager_MouseMove(object sender, MouseEventArgs mouseEventArgs)
        {
            CountdownVisible = false;
            _lastModuleInteractionTime = DateTime.Now;
        }

        /// <summary>
        /// Each key press in the password box resets the deadline but, unlike a mouse move, leaves
        /// CountdownVisible unchanged.
        /// </summary>
        private void PasswordBox_PreviewKeyDown(object sender, KeyEventArgs keyEventArgs)
        {
            _lastModuleInteractionTime = DateTime.Now;

            if (keyEventArgs.Key != Key.Return)
            {
                return;
            }

            // Return triggers authentication and is marked handled, so no other handler processes
            // that key.
            _accessManagementViewModel.AuthenticateCommand.Execute(null);
            keyEventArgs.Handled = true;
        }

        private void StartHyperlinkButtonInfo_OnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            // A null Value gives a null url, which the empty check below treats like an empty
            // string.
            var url = _accessManagementViewModel.SelectedPropertyValue.Value?.ToString();

            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            if (!url.StartsWith("http"))
            {
                url = $"http://{url}";
            }

            Core.Utils.ProcessHelper.Start(url, null);
        }

        private static void ForceThemeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var accessManagementView = (AccessManagementView)d;
            var value = (bool)e.NewValue;

            if (value)
            {
                ThemeManager.SetThemeName(accessManagementView, "Office2019Colorful");
            }
        }

        private void AccessManagementViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Refreshing the grid makes it run ItemsGridControl_OnCustomRowFilter again for the
            // new category's items.
            if (e.PropertyName == nameof(AccessManagementViewModel.SelectedCategory))
            {
                ItemsGridControl.RefreshData();
            }
        }

        private void AreaSearchString_TextEdit_OnEditValueChanged(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            // Refreshing the grid applies the custom row filter again.
            ItemsGridControl.RefreshData();
        }

        private void ItemsGridControl_OnCustomRowFilter(object sender, DevExpress.Xpf.Grid.RowFilterEventArgs e)
        {
            // The grid's row index is used directly as a position in SelectedCategory.Items, so
            // both must list items in the same order.
            var item = _accessManagementViewModel?.SelectedCategory?.Items?[e.ListSourceRowIndex];

            // Leaving the event unhandled keeps the grid's own visibility for that row.
            if (item is null)
            {
                return;
            }

            // no filter, everything visible
            if (string.IsNullOrWhiteSpace(_accessManagementViewModel.AreaSearchString))
            {
                return;
            }

            // Case-insensitive substring match, so the search text "mail" shows "WebMail Login"; a
            // null name becomes empty and is hidden, because the search text is not blank here.
            var visible = (item.Name??string.Empty)
                    .IndexOf(_accessManagementViewModel.AreaSearchString, StringComparison.InvariantCultureIgnoreCase) >= 0;

            e.Visible = visible;
            // Setting Handled makes the grid use e.Visible instead of its own filtering.
            e.Handled = true;
        }

        #endregion
    }
}
