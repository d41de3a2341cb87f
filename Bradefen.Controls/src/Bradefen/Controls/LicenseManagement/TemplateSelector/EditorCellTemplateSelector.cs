/*
 * Chooses the editor template for a grid cell from the custom data type of the row it edits. The
 * cell item is cast to a DevExpress EditGridCellData. Its row is tried first as a license
 * PropertyValueViewModel and then as a DevicePropertyValueViewModel, and both use the same
 * type-to-template mapping. A row of neither kind, or a type with no case, gets null.
 */
using System.Windows;
using System.Windows.Controls;
using Bradefen.Controls.CustomDevice.ViewModels;
using Bradefen.Controls.LicenseManagement.ViewModels;
using Bradefen.Interfaces.Administration.Customization;

namespace Bradefen.Controls.LicenseManagement.TemplateSelector
{
    public class EditorCellTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// One template per data type, assigned from outside; a template left unset makes
        /// SelectTemplate return null for that type.
        /// </summary>
        public DataTemplate IntegerTemplate
        {
            get;
            set;
        }
        public DataTemplate DecimalTemplate
        {
            get;
            set;
        }
        public DataTemplate DateTemplate
        {
            get;
            set;
        }
        public DataTemplate StringTemplate
        {
            get;
            set;
        }
        public DataTemplate BooleanTemplate
        {
            get;
            set;
        }
        public DataTemplate ImageTemplate
        {
            get;
            set;
        }
        public DataTemplate TextTemplate
        {
            get;
            set;
        }
        public DataTemplate EncryptedTextTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Any non-null item that is not an EditGridCellData makes the cast below throw
        /// InvalidCastException.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            var vm = ((DevExpress.Xpf.Grid.EditGridCellData)item).RowData.Row as PropertyValueViewModel;

            if (vm != null)
            {
                // Each CustomizationDataTypes member maps to the template of the same kind; for
                // example, Text and EncryptedString each get their own template, separate from
                // String.
                switch (vm.Type)
                {
                    case CustomizationDataTypes.Integer:
                        return IntegerTemplate;
                    case CustomizationDataTypes.Decimal:
                        return DecimalTemplate;
                    case CustomizationDataTypes.DateTime:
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
                    default:
                        return null;
                }
            }

            // Reached only when the row is not a PropertyValueViewModel; this switch is kept
            // identical to the one above.
            var vmD = ((DevExpress.Xpf.Grid.EditGridCellData)item).RowData.Row as DevicePropertyValueViewModel;
            if (vmD != null)
            {
                switch (vmD.Type)
                {
                    case CustomizationDataTypes.Integer:
                        return IntegerTemplate;
                    case CustomizationDataTypes.Decimal:
                        return DecimalTemplate;
                    case CustomizationDataTypes.DateTime:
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
                    default:
                        return null;
                }
            }

            // Rows of any other type get no template.
            return null;
        }
    }
}
