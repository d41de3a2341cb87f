namespace TaldaLia.Bradefen.WebServices.Tools.ExtensionMethods
{
    public static class DataSourceCategoryEnumExtensions
    {
        /// <summary>
        /// The category's name as the portal keys its data sources.
        /// </summary>
        public static string GetEnumDescription(this DataSourceCategoryEnum value) => value.ToString();
    }
}
