namespace AMP_SH_Lib
{
    /// <summary>
    /// A hidden-string holder of the backup grid's date format: its table is not in the repository, so nothing
    /// is decoded and the format reads as an empty string (the grid's default format).
    /// </summary>
    internal static class ReadyDevStuff
    {
        internal static class cgz
        {
            public static string Format => string.Empty;
        }
    }
}
