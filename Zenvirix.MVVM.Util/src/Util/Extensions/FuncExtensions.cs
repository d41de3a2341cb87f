using System;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    /// <summary>
    /// Combines predicates.
    /// </summary>
    public static class FuncExtensions
    {
        /// <summary>
        /// Returns a predicate that is true only when both predicates are true. The second one is
        /// not asked when the first one is false.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="first">The first predicate.</param>
        /// <param name="second">The second predicate.</param>
        /// <returns>The combined predicate.</returns>
        public static Func<T, bool> And<T>(this Func<T, bool> first, Func<T, bool> second)
        {
            return x => first(x) && second(x);
        }
    }
}
