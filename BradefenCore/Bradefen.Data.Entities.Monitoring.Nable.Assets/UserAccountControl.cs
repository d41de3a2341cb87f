using System;

namespace Bradefen.Data.Entities.Monitoring.Nable.Assets
{
    /// <summary>
    /// The userAccountControl flags of a directory account.
    /// </summary>
    [Flags]
    public enum UserAccountControl
    {
        SCRIPT = 0x1,
        ACCOUNTDISABLE = 0x2,
        AccountDisable = ACCOUNTDISABLE,
        HOMEDIR_REQUIRED = 0x8,
        LOCKOUT = 0x10,
        PASSWD_NOTREQD = 0x20,
        PASSWD_CANT_CHANGE = 0x40,
        ENCRYPTED_TEXT_PWD_ALLOWED = 0x80,
        TEMP_DUPLICATE_ACCOUNT = 0x100,
        NORMAL_ACCOUNT = 0x200,
        INTERDOMAIN_TRUST_ACCOUNT = 0x800,
        WORKSTATION_TRUST_ACCOUNT = 0x1000,
        SERVER_TRUST_ACCOUNT = 0x2000,
        DONT_EXPIRE_PASSWORD = 0x10000,
        MNS_LOGON_ACCOUNT = 0x20000,
        SMARTCARD_REQUIRED = 0x40000,
        TRUSTED_FOR_DELEGATION = 0x80000,
        NOT_DELEGATED = 0x100000,
        USE_DES_KEY_ONLY = 0x200000,
        DONT_REQ_PREAUTH = 0x400000,
        PASSWORD_EXPIRED = 0x800000,
        TRUSTED_TO_AUTH_FOR_DELEGATION = 0x1000000,
        PARTIAL_SECRETS_ACCOUNT = 0x4000000
    }
}
