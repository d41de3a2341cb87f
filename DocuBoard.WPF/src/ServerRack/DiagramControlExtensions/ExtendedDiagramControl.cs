/*
 * A DiagramControl subclass whose context menu reuses buttons owned by the hosting
 * ServerRackPreviewView, which it gets through the ParentView dependency property. It shows no
 * context toolbar. ParentView must be set before a context menu opens, because CreateContextMenu
 * dereferences it.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Diagram;
using DocuBoard.WPF.Views.ServerRack.EditView.MainView;
using System.Collections.Generic;
using System.Windows;

namespace DocuBoard.WPF.Views.ServerRack.DiagramControlExtensions
{
    public class ExtendedDiagramControl : DiagramControl
    {
        #region Public Property

        public ServerRackPreviewView ParentView
        {
            get => (ServerRackPreviewView)GetValue(ParentViewProperty);
            set => SetValue(ParentViewProperty, value);
        }

        #endregion

        #region Dependency Property

        public static readonly DependencyProperty ParentViewProperty =
            DependencyProperty.Register("ParentView", typeof(ServerRackPreviewView), typeof(ExtendedDiagramControl), new PropertyMetadata(null));

        #endregion

        #region Overrides

        /// <summary>
        /// Any selection count other than one, including none or several, offers only paste;
        /// exactly one selected item offers copy, edit and delete.
        /// </summary>
        protected override IEnumerable<IBarManagerControllerAction> CreateContextMenu()
        {
            if (SelectedItems.Count != 1)
            {
                return new List<IBarManagerControllerAction> { ParentView.PasteDiagramItemButton };
            }
            else
            {
                return new List<IBarManagerControllerAction> { ParentView.CopyDiagramItemButton, ParentView.EditDiagramItemButton, ParentView.DeleteDiagramItemButton };
            }
        }

        /// <summary>
        /// Returns null instead of a list of actions, so no context toolbar actions are supplied.
        /// </summary>
        protected override IEnumerable<IBarManagerControllerAction> CreateContextToolBar()
        {
            return null;
        }
        #endregion
    }
}
