/*
 * Chooses the DataTemplate for a grid cell from the customization data type of the row's
 * CustomPropertyValueViewModel. Each of the ten listed types maps to its own template property,
 * and those properties are assigned by whoever uses the selector. Null cell data, a null row and
 * an unlisted type all give null.
 */
namespace Bradefen.Controls.PasswordManager
{
    using System.Windows;
    using System.Windows.Controls;
    using Bradefen.Controls.PasswordManager.ViewModels;
    using Bradefen.Interfaces.Administration.Customization;
    using DevExpress.Xpf.Grid;

    public class PropertyValueCellTemplateSelector : DataTemplateSelector
    {
        #region Public Properties

        /// <summary>
        /// A template left unassigned makes its type return null just like an unlisted type.
        /// </summary>
        public DataTemplate BooleanDataTemplate { get; set; }
        public DataTemplate DateTimeDataTemplate { get; set; }
        public DataTemplate DecimalDataTemplate { get; set; }
        public DataTemplate EncryptedTextDataTemplate { get; set; }
        public DataTemplate FileDataTemplate { get; set; }
        public DataTemplate HyperlinkDataTemplate { get; set; }
        public DataTemplate ImageDataTemplate { get; set; }
        public DataTemplate IntegerDataTemplate { get; set; }
        public DataTemplate StringDataTemplate { get; set; }
        public DataTemplate TextDataTemplate { get; set; }

        #endregion Public Properties

        #region Public Methods

        public override DataTemplate SelectTemplate(object editGridCellData, DependencyObject dependencyObject)
        {
            if (editGridCellData == null)
            {
                return null;
            }

            // The casts throw InvalidCastException if the cell data is not EditGridCellData or the
            // row is another type. A null row passes the cast, and the ?. below then yields a null
            // type.
            var listData = (CustomPropertyValueViewModel)((EditGridCellData)editGridCellData).RowData.Row;
            var customDataType = listData?.CustomizationDataType;

            // A null type matches no case and falls through to the final return.
            switch (customDataType)
            {
                // Encrypted strings get their own template, separate from plain String values.
                case CustomizationDataTypes.EncryptedString:
                    return EncryptedTextDataTemplate;

                case CustomizationDataTypes.Boolean:
                    return BooleanDataTemplate;

                case CustomizationDataTypes.File:
                    return FileDataTemplate;

                case CustomizationDataTypes.Image:
                    return ImageDataTemplate;

                case CustomizationDataTypes.Decimal:
                    return DecimalDataTemplate;

                case CustomizationDataTypes.Integer:
                    return IntegerDataTemplate;

                case CustomizationDataTypes.Date:
                    return DateTimeDataTemplate;

                case CustomizationDataTypes.String:
                    return StringDataTemplate;

                case CustomizationDataTypes.Text:
                    return TextDataTemplate;

                case CustomizationDataTypes.Hyperlink:
                    return HyperlinkDataTemplate;
            }

            return null;
        }

        #endregion Public Methods
    }
}
