/*
 * Two modes; Integrated is 0 and therefore the default value.
 */
namespace DocuBoard.Contracts.IIS.Enums
{
    public enum ManagedPipelineMode
    {
        Integrated,
        Classic
    }
}
