/*
 * Marks a view that exposes a DevExpress ribbon for merging.
 */
using DevExpress.Xpf.Ribbon;

namespace Zenvirix.DevExpressControls.Interfaces;

public interface IHaveRibbonToMerge
{
    RibbonControl Ribbon { get; }
}
