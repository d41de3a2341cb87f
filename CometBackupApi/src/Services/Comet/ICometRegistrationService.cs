namespace CometBackupApi.Services.Comet
{
    /// <summary>
    /// The registration of a customer at the Comet backup server, as the registration dialog
    /// receives it; the dialog calls none of its members yet.
    /// </summary>
    public interface ICometRegistrationService
    {
    }
}
