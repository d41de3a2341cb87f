/*
 * Picks an image for a MonServiceModeAssignedObjectType in a binding. Only DeviceKindUpdates has
 * one, the updates bitmap; other values and null give null.
 */
using Bradefen.Interfaces.RMMMonitoring.SerivceMode;
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.ServiceMode.Converter
{
    public class ServiceModeAssignedTypeImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null yields no image instead of an exception.
            if (value == null)
            {
                return null;
            }

            MonServiceModeAssignedObjectType assignedType;

            if (value is MonServiceModeAssignedObjectType)
            {
                assignedType = (MonServiceModeAssignedObjectType)value;

            }
            else
            {
                // Any non-null value of another type throws here, so the binding source must be
                // this enum.
                throw new Microsoft.SqlServer.Management.Common.InvalidArgumentException();
            }

            // A new BitmapImage is built on each call.
            if (assignedType == MonServiceModeAssignedObjectType.DeviceKindUpdates)
                return new BitmapImage(ResourceLinks.Updates);

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
