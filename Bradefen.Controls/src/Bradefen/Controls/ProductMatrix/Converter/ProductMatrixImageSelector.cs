/*
 * Chooses the tree-list node icon for each row by the row's ProductMatrixType. Categories and
 * products each get a fixed 32x32 image packed as a resource in the Bradefen.Controls assembly,
 * while any other type, or a missing row, gets no icon.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Bradefen.Controls.ProductMatrix.Data;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;

#nullable enable

namespace Bradefen.Controls.ProductMatrix.Converter
{
    public class ProductMatrixImageSelector : TreeListNodeImageSelector
    {
        public override ImageSource? Select(TreeListRowData rowData)
        {
            if (rowData?.Row == null)
            {
                return null;
            }

            // The direct cast requires every bound row to be ProductMatrixData; any other row type
            // throws InvalidCastException.
            var comptype = (ProductMatrixData)rowData.Row;
            switch (comptype.ProductMatrixType)
            {
                case ProductMatrixType.Category:
                    // A new BitmapImage is built on every call, so each node gets its own image
                    // object.
                    return new BitmapImage(new System.Uri("pack://application:,,,/" + "Bradefen.Controls" + ";" + "component" + "/" + "Resources/Icons/32x32/Kategorie_32x32-01.png", System.UriKind.Absolute));

                case ProductMatrixType.Product:
                    return new BitmapImage(new System.Uri("pack://application:,,,/" + "Bradefen.Controls" + ";" + "component" + "/" + "Resources/Icons/32x32/Produkt_32x32-01.png", System.UriKind.Absolute));
                default:
                    return null;
            }
        }
    }
}
