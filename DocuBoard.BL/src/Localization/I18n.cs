namespace DocuBoard.BL.Localization
{
    /// <summary>
    /// Localization keys of the Active Directory inventory.
    /// Each key is its own value; the language file holds the text.
    /// </summary>
    public static class I18n
    {
        public const string Admin_Delete = nameof(Admin_Delete);
        public const string Admin_Delete_Successful = nameof(Admin_Delete_Successful);
        public const string Admin_Execute = nameof(Admin_Execute);
        public const string Admin_Execute_Successful = nameof(Admin_Execute_Successful);
        public const string Admin_Inventory = nameof(Admin_Inventory);
        public const string Common_Data = nameof(Common_Data);
        public const string Error_Data_Error = nameof(Error_Data_Error);
        public const string Error_Unknown = nameof(Error_Unknown);
        public const string Inv_SaveEntries = nameof(Inv_SaveEntries);
        public const string Inv_SaveEntriesSuccess = nameof(Inv_SaveEntriesSuccess);
        public const string Module_ActiveDirectory = nameof(Module_ActiveDirectory);
    }
}
