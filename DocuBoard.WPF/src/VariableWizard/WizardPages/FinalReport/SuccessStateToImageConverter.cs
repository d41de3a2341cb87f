/*
 * Maps a VariableWizardSuccessState to one of three status icons for bindings. The icons are
 * loaded once in the static constructor and shared by every converter instance. Null input, values
 * of another type, and states without an icon all give null, and the conversion works only one
 * way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.FinalReport;

[ValueConversion(typeof(VariableWizardSuccessState), typeof(BitmapImage))]

public class SuccessStateToImageConverter : IValueConverter
{
    private static readonly BitmapImage SuccessImage;
    private static readonly BitmapImage ErrorImage;
    private static readonly BitmapImage WarningImage;

    /// <summary>
    /// Freezing makes each BitmapImage immutable, which lets the single static instances be shared
    /// by all bindings and across threads.
    /// </summary>
    static SuccessStateToImageConverter()
    {
        SuccessImage = new BitmapImage(ResourceLinks.Icon_Freigeben);
        SuccessImage.Freeze();

        ErrorImage = new BitmapImage(ResourceLinks.Icon_Ablehnen);
        ErrorImage.Freeze();

        WarningImage = new BitmapImage(ResourceLinks.Warning);
        WarningImage.Freeze();
    }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null || !(value is VariableWizardSuccessState))
        {
            return null;
        }

        switch ((VariableWizardSuccessState)value)
        {
            case VariableWizardSuccessState.Success:
                return SuccessImage;
            case VariableWizardSuccessState.Error:
                return ErrorImage;
            case VariableWizardSuccessState.Warning:
                return WarningImage;
            // Reached by any state other than the three handled. It is logged with the localized
            // message followed by the value, and the null result leaves the image empty.
            default:
                DocuBoardLogging.DocuBoardUiLogger.Error(LocalizedStrings.SuccessStateToImageConverter_Convert_FürDiesenWertWurdeKeinBildDefiniert + value);
                return null;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
