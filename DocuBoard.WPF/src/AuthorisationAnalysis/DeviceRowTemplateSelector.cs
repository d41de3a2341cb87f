/*
 * Picks the loading template for tree list rows whose row object is a LoadingTreeItem, so
 * placeholder rows render differently from real rows; every other item falls back to the base
 * selector.
 */
using DevExpress.Xpf.Grid.TreeList;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.Load;
using Zenvirix.Controls;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis
{
    public class DeviceRowTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LoadingTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is TreeListRowData rowData && rowData.Row is LoadingTreeItem)
            {
                return LoadingTemplate;
            }

            return base.SelectTemplate(item, container);
        }
    }
}
