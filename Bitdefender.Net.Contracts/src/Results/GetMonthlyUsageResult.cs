/*
 * Declares a monthly usage result type with no properties of its own.
 */
namespace Bitdefender.Net.Contracts.Results
{
    public class GetMonthlyUsageResult
    {
    }
}
