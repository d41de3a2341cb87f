/*
 * Tracks registration progress from required, through pending, to done.
 */
namespace DocuBoard.WPF.Views.CometBackup.Views.RegistrationView
{
    public enum RegistrationStatus
    {
        RegistrationRequired,

        RegistrationPending,

        RegistrationDone,
    }
}
