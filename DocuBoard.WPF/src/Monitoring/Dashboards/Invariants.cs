namespace DocuBoard.WPF.Views.Monitoring.Dashboards
{
    /// <summary>
    /// Fixed texts of the dashboards: the fallback customer name and the command parameters that
    /// page the check trend.
    /// </summary>
    public static class Invariants
    {
        public static class GenericLiterals
        {
            public const string SONSTIGES = "Sonstiges";
            public const string PARAM_PAGE_BACKWARDS = "PageBackwards";
            public const string PARAM_PAGE_FORWARDS = "PageForwards";
            public const string PARAM_PAGE_SKIP_BACKWARDS = "PageSkipBackwards";
            public const string PARAM_PAGE_SKIP_FORWARDS = "PageSkipForwards";
        }
    }
}
