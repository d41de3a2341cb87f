using Bradefen.Core;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Tapi;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Telephony.Log
{
    /// <summary>
    /// One logged call in the call log grid; HasChanges marks it for the bulk save.
    /// </summary>
    public class TelephonyCallLogPhoneCallViewModel : BindableBase
    {
        private bool _hasChanges;

        public PhoneCallWithAccountDTO OriginalItem { get; }

        public bool HasChanges
        {
            get => _hasChanges;
            set => SetProperty(ref _hasChanges, value, () => HasChanges);
        }

        public TelephonyCallLogPhoneCallViewModel(PhoneCallWithAccountDTO call)
        {
            Guard.NotNull(call, nameof(call));
            OriginalItem = call;
        }

        public PhoneCallDTO GetUpdatedDTO()
        {
            return OriginalItem;
        }
    }
}
