namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public enum PhoneCallConnectionState
    {
        Aborted,
        Finished,
        Connected,
        Waiting
    }
}
