/*
 * Treats a nullable flag as unset unless it is explicitly true.
 */
namespace Bitdefender.Net.Contracts.Validation
{
    public static class SValidate
    {
        public static bool IsNullOrFalse(bool? nullBool)
        {
            return nullBool is null or false;
        }
    }
}
