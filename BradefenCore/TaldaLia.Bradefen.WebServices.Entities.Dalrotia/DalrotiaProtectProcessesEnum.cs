namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public enum DalrotiaProtectProcessesEnum
    {
        OWN_PROCESSES_API
    }
}
