namespace RMM.Agent.Shared.Requests.RebootRequest
{
    /// <summary>
    /// Who forces the reboot or shutdown: Windows Update or a job.
    /// </summary>
    public enum ForcedRebootRequestSourceEnum
    {
        WindowsUpdate,
        Job
    }
}
