/*
 * Adds helpers to a DevExpress diagram item collection: clearing only when it has items, removing
 * many items at once, and filters that return only the items of one diagram item type.
 */
namespace Bradefen.Controls.Extensions.Diagram;

using System.Collections.Generic;
using System.Linq;

using DevExpress.Xpf.Diagram;

public static class DiagramItemCollectionExtensions
{
    /// <summary>
    /// Clear is called only when at least one item exists, so an empty collection gets no Clear
    /// call.
    /// </summary>
    public static void ClearIfAny(this DiagramItemCollection self)
    {
        if (self.Any())
        {
            self.Clear();
        }
    }

    /// <summary>
    /// Each item is passed to Remove on its own, in the order the sequence yields them.
    /// </summary>
    public static void RemoveRange(this DiagramItemCollection self, IEnumerable<DiagramItem> items)
    {
        foreach (DiagramItem item in items)
        {
            self.Remove(item);
        }
    }

    /// <summary>
    /// The filters are deferred, so they read the collection when enumerated, not when called, and
    /// later changes show up.
    /// </summary>
    public static IEnumerable<DiagramConnector> Connectors(this DiagramItemCollection self)
    {
        return self.Where(f => f is DiagramConnector).Cast<DiagramConnector>();
    }

    public static IEnumerable<DiagramShape> Shapes(this DiagramItemCollection self)
    {
        return self.Where(f => f is DiagramShape).Cast<DiagramShape>();
    }

    public static IEnumerable<DiagramContainer> Containers(this DiagramItemCollection self)
    {
        return self.Where(f => f is DiagramContainer).Cast<DiagramContainer>();
    }

    public static IEnumerable<DiagramContentItem> ContentItems(this DiagramItemCollection self)
    {
        return self.Where(f => f is DiagramContentItem).Cast<DiagramContentItem>();
    }

    public static IEnumerable<DiagramImage> Images(this DiagramItemCollection self)
    {
        return self.Where(f => f is DiagramImage).Cast<DiagramImage>();
    }
}
