namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public enum PerformanceCheckType
    {
        PerformanceTypeProcessor,
        PerformanceTypeMemory
    }
}
