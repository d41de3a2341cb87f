// Stand-in for DevExpress.Mvvm.Native.LinqExtensions (DevExpress MVVM v22.1): ForEach over any sequence.
using System;
using System.Collections.Generic;

namespace DevExpress.Mvvm.Native
{
    public static class LinqExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
