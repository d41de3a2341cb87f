/*
 * View model for a fixed-size credentials dialog with two modes. The first constructor shows user,
 * password and server, plus an OTP and a TOTP secret that can be saved. The second shows only an
 * admin OTP. Both start a one-second DispatcherTimer that runs that mode's refresh delegate once
 * per 30-second TOTP step. The timer is stopped when the dialog closes. Refreshes ignore blank
 * results, so the last shown code stays visible.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Threading;
using DocuBoard.WPF.Implementations;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometCustomerSiteView.ShowSiteCredentials
{
    public sealed class SiteCredentialsViewModel : RiverViewModel
    {
        /// <summary>
        /// Only the second constructor sets _refreshAdminOtp, and only the first sets _refreshOtp
        /// and _saveTotpSecretKey.
        /// </summary>
        private readonly Func<Task<string>> _refreshAdminOtp;
        private readonly Func<Task<string>> _refreshOtp;
        private readonly Func<string, Task> _saveTotpSecretKey;
        private string _otp;
        private string _totpSecretKey;
        private DispatcherTimer _timer;
        /// <summary>
        /// This holds Unix seconds divided by 30 with integer division: seconds 0 to 29 are step 0,
        /// and 30 to 59 are step 1.
        /// </summary>
        private long _lastTotpStep;
        private Func<Task> _autoRefreshAction;

        public SiteCredentialsViewModel(
            string user,
            string password,
            string server,
            IMessageManager messageManager,
            string otp,
            Func<Task<string>> refreshOtp,
            Func<string, Task> saveTotpSecretKey) : base(messageManager, "Compose credentials", WindowSettings.WithSize(500, 270, 500, 270).NoResize(), false)
        {
            _refreshOtp = refreshOtp;
            _saveTotpSecretKey = saveTotpSecretKey;
            IsOtpWindow = false;
            // The user-account OTP is shown only when an initial code was passed in.
            ShowUserAccountOtp = !string.IsNullOrEmpty(otp);

            User = user;
            Password = password;
            Server = server;
            Otp = otp;
            CloseCommand = new AsyncCommand(Close);
            RefreshOtpCommand = new AsyncCommand(RefreshOtp);
            SaveTotpSecretKeyCommand = new AsyncCommand(SaveTotpSecretKey);

            StartAutoRefresh(RefreshOtp);
        }

        public SiteCredentialsViewModel(
            string otp,
            IMessageManager messageManager,
            Func<Task<string>> refreshAdminOtp) : base(messageManager, "Compose credentials", WindowSettings.WithSize(300, 120, 300, 120).NoResize(), false)
        {
            _refreshAdminOtp = refreshAdminOtp;
            IsOtpWindow = true;
            Otp = otp;
            CloseCommand = new AsyncCommand(Close);
            RefreshAdminOtpCommand = new AsyncCommand(RefreshAdminOtp);

            StartAutoRefresh(RefreshAdminOtp);
        }

        private void StartAutoRefresh(Func<Task> refreshAction)
        {
            _autoRefreshAction = refreshAction;
            // Seeding with the current step means the first tick does not refresh. The first
            // refresh comes at the next boundary: started at 45 s (step 1), it fires on the first
            // tick at or after 60 s (step 2).
            _lastTotpStep = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 30;

            // A one-second interval means a step change is noticed at most about a second late.
            _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
            _timer.Tick += OnTick;
            _timer.Start();
        }

        /// <summary>
        /// This is async void because it is an event handler. The catch keeps refresh exceptions
        /// from reaching the dispatcher.
        /// </summary>
        private async void OnTick(object sender, EventArgs e)
        {
            var currentStep = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 30;
            if (currentStep == _lastTotpStep)
                return;

            // The step is recorded before awaiting, so ticks during a slow refresh see the same
            // step and do not start a second refresh.
            _lastTotpStep = currentStep;
            try
            {
                await _autoRefreshAction();
            }
            catch
            {
                // swallow transient errors on background refresh
            }
        }

        private void StopTimer()
        {
            // The null check lets this run more than once; unsubscribing detaches the timer from
            // this instance.
            if (_timer == null)
                return;

            _timer.Stop();
            _timer.Tick -= OnTick;
            _timer = null;
        }

        public async Task RefreshOtp()
        {
            var result = await _refreshOtp();
            // An empty or whitespace result leaves the current Otp unchanged.
            if (string.IsNullOrWhiteSpace(result))
                return;
            Otp = result;
        }

        public async Task RefreshAdminOtp()
        {
            var result = await _refreshAdminOtp();
            if (string.IsNullOrWhiteSpace(result))
                return;
            Otp = result;
        }

        private async Task Close()
        {
            await TryCloseAsync(true);
        }

        public async Task SaveTotpSecretKey()
        {
            // A blank key saves nothing. After a save, RefreshOtp fetches a code so the display
            // reflects the new secret.
            if (string.IsNullOrWhiteSpace(TotpSecretKey))
                return;
            await _saveTotpSecretKey(TotpSecretKey);
            await RefreshOtp();
        }

        protected override Task OnDeactivateAsync(bool close, System.Threading.CancellationToken cancellationToken)
        {
            // The timer is stopped only on a real close; a deactivation that does not close leaves
            // it ticking.
            if (close)
                StopTimer();
            return base.OnDeactivateAsync(close, cancellationToken);
        }

        public string Otp
        {
            get => _otp;
            set => Set(ref _otp, value);
        }

        public string TotpSecretKey
        {
            get => _totpSecretKey;
            set => Set(ref _totpSecretKey, value);
        }

        public string User { get; set; }
        public string Password { get; set; }
        public string Server { get; set; }

        public bool IsOtpWindow { get; set; }

        public bool ShowUserAccountOtp { get; set; }

        public System.Windows.Input.ICommand CloseCommand { get; set; }
        public System.Windows.Input.ICommand RefreshAdminOtpCommand { get; set; }
        public System.Windows.Input.ICommand RefreshOtpCommand { get; set; }
        public System.Windows.Input.ICommand SaveTotpSecretKeyCommand { get; set; }

        /// <summary>
        /// This dialog has no initialize or save step of its own, so calling either throws
        /// NotSupportedException.
        /// </summary>
        protected override Task DoInitialize()
        {
            throw new NotSupportedException();
        }

        protected override Task Save()
        {
            throw new NotSupportedException();
        }
    }
}
