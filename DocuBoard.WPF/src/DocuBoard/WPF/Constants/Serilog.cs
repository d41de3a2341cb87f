namespace DocuBoard.WPF.Constants
{
    /// <summary>
    /// Log message formats ({0}: the type that logs).
    /// </summary>
    public static class Serilog
    {
        public static class CurrentCollectionNames
        {
            public const string ErrorFrEavesPagingShowAll = "{0}: the devices could not be loaded.";

            public const string ErrorIdsPagingShowAll = "{0}: the user could not be saved.";
        }
    }
}
