using System.ComponentModel;

namespace DocuBoard.WPF.Views.CometBackup
{
    /// <summary>
    /// Status codes of a Comet backup job.
    /// </summary>
    public enum JobStatus
    {
        [Description("Success")]
        Success = 5000,

        [Description("Running")]
        Running = 6000,

        [Description("Running")]
        RunningActive = 6001,

        [Description("Running (revived)")]
        RunningRevived = 6002,

        [Description("Error")]
        Error = 7000,

        [Description("Warning")]
        Warning = 7001,

        [Description("Quota exceeded")]
        Quota = 7002,

        [Description("Missed")]
        Missed = 7003,

        [Description("Cancelled")]
        Cancelled = 7004,

        [Description("Already running")]
        AlreadyRunning = 7005,

        [Description("Abandoned")]
        Abandoned = 7006
    }
}
