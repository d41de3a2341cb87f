/*
 * Reboot request holding its source, a restart flag and two delay descriptors, one for Windows
 * Update and one for reboot jobs. Each descriptor holds a delay time and current and maximum
 * request counts.
 */
using System;

namespace RMM.Agent.Shared.Requests.RebootRequest
{
    public class RebootRequest
    {
        public RebootRequestSourceEnum Source { get; set; }
        public bool IsRestart { get; set; }
        public WindowsUpdateRebootRequest WindowsUpdateDelayRequest { get; set; }
        public RebootJobRequest RebootJobDelayRequest { get; set; }
    }
    
    public class WindowsUpdateRebootRequest
    {
        public TimeSpan DelayTime { get; set; }
        public int CurrentRequestCount { get; set; }
        public int MaxRequestCount { get; set; }
    }
    
    public class RebootJobRequest
    {
        /// <summary>
        /// Only the job variant carries a job id.
        /// </summary>
        public int JobI3D { get; set; }
        public TimeSpan DelayTime { get; set; }
        public int CurrentRequestCount { get; set; }
        public int MaxRequestCount { get; set; }
    }
}
