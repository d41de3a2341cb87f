namespace CometBackupApi.Services.Comet
{
    /// <summary>
    /// The registration service that the client's container gives the registration dialog.
    /// </summary>
    public class CometRegistrationService : ICometRegistrationService
    {
    }
}
