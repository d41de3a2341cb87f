/*
 * Where a new group can be placed: at the end, or next to the selection.
 */
namespace DocuBoard.Contracts.Documentation
{
    public enum NewGroupPosition
    {
        AtEnd,
        BeforeSelected,
        AfterSelected
    }
}
