/*
 * Turns an alerts flag and a MonCheckResult into a bool for a trigger. It returns true when there
 * are alerts and the result is Success. It returns false for Fail or Warning whatever the flag,
 * and false when either value has the wrong type.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.WPF.Converter
{
    public class MonDeviceDashboardMultiBindingTriggerConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            bool hasAlerts;
            MonCheckResult checkResult;
            var obj = values[0];
            if (obj is bool) hasAlerts = (bool)obj;
            else
                return false;

            obj = values[1];
            if (obj is MonCheckResult) checkResult = (MonCheckResult)obj;
            else
                return false;

            switch (checkResult)
            {
                case MonCheckResult.Fail:
                    if (hasAlerts) return false;
                    break;
                case MonCheckResult.Warning:
                    if (hasAlerts) return false;
                    break;
                case MonCheckResult.Success:
                    if (!hasAlerts) break;
                    return true;
            }
            // Fail, Warning and Success without alerts all reach this line as false; any other
            // result value passes the flag through unchanged.
            return hasAlerts;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
