using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Models;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Events;

/// <summary>
/// Published on the event aggregator for every real-time message that arrives.
/// </summary>
public class NewDirectNowRealTimeInformationEvent
{
    public NewDirectNowRealTimeInformationEvent(DirectNowInformationDTO directNowInformationDto)
    {
        DirectNowInformationDto = directNowInformationDto;
    }

    /// <summary>
    /// The message.
    /// </summary>
    public DirectNowInformationDTO DirectNowInformationDto { get; }
}
