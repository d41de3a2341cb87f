namespace DocuBoard.BL.ActiveDirectory
{
    /// <summary>
    /// Active Directory attribute names, LDAP filters and path pieces the directory readers use.
    /// </summary>
    public static class PropertyNameConst
    {
        public const string Accountexpires = "accountExpires";
        public const string AccountexpiresValue = "accountexpires";
        public const string AdCompLdapFilter = "(objectCategory=computer)";
        public const string AdContactLdapFilter = "(objectClass=contact)";
        public const string Address = "streetAddress";
        public const string Adspath = "adspath";
        public const string Badpasswordtime = "badPasswordTime";
        public const string Badpwdcount = "badPwdCount";
        public const string City = "l";
        public const string ClientNameValue = "name";
        public const string ClientScreendUAC = "userAccountControl";
        public const string Cn = "cn";
        public const string CnPrefix = "CN=";
        public const string Codepage = "codePage";
        public const string Comma = ",";
        public const string Company = "company";
        public const string ContactObjClass = "contact";
        public const string Country = "co";
        public const string Countrycode = "countryCode";
        public const string CountrycodeValue = "countrycode";
        public const string Dc = "DC=";
        public const string Description = "description";
        public const string Displayname = "displayName";
        public const string DisplaynameValue = "displayname";
        public const string Distinguishedname = "distinguishedName";
        public const string DistinguishednameValue = "distinguishedname";
        public const string Dnshostname = "dNSHostName";
        public const string EmailID = "mail";
        public const string Empty = "";
        public const string FederalState = "st";
        public const string Firstname = "givenName";
        public const string Format = "X16";
        public const string GivenName = "givenName";
        public const string InetOrgPersonLdapFilter = "(objectClass=inetOrgPerson)";
        public const string Instancetype = "instanceType";
        public const string Iscriticalsystemobject = "isCriticalSystemObject";
        public const string Lastlogontimestamp = "lastLogonTimestamp";
        public const string LastlogontimestampValue = "lastlogontimestamp";
        public const string LdapPath = "LDAP://";
        public const string Localpolicyflags = "localPolicyFlags";
        public const string Lockouttime = "lockoutTime";
        public const string Mail = "mail";
        public const string Memberof = "memberOf";
        public const string MobilePhoneNumber = "mobile";
        public const string Moderationcomment = "msExchModerationComment";
        public const string Msexchalobjectversion = "msExchALObjectVersion";
        public const string Name = "name";
        public const string Objectcategory = "objectCategory";
        public const string Objectclass = "objectClass";
        public const string Objectguid = "objectGUID";
        public const string Objectsid = "objectSid";
        public const string Operatingsystem = "operatingSystem";
        public const string Operatingsystemservicepack = "operatingSystemServicePack";
        public const string Operatingsystemversion = "operatingSystemVersion";
        public const string PhoneNumber = "telephoneNumber";
        public const string Primarygroupid = "primaryGroupID";
        public const string PrimarygroupidValue = "primarygroupid";
        public const string PrivatePhoneNumber = "homePhone";
        public const string Pwdlastset = "pwdLastSet";
        public const string PwdlastsetValue = "pwdlastset";
        public const string Samaccountname = "sAMAccountName";
        public const string SamaccountnameValue = "samaccountname";
        public const string Samaccounttype = "sAMAccountType";
        public const string Separator = "; ";
        public const string Serviceprincipalname = "servicePrincipalName";
        public const string Sn = "sn";
        public const string Title = "title";
        public const string UserAccountControl = "userAccountControl";
        public const string Useraccountcontrol = "useraccountcontrol";
        public const string UserObjClass = "user";
        public const string Usnchanged = "uSNChanged";
        public const string UsnchangedValue = "usnchanged";
        public const string Usncreated = "uSNCreated";
        public const string UsnPrefix = "USN-";
        public const string WhenChanged = "whenChanged";
        public const string WhenChangedValue = "whenchanged";
        public const string WhenCreated = "whenCreated";
        public const string WhenCreatedValue = "whencreated";
        public const string Zip = "postalCode";
    }

    /// <summary>
    /// Default containers placed before the domain components of an LDAP path.
    /// </summary>
    public static class OptionalConst
    {
        public const string CnUserOU = "CN=Users,";

        public const string CnContactOU = "CN=Users,";
    }
}

namespace DocuBoard.BL.ActiveDirectory
{
    /// <summary>
    /// The attribute a directory entry's name is read from.
    /// </summary>
    public static class AdPropertyConstant
    {
        public const string NameAttribute = "name";
    }

    /// <summary>
    /// Attributes the computer search reads.
    /// </summary>
    public static class ActiveDirectoryAttributes
    {
        public const string CommonName = "cn";
        public const string OperatingSystem = "operatingSystem";
        public const string DNSHostName = "dNSHostName";
    }
}
