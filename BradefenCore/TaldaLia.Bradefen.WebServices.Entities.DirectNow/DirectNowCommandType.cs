namespace TaldaLia.Bradefen.WebServices.Entities.DirectNow
{
    public enum DirectNowCommandType
    {
        CONSOLE_EXECUTE,
        CONSOLE_INTERRUPT,
        CONSOLE_DISPOSE,
        SERVICE_RESTART,
        SERVICE_STOP,
        PROCESS_KILL
    }
}
