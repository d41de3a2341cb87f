/*
 * Two-state outcome code; Success is 0, so default(StatusCode) is Success.
 */
namespace DocuBoard.Contracts.General
{
    public enum StatusCode
    {
        Success = 0,
        Failed = 1
    }
}
