using Bradefen.Core;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Telephony
{
    /// <summary>
    /// Small popup for one running call.
    /// </summary>
    public class TelephonyPopupViewModel : BindableBase
    {
        public TelephonyCallViewModel Call { get; }

        public TelephonyPopupViewModel(TelephonyCallViewModel call)
        {
            Guard.NotNull(call, nameof(call));
            Call = call;
        }
    }
}
