namespace Zenvirix.MVVM.Util
{
    /// <summary>
    /// Fixed values shared by the views.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The colour used for the agent branding until a company colour is chosen, as a string
        /// that ColorConverter reads.
        /// </summary>
        public const string ZenvirixDefaultColor = "#FF0078D7";
    }
}
