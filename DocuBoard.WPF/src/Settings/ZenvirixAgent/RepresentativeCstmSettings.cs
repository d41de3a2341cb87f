namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent
{
    /// <summary>
    /// Names of the two customer representatives whose details the agent can show: the sales
    /// advisor (advisor one) and the support advisor (advisor two).
    /// </summary>
    public static class RepresentativeCstmSettings
    {
        public static string TerritoryServiceRepresentativeNameAdvisor => "Gebietsbetreuer Vertrieb";

        public static string TerritoryServiceRepresentativeNameSupport => "Gebietsbetreuer Support";
    }
}
