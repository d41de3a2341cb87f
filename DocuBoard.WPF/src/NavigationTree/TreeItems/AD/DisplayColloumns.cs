namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD
{
    /// <summary>
    /// Field keys (and headers) of the built-domain grid: the names of the domain's fields.
    /// </summary>
    internal static class DisplayColloumns
    {
        public const string ADGC = "ADGC";
        public const string ADSite = "ADSite";
        public const string Caption = "Caption";
        public const string City = "City";
        public const string Country = "Country";
        public const string Description = "Description";
        public const string FunctionalLevel = "FunctionalLevel";
        public const string HelpdeskProfile = "HelpdeskProfile";
        public const string IsLdapSecure = "IsLdapSecure";
        public const string LdapDomain = "LdapDomain";
        public const string LdapPortStr = "LdapPortStr";
        public const string MembersCount = "MembersCount";
        public const string Notes = "Notes";
        public const string Postcode = "Postcode";
        public const string Street = "Street";
        public const string Tags = "Tags";
        public const string TopologyLocation = "TopologyLocation";
        public const string Username = "Username";
    }
}
