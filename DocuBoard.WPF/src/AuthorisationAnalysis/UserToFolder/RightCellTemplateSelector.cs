/*
 * Gives cells whose row is backed by a ShareTreeItem the RightsTemplate; any other cell, and any
 * item that is not EditGridCellData, goes to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem;
using Zenvirix.Controls;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder
{
    public class RightCellTemplateSelector : DataTemplateSelector
    {
        public DataTemplate RightsTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if(item is EditGridCellData cellData)
            {
                // Only the row type decides here; which column the cell belongs to is not checked.
                if(cellData.RowData.Row is ShareTreeItem shareTreeItem)
                {
                    return RightsTemplate;
                }
            }

            return base.SelectTemplate(item, container);
        }
    }
}
