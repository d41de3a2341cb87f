/*
 * Maps a stored tick count to a DateTime for date editors, and maps a DateTime back to ticks.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds.Converter;

public class TicksToDateTimeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        bool success = long.TryParse(value?.ToString(), out var ticks);
        // An unparseable value and zero both mean no date; for example, null or "abc" gives null.
        if (!success || ticks == 0)
            return null;
        return new DateTime(ticks);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var dateTime = value as DateTime?;
        // A cleared date stores 0, which Convert reads back as no date.
        if (!dateTime.HasValue)
            return 0;
        return dateTime.Value.Ticks;
    }
}
