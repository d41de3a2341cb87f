using System;

namespace GarteRex.Common
{
    /// <summary>
    /// Argument checks that throw when a value breaks the rule.
    /// </summary>
    public static class Guard
    {
        public static void NotNull(object value, string parameterName = null)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }
    }
}
