/*
 * Identity kinds numbered 0 to 4; the last member shares the enum's name.
 */
namespace DocuBoard.Contracts.IIS.Enums
{
    public enum ApplicationPoolIdentity
    {
        LocalSystem,
        LocalService,
        NetworkService,
        SpecificUser,
        ApplicationPoolIdentity
    }
}
