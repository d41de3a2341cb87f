namespace Bradefen.Data.WebServices.Monitoring
{
    /// <summary>
    /// Texts of the Bradefen layer.
    /// </summary>
    public static class BradefenResources
    {
        public const string CR_AccountNotDeleted = "The account could not be deleted.";

        public const string CR_AccountNotSaved = "The account could not be saved.";

        public const string CR_ValueNotFound = "The value was not found.";

        public const string CR_CreateNewAccount = "Creating the new account was cancelled.";

        public const string Err_PasswordManagerGetAvailableCategoriesForCustomerFromEmployee = "The categories available to the employee for the customer could not be loaded.";

        public const string LabelDevice = "Gerät";

        public const string LabelMemory = "Arbeitsspeicher";

        public const string LabelName = "Name";

        public const string ID_PROPERTY_MEMBEROF_HEADERTEXT = "Mitglied von";

        public const string ID_PROPERTY_NAME_HEADERTEXT = "Name";

        public const string ID_PROPERTY_OBJECTGUID_HEADERTEXT = "Objekt-GUID";

        public const string ID_PROPERTY_OBJECTSID_HEADERTEXT = "Objekt-SID";

        public const string ID_PROPERTY_PRIMARYGROUPID_HEADERTEXT = "Primäre Gruppe";

        public const string ID_PROPERTY_ACCOUNTEXPIRES = "accountExpires";

        public const string ID_PROPERTY_DEPARTMENT = "department";

        public const string ID_PROPERTY_DIRECTORYPATH = "DirectoryPath";

        public const string ID_PROPERTY_GIVENNAME = "givenName";

        public const string ID_PROPERTY_I3D = "I3D";

        public const string ID_PROPERTY_IS_ACTIVE = "IsActive";

        public const string ID_PROPERTY_IS_ADMINISTRATOR = "IsAdministrator";

        public const string ID_PROPERTY_LASTLOGON = "lastLogon";

        public const string ID_PROPERTY_MEMBEROF = "memberOf";

        public const string ID_PROPERTY_NAME = "name";

        public const string ID_PROPERTY_OBJECTGUID = "objectGUID";

        public const string ID_PROPERTY_OBJECTSID = "objectSid";

        public const string ID_PROPERTY_PRIMARYGROUPID = "primaryGroupID";

        public const string ID_PROPERTY_PWDLASTSET = "pwdLastSet";

        public const string ID_PROPERTY_SN = "sn";

        public const string ID_PROPERTY_USERPRINCIPALNAME = "userPrincipalName";

        public const string ID_PROPERTY_WHENCREATED = "whenCreated";
    }
}
