/*
 * Picks the DataTemplate for a CustomCategoryColumnDataTypeModel from its column's DataKind, so
 * each column kind gets its own editor. The nine template properties are set by whoever declares
 * the selector; a property left unset makes SelectTemplate return null for that kind. Items that
 * are not the model, and kinds with no matching case, fall back to the base DataTemplateSelector,
 * which returns null.
 */
using System.Windows;
using System.Windows.Controls;
using Bradefen.Interfaces.CustomCategory;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.DatatypeContentControls
{
    public class ColumnDataTypesTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BoolTemplate { get; set; }
        public DataTemplate ComboBoxTemplate { get; set; }
        public DataTemplate ImageTemplate { get; set; }
        public DataTemplate NumberTemplate { get; set; }
        public DataTemplate RadioGroupTemplate { get; set; }
        public DataTemplate TextTemplate { get; set; }
        public DataTemplate DateTimeTemplate { get; set; }
        public DataTemplate ADUserTemplate { get; set; }
        public DataTemplate PasswordTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The as cast gives null both for a null item and for any other type, so both take the
            // base path.
            var data = item as CustomCategoryColumnDataTypeModel;
            if (null == data)
            {
                return base.SelectTemplate(item, container);
            }

            DataTemplate template;

            // DataKind is read when the item is templated. For example, a Number column yields
            // NumberTemplate and a Password column yields PasswordTemplate, while a kind not
            // listed here reaches default.
            switch (data.Column.DataKind)
            {
                case AssetManagementCustomCategoryFieldType.Text:
                    template = TextTemplate;
                    break;
                case AssetManagementCustomCategoryFieldType.Bool:
                    template = BoolTemplate;
                    break;
                case AssetManagementCustomCategoryFieldType.ComboBox:
                    template = ComboBoxTemplate;
                    break;
                case AssetManagementCustomCategoryFieldType.Image:
                    template = ImageTemplate;
                    break;
                case AssetManagementCustomCategoryFieldType.Number:
                    template =  NumberTemplate;
                    break;
                case AssetManagementCustomCategoryFieldType.RadioGroup:
                    template = RadioGroupTemplate;
                    break;
                case AssetManagementCustomCategoryFieldType.ADUser:
                    template = ADUserTemplate;
                    break;
                case AssetManagementCustomCategoryFieldType.DateTime:
                    template = DateTimeTemplate;
                    break;
                case AssetManagementCustomCategoryFieldType.Password:
                    template = PasswordTemplate;
                    break;
                default:
                    template = base.SelectTemplate(item, container);
                    break;
            }

            return template;
        }
    }
}
