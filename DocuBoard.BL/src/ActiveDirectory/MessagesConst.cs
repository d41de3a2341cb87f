namespace DocuBoard.BL.ActiveDirectory
{
    /// <summary>
    /// Progress and log texts of the directory readers; the ...Fetched texts take the running count.
    /// </summary>
    public static class MessagesConst
    {
        public const string FetchRecords = "Reading computers from the Active Directory...";

        public const string AdComputersFetched = "{0} computers read from the Active Directory";

        public const string FetchContactRecords = "Reading contacts from the Active Directory...";

        public const string AdContactsFetched = "{0} contacts read from the Active Directory";

        public const string FetchInetOrgPersonRecords = "Reading inetOrgPerson objects from the Active Directory...";

        public const string InetOrgPersonsFetched = "{0} inetOrgPerson objects read from the Active Directory";

        public const string ErrorWhileFetchingUsersFromAd = "Error while reading the users from the Active Directory";

        public const string ErrorWhileFetchingComputersFromAd = "Error while reading the computers from the Active Directory";

        public const string ErrorWhileFetchingContactsFromAD = "Error while reading the contacts from the Active Directory";

        public const string ErrorWhileFetchingInetOrgPersonFromAD = "Error while reading the inetOrgPerson objects from the Active Directory";
    }
}
