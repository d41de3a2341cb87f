namespace TaldaLia.Bradefen.WebServices.Tools.ExtensionMethods
{
    public enum DataSourceCategoryEnum
    {
        Person
    }
}
