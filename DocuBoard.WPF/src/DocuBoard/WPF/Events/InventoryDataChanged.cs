/*
 * Empty abstract base for event messages; only its subtypes can be instantiated.
 */
namespace DocuBoard.WPF.Events
{
    public abstract class InventoryDataChanged
    {

    }
}
