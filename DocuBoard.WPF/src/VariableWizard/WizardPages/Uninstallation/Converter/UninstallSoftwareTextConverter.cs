/*
 * Builds the localized "uninstall everywhere" caption from the first bound value, which must be a
 * selection list whose first item is a software node. It returns null when no values are bound, an
 * empty string for any other shape, and otherwise the formatted text with the application's
 * display name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocuBoard.Common.Extensions;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Uninstallation.Converter
{
    public class UninstallSoftwareTextConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values == null
                || values.Length == 0)
                return null;

            var obj = values[0];
            // The value must implement IList<object>, so a plain enumerable selection yields empty
            // text.
            if (obj is not IList<object>)
                return string.Empty;

            var selectedNodes = obj as IList<object>;
            if (selectedNodes.Count == 0)
                return string.Empty;

            // Only the first selected item is inspected. Extra selected items do not change the
            // caption.
            if(selectedNodes.FirstOrDefault() is not Entities.GridUninstallationDeviceSoftware)
                return string.Empty;

            var selectedItem = selectedNodes.FirstOrDefault() as Entities.GridUninstallationDeviceSoftware;

            if (selectedItem == null)
                return string.Empty;

            return string.Format(LocalizedStrings.UninstallSoftwareTextConverter_Convert_Überall0Deinstallieren, selectedItem.Application.DisplayName);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only: the binding must not write back.
            throw new System.NotImplementedException();
        }
    }
}
