/*
 * Turns a check's raw JSON output into the message text shown on a dashboard. values[0] is the
 * JSON string and values[1] the MonCheckType that tells CheckOverviewHelper how to deserialize it;
 * the result must derive from BaseCheckOutput for its Message to be read, and ReturnMessage
 * flattens it to one line when the parameter is the boolean true.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Helper;
using RMM.Checks.Shared.Entities;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Converter
{
    public class CheckOutputToMessageConverter : IMultiValueConverter
    {
        /// <summary>
        /// Returns empty when the parsed object is null or not a BaseCheckOutput.
        /// </summary>
        private string ReturnMessage( object output, bool singleLine )
        {
            var data = output as BaseCheckOutput;

            if ( data == null )
            {
                return string.Empty;
            }

            if ( singleLine )
            {
                // Environment.NewLine is replaced first so a full line break becomes two spaces as
                // one unit, then lone "\n" breaks are caught; example "a\r\nb" on Windows becomes
                // "a  b". A null Message stays null.
                return data.Message?.Replace( Environment.NewLine, "  " ).Replace( "\n", "  " );
            }

            return data.Message;
        }

        public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
        {
            if ( values.Any( x => x == DependencyProperty.UnsetValue ) )
	        {
		        return string.Empty;
	        }
            
            string checkOutput;
	        MonCheckType checkType;
	        object output;

	        if (values[0] is string)
	        {
                checkOutput = values[0] as string;
            }
	        else
	        {
		        return string.Empty;
	        }

	        if (values[1] is MonCheckType)
	        {
                checkType = (MonCheckType) values[1];
            }
	        else
	        {
		        return string.Empty;
	        }
            

            // Whitespace-only output is rejected before parsing, so the helper never receives
            // empty JSON text.
            if ( string.IsNullOrWhiteSpace( checkOutput ) )
            {
                return string.Empty;
            }

	        output = CheckOverviewHelper.ConvertCheckOutputJsonToObject( checkOutput, checkType );

	        // The parameter must be a boxed bool; a string such as "True" from XAML is not a bool?
	        // and counts as false.
	        return this.ReturnMessage( output, parameter as bool? ?? false );
        }

        public object[] ConvertBack( object value, Type[] targetTypes, object parameter, CultureInfo culture )
        {
            throw new NotImplementedException();
        }
    }
}
