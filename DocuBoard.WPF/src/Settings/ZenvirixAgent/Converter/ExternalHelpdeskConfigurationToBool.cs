/*
 * Converts a list of helpdesk containers, passed as the ConverterParameter, into a three-state
 * bool for one flag. The bound value is ignored in Convert. The result is true or false when all
 * items agree, and null when they are mixed or the list is empty. ConvertBack writes a chosen bool
 * onto every item's flag and returns the same list.
 */
using System;
using System.Globalization;
using DevExpress.Mvvm.Native;
using System.Linq;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent.Converter
{
    public class ExternalHelpdeskConfigurationToBool:IValueConverter
    {
        /// <summary>
        /// When true, the converter reads and writes AllowHelpdeskCreation; when false,
        /// TicketReleaseSystemEnabled.
        /// </summary>
        public bool IsAllowHelpdeskCreationProperty { get; set; }

        #region IValueConverter Members

        public object Convert(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            var externalHelpdeskDisplayContainerList = parameter as BindableCollection<ExternalHelpdeskDisplayContainer>;
            if (externalHelpdeskDisplayContainerList == null || externalHelpdeskDisplayContainerList.Count == 0)
                return null;
            if (externalHelpdeskDisplayContainerList.Count == 1)
            {
                var first = externalHelpdeskDisplayContainerList.First();
                return IsAllowHelpdeskCreationProperty
                    ? first.ExternalHelpdeskDto.AllowHelpdeskCreation
                    : first.ExternalHelpdeskDto.TicketReleaseSystemEnabled;
            }
            var count = IsAllowHelpdeskCreationProperty
                ? externalHelpdeskDisplayContainerList.Count(x => x.ExternalHelpdeskDto.AllowHelpdeskCreation)
                : externalHelpdeskDisplayContainerList.Count(x => x.ExternalHelpdeskDto.TicketReleaseSystemEnabled);
            // Example: with three items of which two have the flag set, count is 2, which is
            // neither 0 nor 3, so null is returned.
            if (count == 0)
                return false;
            if (count == externalHelpdeskDisplayContainerList.Count)
                return true;
            return null;
        }

        public object ConvertBack(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            var externalHelpdeskList = parameter as BindableCollection<ExternalHelpdeskDisplayContainer>;
            if (externalHelpdeskList == null)
                return null;
            // A non-bool value, such as null from an indeterminate checkbox, leaves every flag
            // unchanged.
            if (!(value is bool) || externalHelpdeskList.Count == 0)
                return externalHelpdeskList;
            var isSelected = (bool) value;
            // The DTOs are changed in place, so the change reaches everyone who holds these
            // container instances.
            if (IsAllowHelpdeskCreationProperty)
                externalHelpdeskList.ForEach(x => x.ExternalHelpdeskDto.AllowHelpdeskCreation = isSelected);
            else
                externalHelpdeskList.ForEach(x => x.ExternalHelpdeskDto.TicketReleaseSystemEnabled = isSelected);
            return externalHelpdeskList;
        }

        #endregion
    }
}
