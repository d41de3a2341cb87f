using System.Collections;

namespace Castle.Core.Internal
{
    /// <summary>
    /// The collection helper of Castle.Core 4 that the code calls; Castle.Core 5 (with Castle.Windsor 6) no longer has it.
    /// </summary>
    public static class CollectionExtensions
    {
        public static bool IsNullOrEmpty(this IEnumerable @this)
        {
            return @this == null || !@this.GetEnumerator().MoveNext();
        }
    }
}
