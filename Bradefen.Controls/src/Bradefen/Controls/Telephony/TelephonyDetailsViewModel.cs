/*
 * View model for the call details dialog. It wraps one TelephonyCallViewModel and exposes commands
 * that lead either to the call's connect and disconnect logic or to dialogs opened through
 * ITelephonyDialogManager. Each command's can-execute check reads the call's state or account
 * information, so a button is enabled only when the data it needs exists. Closing the dialog ends
 * the call first.
 */
using DevExpress.Mvvm;
using System.Threading.Tasks;
using System.Windows;
using TaldaLia.Bradefen.Controls.HelpDesk;
using Bradefen.Core;
using Bradefen.Controls.Interfaces;
using Bradefen.Data.WebServices.Sales.Support;

namespace Bradefen.Controls.Telephony
{
    public class TelephonyDetailsViewModel : BindableBase, IGuardCloseDialog
    {
        private TelephonyCallViewModel _call;
        public TelephonyCallViewModel Call
        {
            get { return _call; }
            set { SetProperty(ref _call, value, () => Call); }
        }

        public ITelephonyDialogManager DialogManager { get; }

        public DelegateCommand CreateNewHelpdeskCommand { get; }
        public DelegateCommand NewTimeCommand { get; }
        public DelegateCommand SetConnectedStatusCommand { get; }
        public DelegateCommand SetDisconnectedStatusCommand { get; }
        public AsyncCommand OpenCustomerDetailsCommand { get; }

        public TelephonyDetailsViewModel(ITelephonyDialogManager dialogManager, TelephonyCallViewModel call)
        {
            Guard.NotNull(call, "call");
            Guard.NotNull(dialogManager, "dialogManager");

            Call = call;
            DialogManager = dialogManager;

            CreateNewHelpdeskCommand = new DelegateCommand(CreateNewHelpdesk, CanCreateNewHelpdesk);
            // The command itself does nothing; only its can-execute check is used, and time
            // recording runs through NewTime, which the view calls with the selected ticket.
            NewTimeCommand = new DelegateCommand(() => { }, CanNewTime);
            SetConnectedStatusCommand = new DelegateCommand(SetConnectedStatus, CanSetConnectedStatus);
            SetDisconnectedStatusCommand = new DelegateCommand(SetDisconnectedStatus, CanSetDisconnectedStatus);
            OpenCustomerDetailsCommand = new AsyncCommand(OpenCustomerDetails, CanOpenCustomerDetails);
        }

        private bool CanSetDisconnectedStatus()
        {
            return Call != null && Call.CanDisconnectCall();
        }

        private void SetDisconnectedStatus()
        {
            Call.DisconnectCall();
        }

        private bool CanSetConnectedStatus()
        {
            return Call != null && Call.CanConnectCall();
        }

        private void SetConnectedStatus()
        {
            Call.ConnectCall();
        }

        private bool CanNewTime()
        {
            return Call.AccountRelatedInformation != null && Call.End.HasValue;
        }

        public async Task NewTime(int selectedHelpdesk)
        {
            // Call.End.Value is read directly, so NewTime needs a call that has ended. The editor
            // opens with the call's start and end, a zero time span and the call note.
            await DialogManager.ShowHelpdeskTimeRecordingEditor(selectedHelpdesk, Call.Start, Call.End.Value, System.TimeSpan.Zero, Call.Note);
        }

        private bool CanCreateNewHelpdesk()
        {
            return Call.AccountRelatedInformation != null && Call.AccountRelatedInformation.Account.CustomerNumber.HasValue;
        }

        private void CreateNewHelpdesk()
        {
            // The customer number is cast without a check, relying on CanCreateNewHelpdesk. The
            // contact id is null when the caller has no contact information.
            DialogManager.ShowNewHelpdesk((int)Call.AccountRelatedInformation.Account.CustomerNumber, Call.AccountRelatedInformation.ContactInformation?.I3D);
        }

        public bool CanClose()
        {
            // Closing is never refused, but the call is ended first: a waiting call is declined
            // and set to Aborted, a connected call is disconnected and set to Finished, and a call
            // in any other state is left as it is.
            SetDisconnectedStatus();
            return true;
        }

        private bool CanOpenCustomerDetails()
        {
            // Unlike CanCreateNewHelpdesk, this check also accepts a null Account and returns
            // false for it.
            return Call.AccountRelatedInformation?.Account != null &&
                Call.AccountRelatedInformation.Account.CustomerNumber.HasValue;
        }

        private async Task OpenCustomerDetails()
        {
            await DialogManager.ShowCustomerDetails(Call.AccountRelatedInformation.Account.CustomerNumber.Value);
        }
    }
}
