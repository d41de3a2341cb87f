/*
 * Contract for the real-time connection: call Initialize with a base URL and ticket, then read
 * IsConnected.
 */
using System.Threading.Tasks;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Interfaces;

public interface IDirectNowRealTimeManager
{
    bool IsConnected { get; }
    Task Initialize(string realTimeBaseUrl, string ticket);
}
