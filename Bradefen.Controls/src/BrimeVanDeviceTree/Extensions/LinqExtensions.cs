/*
 * Gets a sequence's element type from its runtime type: an array's element type, else the first
 * generic argument (string for Dictionary<string,int>), else null.
 */
using System;
using System.Collections;
using System.Linq;

namespace BrimeVanDeviceTree.Extensions;

internal static class LinqExtensions
{
    public static Type GetElementType(this IEnumerable source)
    {
        var type = source.GetType();
        if (type.IsArray)
        {
            return type.GetElementType();
        }

        if (type.IsGenericType)
        {
            return type.GetGenericArguments().First();
        }

        return null;
    }

}
