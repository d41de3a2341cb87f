// Stand-in for DevExpress.Xpf.Diagram.DiagramControl (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the floating
// context toolbar's actions, which a derived control may replace.

using System.Collections.Generic;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Diagram
{
    public partial class DiagramControl
    {
        /// <summary>
        /// The actions of the floating toolbar shown beside the selection; none by default.
        /// </summary>
        protected virtual IEnumerable<IBarManagerControllerAction> CreateContextToolBar()
        {
            return null;
        }
    }
}
