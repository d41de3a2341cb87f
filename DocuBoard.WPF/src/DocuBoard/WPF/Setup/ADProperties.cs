namespace DocuBoard.WPF.Setup
{
    /// <summary>Fixed names of Active Directory entries.</summary>
    public static class ADProperties
    {
        /// <summary>Prefix of the built-in (domain local) groups in a member list.</summary>
        public const string BuiltInGroup = @"BUILTIN\";
    }
}
