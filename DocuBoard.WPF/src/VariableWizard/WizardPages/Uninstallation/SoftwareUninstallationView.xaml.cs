/*
 * Code-behind for a tree-list page view that lets the wizard window merge in its ribbon.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Uninstallation;

public partial class SoftwareUninstallationView : UserControl, IHaveRibbonToMerge
{
    private void TreeListControlUpdateView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
    {
        var view = sender as TreeListView;
        // Double-clicking a row flips its node, so an expanded node collapses and a collapsed one
        // expands.
        if (view.GetNodeByRowHandle(e.HitInfo.RowHandle).IsExpanded)
            view.CollapseNode(e.HitInfo.RowHandle);
        else
            view.ExpandNode(e.HitInfo.RowHandle);
    }

    public RibbonControl Ribbon => RibbonControl;
}
