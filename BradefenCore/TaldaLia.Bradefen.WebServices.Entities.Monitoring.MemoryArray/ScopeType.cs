namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray
{
    public enum ScopeType
    {
        Cimv2
    }
}
