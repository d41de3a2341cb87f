using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.DirectNow;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Models;

/// <summary>
/// One real-time message of a device: either its services and processes, or a piece of console
/// output with its sequence number.
/// </summary>
public class DirectNowInformationDTO
{
    /// <summary>
    /// The guid of the device the message comes from.
    /// </summary>
    public string DeviceGuid { get; set; }

    /// <summary>
    /// The services of the device; null in a console message.
    /// </summary>
    public List<DirectNowServiceInformationDTO> Services { get; set; }

    /// <summary>
    /// The processes of the device; null in a console message.
    /// </summary>
    public List<DirectNowProcessInformationDTO> Processes { get; set; }

    /// <summary>
    /// The position of this console output; outputs are shown in this order.
    /// </summary>
    public int? ConsoleOutputSequenceNumber { get; set; }

    /// <summary>
    /// The console output.
    /// </summary>
    public string ConsoleOutput { get; set; }
}
