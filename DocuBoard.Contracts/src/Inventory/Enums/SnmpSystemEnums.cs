/*
 * Declaration order sets the values: RangeFrom is 0 and RangeTo is 1.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum SnmpSystemEnums
    {
        RangeFrom,
        RangeTo
    }
}
