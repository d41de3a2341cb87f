/*
 * Maps a bound value to one of two configurable color strings: InWorkColor when its text parses as
 * ServiceWorkStatusType.InWork, and NotInWorkColor otherwise.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Converter;

public class ServiceWorkStatusTypeColorConverter : IValueConverter
{
    #region Public Properties

    public string InWorkColor { get; set; }
    public string NotInWorkColor { get; set; }

    #endregion

    #region Public Methods and Operators

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A null value gives a null string, which fails parsing and so yields NotInWorkColor; a
        // numeric string equal to InWork's underlying value also yields InWorkColor.
        return Enum.TryParse<ServiceWorkStatusType>(value?.ToString(), out var status) &&
               status == ServiceWorkStatusType.InWork
            ? this.InWorkColor
            : this.NotInWorkColor;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    #endregion
}
