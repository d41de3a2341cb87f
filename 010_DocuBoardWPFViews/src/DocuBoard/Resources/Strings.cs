namespace DocuBoard.Resources
{
    /// <summary>
    /// Realm names that stand for no domain: users known by their e-mail address and workgroup users.
    /// </summary>
    public static class Strings
    {
        public const string Email_Domain = "Email";

        public const string WORKGROUP_Domain = "WORKGROUP";

        public const string PatchManagement = "Patch Management";
    }
}
