using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.MyDay;

namespace Bradefen.Controls.MyDay.Converters
{
    /// <summary>
    /// Display name of a work item type.
    /// </summary>
    public class MyDayWorkItemTypeToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value as MyDayWorkItemType?)
            {
                case MyDayWorkItemType.Appointment:
                    return "Termin";
                case MyDayWorkItemType.BatchEntryWorkItem:
                    return "Serieneintrag";
                case MyDayWorkItemType.Break:
                    return "Pause";
                case MyDayWorkItemType.CrmAssignment:
                    return "CRM-Aufgabe";
                default:
                    return value?.ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
