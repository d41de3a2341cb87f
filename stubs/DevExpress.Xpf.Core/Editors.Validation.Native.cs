// Stand-in for DevExpress.Xpf.Editors.Validation.Native (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the numeric mask strings.
namespace DevExpress.Xpf.Editors.Validation.Native
{
    public static class NumericMask
    {
        public const string DefaultNumericMaskIntegerChars = "d";
        public const string DefaultNumericMaskChars = "n";
    }
}
