/*
 * Empty event message that signals by its type alone, without data.
 */
namespace DocuBoard.WPF.Events.Security
{
    public class OnGDataThreatInteraction
    {
    }
}
