/*
 * Turns an integer state code into a localized label for a WPF binding. Values that are not a
 * boxed int are returned unchanged, and integers without a case are returned as the number itself.
 */
using System;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV.Converter
{
    public class HvVComputerEnabledStateToStringConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null, a string or a long fails this test and is handed back as it came in.
            if(!(value is int val))
            {
                return value;
            }

            switch (val)
            {
                case 0:
                    // Several labels, such as this one and those for 32768 and 32773, reuse
                    // resource strings from other parts of the program, so editing those texts
                    // changes these labels too.
                    return LocalizedStrings.BitlockerManagementViewModel_Load_Unbekannt;
                
                case 2:
                    return LocalizedStrings.HvVComputerEnabledStateToStringConverter_Convert_InBetrieb;
                
                case 3:
                    return LocalizedStrings.HvVComputerEnabledStateToStringConverter_Convert_Ausgeschaltet;
                
                case 32768:
                    return LocalizedStrings.ProjectStatusToTextConverter_Convert_Pausiert;
                
                case 32769:
                    return LocalizedStrings.HvVComputerEnabledStateToStringConverter_Convert_Angehalten;

                case 32770:
                    return LocalizedStrings.HvVComputerEnabledStateToStringConverter_Convert_Startet;

                case 32771:
                    return LocalizedStrings.HvVComputerEnabledStateToStringConverter_Convert_SnapshotErstellung;
                
                case 32773:
                    return LocalizedStrings.Speichern;
                
                case 32774:
                    return LocalizedStrings.HvVComputerEnabledStateToStringConverter_Convert_Stoppen;
                
                case 32776:
                    return LocalizedStrings.HvVComputerEnabledStateToStringConverter_Convert_Pausieren;
                
                case 32777:
                    return LocalizedStrings.HvVComputerEnabledStateToStringConverter_Convert_Wiederaufnahme;
                
                // Codes with no case, for example 1 or 32772, come back as the int, so the view
                // shows the bare number.
                default:
                    return val;
            }
        }

        /// <summary>
        /// There is no reverse mapping; every value converts back to null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
