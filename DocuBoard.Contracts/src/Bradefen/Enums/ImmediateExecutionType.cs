/*
 * Three execution targets with explicit values 0 to 2. None is 0, which is also the enum default.
 */
namespace DocuBoard.Contracts.Bradefen.Enums
{
    public enum ImmediateExecutionType
    {
        None = 0,
        MonitoringUI = 1,
        WindowsService = 2,
    }
}
