using System;
using System.Threading.Tasks;
using System.Windows.Media;
using Bradefen.Controls.Extensions;
using Bradefen.Core;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Telephony
{
    /// <summary>
    /// Represents a view model for the current telephony call.
    /// </summary>
    public class TelephonyCallViewModel : BindableBase
    {
        private readonly ITelephonyConnector _connector;
        /// <summary>
        /// Start is reset when the call connects, so for a waiting call it holds whatever was
        /// assigned before.
        /// </summary>
        private DateTime _start;
        private DateTime? _end;
        private PhoneCallConnectionState _state;
        private PhoneCallDirection _direction;
        private ImageSource _contactPersonPicture;
        private ImageSource _customerPicture;
        private string _note;
        private AccountRelatedPhoneMondoInformationDTO _accountRelatedInformation;
        private string _phoneNumber;
        private string _phoneName;
        private bool _allowManualStateControl;
        private bool _isLogged;

        /// <summary>
        /// The start DateTime of the call.
        /// </summary>
        public DateTime Start
        {
            get { return _start; }
            set { SetProperty(ref _start, value, () => Start); }
        }

        /// <summary>
        /// The end DateTime of the call or null if the call is still running.
        /// </summary>
        public DateTime? End
        {
            get { return _end; }
            set { SetProperty(ref _end, value, () => End); }
        }

        /// <summary>
        /// The duration of the call.
        /// If the call is still running, this will be updated until the end date time is passed.
        /// </summary>
        public TimeSpan Duration
        {
            // While End is null this is measured against the current time, so it only changes on
            // screen when the binding is refreshed, as the views do with their timers.
            get { return End.HasValue ? End.Value - Start : DateTime.Now - Start; }
        }

        /// <summary>
        /// The current connection state of the call.
        /// </summary>
        public PhoneCallConnectionState State
        {
            get { return _state; }
            // The value is stored before side effects run, so StateChanged handlers already see
            // the new state.
            set
            {
                SetProperty(ref _state, value, () => State);
                switch (value)
                {
                    // Finished and Aborted stamp End, Connected stamps Start; all three then fall
                    // through to raise StateChanged like Waiting.
                    case PhoneCallConnectionState.Aborted:
                    case PhoneCallConnectionState.Finished:
                        End = DateTime.Now;
                        goto case PhoneCallConnectionState.Waiting;
                    case PhoneCallConnectionState.Connected:
                        Start = DateTime.Now;
                        goto case PhoneCallConnectionState.Waiting;
                    case PhoneCallConnectionState.Waiting:
                        if (StateChanged != null)
                            StateChanged(this, EventArgs.Empty);
                        break;
                    // Any state other than the four handled ones throws after the value has
                    // already been stored.
                    default:
                        throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// The direction of the call.
        /// </summary>
        public PhoneCallDirection Direction
        {
            get { return _direction; }
            set { SetProperty(ref _direction, value, () => Direction); }
        }

        /// <summary>
        /// The image to be displayed for the person assigned to the current phone caller.
        /// </summary>
        public ImageSource ContactPersonPicture
        {
            get { return _contactPersonPicture; }
            set { SetProperty(ref _contactPersonPicture, value, () => ContactPersonPicture); }
        }

        /// <summary>
        /// The image to be displayed for the customer of the current phone caller.
        /// </summary>
        public ImageSource CustomerPicture
        {
            get { return _customerPicture; }
            set { SetProperty(ref _customerPicture, value, () => CustomerPicture); }
        }

        /// <summary>
        /// The log note for the current call.
        /// </summary>
        public string Note
        {
            get { return _note; }
            set { SetProperty(ref _note, value, () => Note); }
        }

        /// <summary>
        /// The account related information of the caller.
        /// </summary>
        public AccountRelatedPhoneMondoInformationDTO AccountRelatedInformation
        {
            get { return _accountRelatedInformation; }
            set { SetProperty(ref _accountRelatedInformation, value, () => AccountRelatedInformation); }
        }

        /// <summary>
        /// The caller number.
        /// </summary>
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { SetProperty(ref _phoneNumber, value, () => PhoneNumber); }
        }

        /// <summary>
        /// The caller name.
        /// </summary>
        public string PhoneName
        {
            get { return _phoneName; }
            set { SetProperty(ref _phoneName, value, () => PhoneName); }
        }

        /// <summary>
        /// Whether the user is allowed to manually control and change the call state.
        /// </summary>
        public bool AllowManualStateControl
        {
            get { return _allowManualStateControl; }
            set { SetProperty(ref _allowManualStateControl, value, () => AllowManualStateControl); }
        }

        /// <summary>
        /// Whether the call has been logged.
        /// </summary>
        public bool IsLogged
        {
            get { return _isLogged; }
            set { SetProperty(ref _isLogged, value, () => IsLogged); }
        }

        /// <summary>
        /// The display name of the caller formatted with phone number.
        /// </summary>
        public string PhoneDisplayName
        {
            get
            {
                // Example: number "0123" and name "Desk" give "0123 (Desk)"; a blank name gives
                // the number alone.
                return !String.IsNullOrWhiteSpace(PhoneName)
                    ? PhoneNumber + " (" + PhoneName + ")"
                    : PhoneNumber;
            }
        }

        /// <summary>
        /// The call identifier.
        /// </summary>
        public Guid CallId { get; set; }

        /// <summary>
        /// Raised when the state of the call has been changed.
        /// </summary>
        public event EventHandler StateChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelephonyCallViewModel"/> class.
        /// </summary>
        public TelephonyCallViewModel(ITelephonyConnector connector)
        {
            // The connector is required because every call action and picture load goes through
            // it.
            Guard.NotNull(connector, "connector");
            _connector = connector;
        }

        /// <summary>
        /// Whether the call can be connected.
        /// </summary>
        public bool CanConnectCall()
        {
            return State == PhoneCallConnectionState.Waiting;
        }

        /// <summary>
        /// Connects the call.
        /// </summary>
        public void ConnectCall()
        {
            if (!CanConnectCall())
                return;

            State = PhoneCallConnectionState.Connected;
            _connector.AcceptCall(CallId);
        }

        /// <summary>
        /// Whether the call can be disconnected.
        /// </summary>
        public bool CanDisconnectCall()
        {
            return State == PhoneCallConnectionState.Connected ||
                State == PhoneCallConnectionState.Waiting;
        }

        /// <summary>
        /// Disconnects the call.
        /// </summary>
        public void DisconnectCall()
        {
            if (!CanDisconnectCall())
                return;

            // A waiting call is declined and a connected call is disconnected; the new state is
            // chosen from the state before this call.
            if (State == PhoneCallConnectionState.Waiting)
                _connector.DeclineCall(CallId);
            else
                _connector.DisconnectCall(CallId);
            // Connected becomes Finished and Waiting becomes Aborted; both stamp End.
            State = State == PhoneCallConnectionState.Connected
                ? PhoneCallConnectionState.Finished
                : PhoneCallConnectionState.Aborted;
        }

        /// <summary>
        /// Loads the contact person picture representing the current caller.
        /// </summary>
        public async Task LoadContactPersonPicture()
        {
            // Loads only once: an existing picture or missing account data skips the load.
            if (ContactPersonPicture != null || AccountRelatedInformation == null)
                return;

            byte[] pictureBytes = null;
            if (AccountRelatedInformation.ContactInformation != null)
                pictureBytes = await _connector.GetAddressContactPictureByI3D(AccountRelatedInformation.ContactInformation.I3D);
            // With no contact picture, or an empty one, the customer picture is used instead.
            if (pictureBytes == null || pictureBytes.Length == 0)
                pictureBytes = await GetCustomerPicture();
            if (pictureBytes != null && pictureBytes.Length != 0)
                ContactPersonPicture = pictureBytes.ToBitmapImage();
        }

        /// <summary>
        /// Loads the customer picture representing the current caller.
        /// </summary>
        public async Task LoadCustomerPicture()
        {
            if (CustomerPicture != null || AccountRelatedInformation == null)
                return;

            var pictureBytes = await GetCustomerPicture();
            if (pictureBytes != null && pictureBytes.Length != 0)
                CustomerPicture = pictureBytes.ToBitmapImage();
        }

        private async Task<byte[]> GetCustomerPicture()
        {
            // An empty array instead of null lets callers use the same null-or-empty check.
            if (AccountRelatedInformation == null || AccountRelatedInformation.AccountInformation == null)
                return new byte[0];

            return await _connector.GetCustomerPicture(AccountRelatedInformation.AccountInformation.CustomerI3D);
        }
    }
}
