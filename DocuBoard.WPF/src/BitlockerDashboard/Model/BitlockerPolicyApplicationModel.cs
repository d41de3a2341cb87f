/*
 * Bindable pairing of a BitLocker policy DTO with a selection flag, where Caliburn's Set raises a
 * change notification only when the new value differs from the stored one.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;

namespace DocuBoard.WPF.Views.BitlockerDashboard.Model
{
    public class BitlockerPolicyApplicationModel : PropertyChangedBase
    {
        private bool _isSelectedPolicy;
        private AssetManagementBitlockerPolicyDTO _bitlockerPolicy;

        public AssetManagementBitlockerPolicyDTO BitlockerPolicy
        {
            get => _bitlockerPolicy;
            set => Set(ref _bitlockerPolicy, value);
        }
        
        public bool IsSelectedPolicy
        {
            get => _isSelectedPolicy;
            set => Set(ref _isSelectedPolicy, value);
        }
    }
}
