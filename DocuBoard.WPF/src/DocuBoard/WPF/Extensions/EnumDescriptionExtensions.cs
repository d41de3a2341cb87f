namespace DocuBoard.WPF.Extensions
{
    /// <summary>
    /// An enum value's Description text for the views that import only the WPF extensions.
    /// </summary>
    public static class EnumDescriptionExtensions
    {
        public static string GetDescription(this System.Enum value) => Bradefen.Core.Extensions.EnumExtensions.GetDescription(value);
    }
}
