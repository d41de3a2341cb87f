/*
 * Status codes without a zero member, so default(OperationalStatus) is 0 and matches no name.
 */
namespace DocuBoard.Contracts.HyperV.Enums
{
    /// <summary>
    /// Status Enums
    /// </summary>
    public enum OperationalStatus
    {
        OK = 2,
        Degraded = 3,
        PredictiveFailure = 5,
        Stopped = 10,
        InService = 11,
        Dormant = 15
    }
}
