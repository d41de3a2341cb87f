namespace RMM.Agent.Shared.Requests.RebootRequest
{
    /// <summary>
    /// Who asks for the reboot: Windows Update (WindowsUpdateDelayRequest) or a job (RebootJobDelayRequest).
    /// </summary>
    public enum RebootRequestSourceEnum
    {
        WindowsUpdate,
        Job
    }
}
