/*
 * Values start at 1, so default(ApplicationPoolStatus) is 0 and matches no member.
 */
namespace DocuBoard.Contracts.IIS.Enums
{
    public enum ApplicationPoolStatus
    {
        Starting=1,

        Started=2,

        Stopping=3,

        Stopped=4
    }
}
