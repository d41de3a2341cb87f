/*
 * Empty InventoryDataChanged subtype used purely as a typed signal.
 */
namespace DocuBoard.WPF.Events
{
    public class WebServiceChanged : InventoryDataChanged
    {
    }
}
