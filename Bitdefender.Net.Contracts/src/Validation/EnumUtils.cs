/*
 * Splits an enum value into the nonzero defined members whose bits are all set in it, so that one
 * message can be built per error flag.
 */
using System;
using System.Collections.Generic;

namespace Bitdefender.Net.Contracts.Validation
{
    internal static class EnumUtils
    {
        public static IEnumerable<TEnum> GetFlags<TEnum>(this TEnum value)
            where TEnum : Enum
        {
            long valueAsLong = System.Convert.ToInt64(value);
            if (valueAsLong == 0)
                yield break;

            foreach (TEnum enumValue in Enum.GetValues(typeof(TEnum)))
            {
                long enumValueAsLong = System.Convert.ToInt64(enumValue);
                if (enumValueAsLong == 0)
                    continue;
                // Example: with members 1, 2 and 4 defined, value 6 yields 2 and 4 but not 1. A
                // zero value yields nothing.
                if ((valueAsLong & enumValueAsLong) == enumValueAsLong)
                    yield return enumValue;
            }
        }
    }
}
