/*
 * Chooses the grid cell editor template from the data type of the PropertyValue behind the edited
 * row, so each custom property gets an editor that fits its type. Each CustomizationDataTypes
 * value maps to one settable template property, and any other type gets no template from this
 * selector.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Bradefen.Interfaces.Administration.Customization;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.CustomDeviceGrid
{
    public class EditorCellTemplateSelector : DataTemplateSelector
    {
        public DataTemplate IntegerTemplate { get; set; }
        public DataTemplate DecimalTemplate { get; set; }
        public DataTemplate DateTemplate { get; set; }
        public DataTemplate StringTemplate { get; set; }
        public DataTemplate BooleanTemplate { get; set; }
        public DataTemplate ImageTemplate { get; set; }
        public DataTemplate TextTemplate { get; set; }
        public DataTemplate EncryptedTextTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A null item yields no template instead of failing on the casts below.
            if (item == null)
            {
                return null;
            }

            // Both casts assume the item is an EditGridCellData whose row is a PropertyValue, and
            // any other item throws InvalidCastException.
            var cell = (EditGridCellData)item;
            var value = (PropertyValue)cell.RowData.Row;

            switch (value.Type)
            {
                case CustomizationDataTypes.Integer:
                    return IntegerTemplate;
                case CustomizationDataTypes.Decimal:
                    return DecimalTemplate;
                case CustomizationDataTypes.Date:
                    return DateTemplate;
                case CustomizationDataTypes.String:
                    return StringTemplate;
                case CustomizationDataTypes.Boolean:
                    return BooleanTemplate;
                case CustomizationDataTypes.Image:
                    return ImageTemplate;
                case CustomizationDataTypes.Text:
                    return TextTemplate;
                case CustomizationDataTypes.EncryptedString:
                    return EncryptedTextTemplate;
                // A type with no case here returns null, so this selector supplies no template for
                // it.
                default:
                    return null;
            }
        }
    }
}
