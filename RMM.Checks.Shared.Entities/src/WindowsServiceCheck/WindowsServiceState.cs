/*
 * Service state with display text in Description attributes. Values 1 to 7 equal the
 * ServiceControllerStatus numbers, so a cast between the two keeps the state; NotFound = 0 lies
 * outside that range.
 */
using System.ComponentModel;

namespace RMM.Checks.Shared.Entities.WindowsServiceCheck
{
    public enum WindowsServiceState
    {
        [Description("Not Found")]
        NotFound = 0,

        [Description("Stopped")]
        Stopped = 1,

        [Description("Start Pending")]
        StartPending = 2,

        [Description("Stop Pending")]
        StopPending = 3,

        [Description("Running")]
        Running = 4,

        [Description("Continue Pending")]
        ContinuePending = 5,

        [Description("Pause Pending")]
        PausePending = 6,

        [Description("Paused")]
        Paused = 7,
    }
}
