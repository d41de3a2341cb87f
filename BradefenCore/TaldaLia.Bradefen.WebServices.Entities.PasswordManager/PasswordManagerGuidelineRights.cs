using System;

namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    [Flags]
    public enum PasswordManagerGuidelineRights
    {
        None = 0,
        AccessDataVisible = 1,
        AccessDataEditable = 2,
        AccessDataDeletable = 4,
        SealingAllowed = 8,
        SealBreak = 16,
        VPNAccessesEditable = 32,
        TwoFactorAuthentification = 64,
        Notification = 128,
        ACCESS_DATA_VISIBLE = AccessDataVisible,
        ACCESS_DATA_EDITABLE = AccessDataEditable,
        ACCESS_DATA_DELETABLE = AccessDataDeletable,
        SEALING_ALLOWED = SealingAllowed,
        SEAL_BREAK_ALLOWED = SealBreak,
        VPN_ACCESSES_EDITABLE = VPNAccessesEditable
    }
}
