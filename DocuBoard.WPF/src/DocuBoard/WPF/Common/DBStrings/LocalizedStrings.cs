namespace DocuBoard.WPF.Common.DBStrings
{
    /// <summary>Shared message titles of the backup customer views.</summary>
    public static class LocalizedStrings
    {
        public static class StringTable
        {
            public static string Error => DocuBoard.WPF.Resources.LocalizedStrings.Error;
        }
    }
}
