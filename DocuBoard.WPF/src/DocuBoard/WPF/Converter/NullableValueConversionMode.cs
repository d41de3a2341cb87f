/*
 * Target types a nullable-value conversion can produce, from bool through thickness.
 */
namespace DocuBoard.WPF.Converter
{
    public enum NullableValueConversionMode
    {
        ToBool,
        ToVisibility,
        ToValue,
        ToOpacity,
        ToGridLength,
        ToThickness,
    }
}
