namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public enum RebootSettings
    {
        Prompt,
        Suppress,
        AlwaysShutDown,
        AlwaysReboot,
        AutoShutdown,
        AutoReboot,
        RebootAfterUpdate,
        AllowUserChoice,
        NoReboot
    }
}
