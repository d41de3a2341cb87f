/*
 * Stores layouts by key, either for a DevExpress GridControl or as raw strings. Only the string
 * restore reports whether it succeeded.
 */
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Layout
{
    public interface ILayoutManager
    {
        void SaveLayout(string layoutKey, GridControl gridControl);

        void SaveLayout(string layoutKey, string layout);

        void TryRestoreLayout(string layoutKey, GridControl gridControl);

        bool TryRestoreLayout(string layoutKey, out string layout);
    }
}
