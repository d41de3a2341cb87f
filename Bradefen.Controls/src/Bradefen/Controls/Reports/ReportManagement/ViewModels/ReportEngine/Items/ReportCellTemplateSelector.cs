/*
 * Chooses the grid cell editor for a report parameter row from its Typ string: Int32 and Boolean
 * get their templates, while other types and a null item get null.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items {
    public class ReportCellTemplateSelector : DataTemplateSelector {

        public DataTemplate IntegerTemplate { get; set; }
        public DataTemplate StringTemplate { get; set; }
        public DataTemplate BooleanTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            if (item == null) {
                return null;
            }

            // Any item that is not a GridCellData whose Row is a ReportDataParameterViewModel
            // throws an InvalidCastException.
            var actualItem = (GridCellData)item;
            var parameter = (ReportDataParameterViewModel)actualItem.Row;
            switch (parameter.Typ) {
                case "Int32":
                    return IntegerTemplate;
                case "Boolean":
                    return BooleanTemplate;
                default:
                    break;
            }


            return null;
        }
    }
}
