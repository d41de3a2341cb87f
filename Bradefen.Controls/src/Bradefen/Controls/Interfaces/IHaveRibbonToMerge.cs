using DevExpress.Xpf.Ribbon;

namespace Bradefen.Controls.Interfaces
{
    /// <summary>
    /// A view whose ribbon the host merges into its own.
    /// </summary>
    public interface IHaveRibbonToMerge
    {
        RibbonControl Ribbon { get; }
    }
}
