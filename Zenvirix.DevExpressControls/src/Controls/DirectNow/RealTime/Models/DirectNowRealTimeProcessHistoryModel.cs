using System;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Models;

/// <summary>
/// One point of the CPU and memory history of a device, taken when a real-time update arrives.
/// </summary>
public class DirectNowRealTimeProcessHistoryModel
{
    /// <summary>
    /// The CPU load of all processes except Idle, in percent.
    /// </summary>
    public int CpuPercent { get; set; }

    /// <summary>
    /// The memory used by all processes, in percent.
    /// </summary>
    public int MemoryPercent { get; set; }

    /// <summary>
    /// When the update arrived.
    /// </summary>
    public DateTime TimeStamp { get; set; }
}
