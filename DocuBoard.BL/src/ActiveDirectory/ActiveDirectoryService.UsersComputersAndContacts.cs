/*
 * Reads Active Directory users, computers, contacts and inetOrgPerson objects and maps each search
 * result onto a flat DTO for asset management. Each fetch method builds a bind path with
 * GetLdapPath, binds with the class's Domain, UserName and Password, runs one filtered
 * DirectorySearcher query and copies the attributes of each entry into a new DTO. The user mapper
 * differs: it takes a searcher that the caller has already configured. GUIDs and SIDs become
 * strings, large-integer timestamps become dates or numeric strings, and multi-valued attributes
 * are joined with PropertyNameConst.Separator. Any failure is logged as fatal and rethrown, so
 * callers get either the full list or an exception.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Security.Principal;
using Bradefen.Data.Entities.Monitoring.Nable.Assets;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Inventory.Common;
using DocuBoard.Logging;

namespace DocuBoard.BL.ActiveDirectory
{
    /// <summary>
    ///     Class <see cref="ActiveDirectoryService"/>.
    /// </summary>
    /// <seealso cref="DocuBoard.Contracts.ActiveDirectory.Contracts.IActiveDirectoryService" />
    public partial class ActiveDirectoryService : IActiveDirectoryService
    {
        /// <summary>
        /// Gets the list of active directory user information.
        /// </summary>
        /// <param name="searcher">The searcher.</param>
        /// <returns></returns>
        private List<AssetManagementADUserDTO> GetListOfActiveDirectoryUserInfo(DirectorySearcher searcher)
        {
            // The list is filled only inside the try block, so it is returned only if every search
            // result maps without an exception.
            List<AssetManagementADUserDTO> result = new List<AssetManagementADUserDTO>();
            try
            {
                // The searcher arrives with its root, filter and paging already set by the caller;
                // FindAll runs the query here, and the using block frees the result collection
                // once the loop ends.
                using (SearchResultCollection searchResults = searcher.FindAll())
                {
                    foreach (SearchResult searchResult in searchResults)
                    {
                        // Each search result yields a fresh DTO. Attributes that are not assigned
                        // below keep the DTO's default values.
                        AssetManagementADUserDTO user = new AssetManagementADUserDTO();

                        // The entry is disposed at the end of each iteration, so every attribute
                        // must be read inside this block.
                        using (DirectoryEntry de = searchResult.GetDirectoryEntry())
                        {
                            // The GUID bytes go straight into the Guid constructor. A null value
                            // makes the constructor throw, and the outer catch then logs and
                            // rethrows, ending the whole enumeration.
                            byte[] guid = de.TryGetValue<byte[]>(PropertyNameConst.Objectguid);
                            Guid myGuid = new Guid(guid);
                            // The SID is decoded from its binary form starting at offset 0 of the
                            // byte array.
                            byte[] sidBytes = de.TryGetValue<byte[]>(PropertyNameConst.Objectsid);
                            SecurityIdentifier sid = new SecurityIdentifier(sidBytes, 0);

                            // The GUID and SID are stored in their string forms, which are the
                            // forms the DTO keeps.
                            user.Objectguid = Convert.ToString(myGuid);
                            user.Objectsid = Convert.ToString(sid);

                            user.EmailID = de.TryGetValue<string>(PropertyNameConst.EmailID);
                            user.Name = de.TryGetValue<string>(PropertyNameConst.Name);

                            user.Firstname = de.TryGetValue<string>(PropertyNameConst.Firstname);
                            user.Samaccountname = de.TryGetValue<string>(PropertyNameConst.Samaccountname);
                            user.Cn = de.TryGetValue<string>(PropertyNameConst.Cn);
                            user.Distinguishedname = de.TryGetValue<string>(PropertyNameConst.Distinguishedname);
                            user.Displayname = de.TryGetValue<string>(PropertyNameConst.Displayname);

                            // The update sequence numbers arrive as large-integer COM values;
                            // ConvertLargeIntegerToLong turns each one into a long before it is
                            // formatted.
                            long creationDate = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Usncreated].Value);
                            long modifiedDate = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Usnchanged].Value);

                            // Both sequence numbers are formatted with PropertyNameConst.Format
                            // and prefixed with UsnPrefix, so they are stored as text rather than
                            // as numbers.
                            user.Usncreated = PropertyNameConst.UsnPrefix + creationDate.ToString(PropertyNameConst.Format);
                            user.Usnchanged = PropertyNameConst.UsnPrefix + modifiedDate.ToString(PropertyNameConst.Format);

                            // A value greater than zero is read by DateTime.FromFileTime as
                            // 100-nanosecond ticks since 1601 UTC and converted to local time. A
                            // value of 0 or less becomes null, so a user who has never logged on
                            // has no date.
                            long lastLogon = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Lastlogontimestamp].Value);
                            user.Lastlogontimestamp = lastLogon > 0 ? DateTime.FromFileTime(lastLogon) : (DateTime?)null;

                            // The same rule applies to the password-set time: only positive file
                            // times become dates.
                            long pwdLastSet = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Pwdlastset].Value);
                            user.Pwdlastset = pwdLastSet > 0 ? DateTime.FromFileTime(pwdLastSet) : (DateTime?)null;

                            // The account-expiry value is converted with GetDateTimeFromLong
                            // instead of FromFileTime. Zero or negative values give null.
                            long accountExpires = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Accountexpires].Value);
                            user.Accountexpires = accountExpires > 0 ? this.GetDateTimeFromLong(accountExpires) : (DateTime?)null;

                            user.Description = de.TryGetValue<string>(PropertyNameConst.Description);
                            user.PrivatePhoneNumber = de.TryGetValue<string>(PropertyNameConst.PrivatePhoneNumber);
                            user.MobilePhoneNumber = de.TryGetValue<string>(PropertyNameConst.MobilePhoneNumber);
                            user.PhoneNumber = de.TryGetValue<string>(PropertyNameConst.PhoneNumber);
                            user.Company = de.TryGetValue<string>(PropertyNameConst.Company);
                            user.Address = de.TryGetValue<string>(PropertyNameConst.Address);
                            user.Zip = de.TryGetValue<string>(PropertyNameConst.Zip);
                            user.City = de.TryGetValue<string>(PropertyNameConst.City);
                            user.FederalState = de.TryGetValue<string>(PropertyNameConst.FederalState);
                            user.Country = de.TryGetValue<string>(PropertyNameConst.Country);
                            user.Title = de.TryGetValue<string>(PropertyNameConst.Title);

                            // The raw integer flags are cast to the UserAccountControl enum. No
                            // range check is made, so unknown bits are kept as they are.
                            user.UserAccountControl = (UserAccountControl)de.TryGetValue<int>(PropertyNameConst.UserAccountControl);

                            // The creation and change times are read directly as nullable dates,
                            // while the file-time fields above go through long conversion.
                            user.WhenChanged = de.TryGetValue<DateTime?>(PropertyNameConst.WhenChanged);
                            user.WhenCreated = de.TryGetValue<DateTime?>(PropertyNameConst.WhenCreated);

                            // PropertyValueCollection.Value is null when there are no values, the
                            // single value itself when there is one, and an object array when
                            // there are several. This branch handles the last two cases.
                            if (de.Properties[PropertyNameConst.Memberof].Value != null)
                            {
                                try
                                {
                                    // For a user in two groups the cast succeeds and the names are
                                    // joined with Separator, for example "A" + Separator + "B".
                                    // For a user in only one group, Value is a single string, so
                                    // the cast throws InvalidCastException.
                                    object[] members = (Object[])de.Properties[PropertyNameConst.Memberof].Value;

                                    if (members != null)
                                    {
                                        user.Memberof = string.Join(PropertyNameConst.Separator, members);
                                    }
                                }
                                catch
                                {
                                    // The fallback catches the failed cast for the single-value
                                    // case and stores that one group name as a string.
                                    user.Memberof = de.TryGetValue<string>(PropertyNameConst.Memberof);
                                }
                            }
                        }

                        // The DTO is added after its entry has been disposed, because all of its
                        // fields are already copied values.
                        result.Add(user);
                    }
                }
            }
            catch(Exception ex)
            {
                // The error is logged as fatal and rethrown with a bare throw, which keeps the
                // original stack trace for the caller.
                DocuBoardLogging.DocuBoardBllLogger.Fatal(MessagesConst.ErrorWhileFetchingUsersFromAd, ex);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Gets the ldap path.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <param name="orgUnit">The org unit.</param>
        /// <param name="optional">The optional.</param>
        /// <returns></returns>
        private string GetLdapPath(string domain, string orgUnit = "", string optional = "")
        {
            string result;

            try
            {
                // The dotted domain is split into its labels so that each one can become a
                // domain-component part of a distinguished name.
                string[] parts = domain.Split('.');
                string convertedString = string.Empty;
                // Each label is prefixed with PropertyNameConst.Dc, and labels after the first are
                // preceded by Comma. For "a.b.c" this gives Dc+"a", Comma, Dc+"b", Comma, Dc+"c".
                // A null domain makes Split throw, which the catch logs and rethrows.
                for (int i = 0; i < parts.GetLength(0); i++)
                {
                    if (string.IsNullOrEmpty(convertedString))
                    {
                        convertedString = convertedString + PropertyNameConst.Dc + parts[i];
                    }
                    else
                    {
                        convertedString = convertedString + PropertyNameConst.Comma + PropertyNameConst.Dc + parts[i];
                    }
                }

                // With an org unit, the path is LdapPath + CnPrefix + orgUnit + Comma + the DC
                // string built above.
                if (!string.IsNullOrWhiteSpace(orgUnit))
                {
                    string pathdomain = PropertyNameConst.CnPrefix + orgUnit;
                    result = PropertyNameConst.LdapPath + pathdomain + PropertyNameConst.Comma + convertedString;
                }
                else
                {
                    // Without an org unit, the raw dotted domain is appended as it is, and the DC
                    // string is not used.
                    result = PropertyNameConst.LdapPath + domain;
                }

                // A matching optional value replaces whatever path the org-unit branch built. For
                // the user or contact object class, the path becomes LdapPath + domain + Comma +
                // the matching container constant + the DC string. Any other optional value leaves
                // the earlier result unchanged.
                if (!string.IsNullOrWhiteSpace(optional) && optional == PropertyNameConst.UserObjClass)
                {
                    result = PropertyNameConst.LdapPath + domain + PropertyNameConst.Comma + OptionalConst.CnUserOU + convertedString;
                }
                else if (!string.IsNullOrWhiteSpace(optional) && optional == PropertyNameConst.ContactObjClass)
                {
                    result = PropertyNameConst.LdapPath + domain + PropertyNameConst.Comma + OptionalConst.CnContactOU + convertedString;
                }
            }
            catch(Exception ex)
            {
                // Failures are logged with a fixed message and rethrown, so callers never receive
                // a partly built path.
                DocuBoardLogging.DocuBoardBllLogger.Fatal("Error occured while creating path for directory entry instance", ex);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Fetch all computer information from active directory.
        /// </summary>
        /// <returns>List of all computer information from active directory.</returns>
        private List<AssetManagementADComputerDTO> FetchAllComputersFromAd(IProgress<string> progress)
        {
            List<AssetManagementADComputerDTO> result = new List<AssetManagementADComputerDTO>();

            try
            {
                // Progress must be non-null. One start message is reported before binding, then
                // one message per record.
                progress.Report(MessagesConst.FetchRecords);

                // This counter exists only to number the progress messages.
                int recordsFetched = 0;

                // An empty org unit selects the branch that binds to LdapPath + Domain. The
                // optional argument is PropertyNameConst.Empty.
                string ldapPath = this.GetLdapPath(this.Domain, string.Empty, PropertyNameConst.Empty);

                // The bind uses the credentials held elsewhere in this partial class. The using
                // blocks dispose the root entry, the searcher and the result collection in reverse
                // order.
                using (DirectoryEntry entry = new DirectoryEntry(ldapPath, this.UserName, this.Password))
                {
                    using (DirectorySearcher searcher = new DirectorySearcher(entry))
                    {
                        // Which objects count as computers is decided entirely by
                        // AdCompLdapFilter.
                        searcher.Filter = PropertyNameConst.AdCompLdapFilter;

                        // A nonzero PageSize turns on paged searching, so FindAll keeps requesting
                        // pages instead of stopping at a single server-limited batch.
                        searcher.PageSize = int.MaxValue;

                        using (SearchResultCollection searchResults = searcher.FindAll())
                        {
                            foreach (SearchResult sr in searchResults)
                            {
                                // The pre-increment makes the first message report 1, so each
                                // message shows the number of records handled so far.
                                progress.Report(string.Format(MessagesConst.AdComputersFetched, ++recordsFetched));

                                AssetManagementADComputerDTO computer = new AssetManagementADComputerDTO();

                                // Unlike in the user mapper, this entry is not wrapped in a using
                                // block.
                                DirectoryEntry de = sr.GetDirectoryEntry();

                                // A missing GUID becomes Guid.Empty, so its string form is the
                                // all-zero GUID instead of an exception.
                                byte[] guid = (byte[])de.Properties[PropertyNameConst.Objectguid].Value;
                                Guid myGuid = guid != null ? new Guid(guid) : Guid.Empty;

                                // A missing SID leaves sid null. Convert.ToString of a null object
                                // returns an empty string, so Objectsid becomes "".
                                byte[] sidBytes = (byte[])de.Properties[PropertyNameConst.Objectsid].Value;
                                SecurityIdentifier sid = sidBytes != null ? new SecurityIdentifier(sidBytes, 0) : null;

                                computer.Objectguid = Convert.ToString(myGuid);
                                computer.Objectsid = Convert.ToString(sid);
                                // The computer's name is read from ClientNameValue rather than
                                // from the Name key that the user mapper uses.
                                computer.Name = de.TryGetValue<string>(PropertyNameConst.ClientNameValue);
                                computer.Samaccountname = de.TryGetValue<string>(PropertyNameConst.Samaccountname);
                                computer.Cn = de.TryGetValue<string>(PropertyNameConst.Cn);

                                computer.DistinguishedName = de.TryGetValue<string>(PropertyNameConst.Distinguishedname);
                                computer.Displayname = de.TryGetValue<string>(PropertyNameConst.Displayname);

                                // The same single-or-array handling as for users: several groups
                                // are joined with Separator, and one group falls back to a plain
                                // string after the cast fails.
                                if (de.Properties[PropertyNameConst.Memberof].Value != null)
                                {
                                    try
                                    {
                                        object[] members = (Object[])de.Properties[PropertyNameConst.Memberof].Value;

                                        if (members != null)
                                        {
                                            computer.Memberof = string.Join(PropertyNameConst.Separator, members);
                                        }
                                    }
                                    catch
                                    {
                                        computer.Memberof = de.TryGetValue<string>(PropertyNameConst.Memberof);
                                    }
                                }

                                // The sequence numbers get the same long conversion, Format and
                                // UsnPrefix treatment as in the user mapper.
                                long creationDate = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Usncreated].Value);
                                long modifiedDate = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Usnchanged].Value);

                                computer.Usncreated = PropertyNameConst.UsnPrefix + creationDate.ToString(PropertyNameConst.Format);
                                computer.Usnchanged = PropertyNameConst.UsnPrefix + modifiedDate.ToString(PropertyNameConst.Format);
                                // The flags value is unboxed directly to int, so it must be
                                // present as a boxed int. A null value throws, and the catch logs
                                // and rethrows, ending the whole fetch.
                                computer.Useraccountcontrol = (UserAccountControl)(int)de.Properties[PropertyNameConst.ClientScreendUAC].Value;

                                computer.Countrycode = de.TryGetValue<string>(PropertyNameConst.Countrycode);
                                computer.Localpolicyflags = de.TryGetValue<string>(PropertyNameConst.Localpolicyflags);
                                computer.Operatingsystem = de.TryGetValue<string>(PropertyNameConst.Operatingsystem);
                                computer.Operatingsystemversion = de.TryGetValue<string>(PropertyNameConst.Operatingsystemversion);
                                computer.Operatingsystemservicepack = de.TryGetValue<string>(PropertyNameConst.Operatingsystemservicepack);
                                computer.Dnshostname = de.TryGetValue<string>(PropertyNameConst.Dnshostname);

                                // Last logon uses LastlogontimestampValue and becomes a local date
                                // only when positive; otherwise it is null.
                                long lastLogon = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.LastlogontimestampValue].Value);
                                computer.Lastlogontimestamp = lastLogon > 0 ? DateTime.FromFileTime(lastLogon) : (DateTime?)null;

                                long pwdLastSet = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Pwdlastset].Value);
                                computer.Pwdlastset = pwdLastSet > 0 ? DateTime.FromFileTime(pwdLastSet) : (DateTime?)null;

                                long accountExpires = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Accountexpires].Value);
                                // Account expiry again goes through GetDateTimeFromLong, and only
                                // positive values produce a date.
                                computer.Accountexpires = accountExpires > 0 ? this.GetDateTimeFromLong(accountExpires) : (DateTime?)null;

                                computer.WhenChanged = de.TryGetValue<DateTime?>(PropertyNameConst.WhenChanged);
                                computer.WhenCreated = de.TryGetValue<DateTime?>(PropertyNameConst.WhenCreated);

                                // Service principal names follow the same pattern: several names
                                // are joined with Separator, and a single name is caught by the
                                // failed cast and read as a string.
                                if (de.Properties[PropertyNameConst.Serviceprincipalname].Value != null)
                                {
                                    try
                                    {
                                        object[] serviceprncpalnames = (Object[])de.Properties[PropertyNameConst.Serviceprincipalname].Value;

                                        if (serviceprncpalnames != null)
                                        {
                                            computer.Serviceprincipalname = string.Join(PropertyNameConst.Separator, serviceprncpalnames);
                                        }
                                    }
                                    catch
                                    {
                                        computer.Serviceprincipalname = de.TryGetValue<string>(PropertyNameConst.Serviceprincipalname);
                                    }
                                }

                                // The primary group id is stored as a string, whatever type the
                                // directory returns for it.
                                computer.Primarygroupid = de.TryGetValue<string>(PropertyNameConst.Primarygroupid);
                                result.Add(computer);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // The error is logged with a computer-specific message and rethrown, discarding
                // the records collected so far.
                DocuBoardLogging.DocuBoardBllLogger.Fatal(MessagesConst.ErrorWhileFetchingComputersFromAd, ex);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Fetch all contact nformation from active directory.
        /// </summary>
        /// <returns>List of all contact information from active directory.</returns>
        private List<AssetManagementADContactDTO> FetchAllContactsFromAd(IProgress<string> progress)
        {
            List<AssetManagementADContactDTO> result = new List<AssetManagementADContactDTO>();

            try
            {
                // Contacts use a separate start message, and the counter below numbers this
                // query's records from 1.
                progress.Report(MessagesConst.FetchContactRecords);

                int recordsFetched = 0;

                // PropertyNameConst.Empty is passed for both the org unit and the optional part of
                // the path.
                string ldapPath = this.GetLdapPath(this.Domain, PropertyNameConst.Empty, PropertyNameConst.Empty);

                using (DirectoryEntry entry = new DirectoryEntry(ldapPath, this.UserName, this.Password))
                {
                    using (DirectorySearcher searcher = new DirectorySearcher(entry))
                    {
                        // The contact query differs from the computer query only in its filter,
                        // AdContactLdapFilter.
                        searcher.Filter = PropertyNameConst.AdContactLdapFilter;

                        searcher.PageSize = int.MaxValue;

                        using (SearchResultCollection searchResults = searcher.FindAll())
                        {
                            foreach (SearchResult sr in searchResults)
                            {
                                progress.Report(string.Format(MessagesConst.AdContactsFetched, ++recordsFetched));

                                AssetManagementADContactDTO contact = new AssetManagementADContactDTO();

                                DirectoryEntry de = sr.GetDirectoryEntry();

                                // This is the same TryGetValue extension, called in static form. A
                                // null result is guarded, so a missing GUID gives Guid.Empty.
                                byte[] guid = DocuBoard.Inventory.Common.ConverterExtensions.TryGetValue<byte[]>(de, PropertyNameConst.Objectguid);
                                Guid myGuid = guid != null ? new Guid(guid) : Guid.Empty;

                                byte[] sidBytes = DocuBoard.Inventory.Common.ConverterExtensions.TryGetValue<byte[]>(de, PropertyNameConst.Objectsid);
                                SecurityIdentifier sid = sidBytes != null ? new SecurityIdentifier(sidBytes, 0) : null;

                                contact.Objectguid = Convert.ToString(myGuid);
                                contact.Objectsid = Convert.ToString(sid);

                                contact.Cn = de.TryGetValue<string>(PropertyNameConst.Cn);
                                contact.GivenName = de.TryGetValue<string>(PropertyNameConst.GivenName);
                                contact.SN = de.TryGetValue<string>(PropertyNameConst.Sn);

                                // Contacts read their display and distinguished names through the
                                // ...Value keys, not the keys the user mapper uses.
                                contact.Displayname = de.TryGetValue<string>(PropertyNameConst.DisplaynameValue);
                                contact.Distinguishedname = de.TryGetValue<string>(PropertyNameConst.DistinguishednameValue);
                                contact.Samaccountname = de.TryGetValue<string>(PropertyNameConst.Samaccountname);

                                // The change time is read as a string and parsed. TryParse returns
                                // false for null or unparsable text, and the field then keeps its
                                // default.
                                if (DateTime.TryParse(de.TryGetValue<string>(PropertyNameConst.WhenChangedValue), out DateTime whencreated))
                                {
                                    contact.Whenchanged = whencreated;
                                }

                                // The creation time is parsed the same way: it is assigned only
                                // when the string parses.
                                if (DateTime.TryParse(de.TryGetValue<string>(PropertyNameConst.WhenCreatedValue), out DateTime whenchanged))
                                {
                                    contact.Whencreated = whenchanged;
                                }

                                // Sequence numbers use the same long conversion and UsnPrefix
                                // formatting as users and computers.
                                long creationDate = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Usncreated].Value);
                                long modifiedDate = this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Usnchanged].Value);

                                contact.Usncreated = PropertyNameConst.UsnPrefix + creationDate.ToString(PropertyNameConst.Format);
                                contact.Usnchanged = PropertyNameConst.UsnPrefix + modifiedDate.ToString(PropertyNameConst.Format);

                                // Object category and class are read as single strings; any
                                // multi-valued handling is left to TryGetValue.
                                contact.Objectcategory = de.TryGetValue<string>(PropertyNameConst.Objectcategory);
                                contact.Objectclass = de.TryGetValue<string>(PropertyNameConst.Objectclass);
                                // The email comes from the EmailID key, as it does for users, and
                                // the name comes from ClientNameValue, as it does for computers.
                                contact.Email = de.TryGetValue<string>(PropertyNameConst.EmailID);
                                contact.Name = de.TryGetValue<string>(PropertyNameConst.ClientNameValue);

                                // Group membership uses the same array-join, or single-string
                                // fallback, as the other mappers.
                                if (de.Properties[PropertyNameConst.Memberof].Value != null)
                                {
                                    try
                                    {
                                        object[] members = (Object[])de.Properties[PropertyNameConst.Memberof].Value;

                                        if (members != null)
                                        {
                                            contact.Memberof = string.Join(PropertyNameConst.Separator, members);
                                        }
                                    }
                                    catch
                                    {
                                        contact.Memberof = de.TryGetValue<string>(PropertyNameConst.Memberof);
                                    }
                                }

                                // Each contact is added as soon as it is mapped. The list is
                                // returned only if the whole loop finishes.
                                result.Add(contact);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // The error is logged with a contact-specific message and rethrown.
                DocuBoardLogging.DocuBoardBllLogger.Fatal(MessagesConst.ErrorWhileFetchingContactsFromAD, ex);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Fetch all inetorgperson nformation from active directory.
        /// </summary>
        /// <returns>List of all inetorgperson information from active directory.</returns>
        private List<AssetManagementADInetOrgPersonDTO> FetchAllInetOrgPersonsFromAd(IProgress<string> progress)
        {
            List<AssetManagementADInetOrgPersonDTO> result = new List<AssetManagementADInetOrgPersonDTO>();

            try
            {
                // InetOrgPerson records get their own start and per-record progress messages.
                progress.Report(MessagesConst.FetchInetOrgPersonRecords);

                int recordsFetched = 0;

                // The bind path is built the same way as for computers, with an empty org unit.
                string ldapPath = this.GetLdapPath(this.Domain, string.Empty, PropertyNameConst.Empty);

                using (DirectoryEntry entry = new DirectoryEntry(ldapPath, this.UserName, this.Password))
                {
                    using (DirectorySearcher searcher = new DirectorySearcher(entry))
                    {
                        // Only InetOrgPersonLdapFilter decides which objects are returned.
                        searcher.Filter = PropertyNameConst.InetOrgPersonLdapFilter;

                        searcher.PageSize = int.MaxValue;

                        using (SearchResultCollection searchResults = searcher.FindAll())
                        {
                            foreach (SearchResult sr in searchResults)
                            {
                                progress.Report(string.Format(MessagesConst.InetOrgPersonsFetched, ++recordsFetched));

                                DirectoryEntry de = sr.GetDirectoryEntry();

                                AssetManagementADInetOrgPersonDTO inetOrgPerson = new AssetManagementADInetOrgPersonDTO();

                                // Many attributes here are read through the ...Value key variants,
                                // so the key set differs from the user mapper.
                                inetOrgPerson.Samaccountname = de.TryGetValue<string>(PropertyNameConst.SamaccountnameValue);

                                inetOrgPerson.Iscriticalsystemobject = de.TryGetValue<string>(PropertyNameConst.Iscriticalsystemobject);
                                inetOrgPerson.Cn = de.TryGetValue<string>(PropertyNameConst.Cn);
                                // Unlike the user mapper, this mapper stores time and counter
                                // attributes as the decimal text of the converted long. For
                                // example, a password-set value of 0 is stored as "0" rather than
                                // as null.
                                inetOrgPerson.Pwdlastset = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.PwdlastsetValue].Value));
                                inetOrgPerson.Displayname = de.TryGetValue<string>(PropertyNameConst.DisplaynameValue);
                                inetOrgPerson.Samaccounttype = de.TryGetValue<string>(PropertyNameConst.Samaccounttype);
                                inetOrgPerson.Countrycode = de.TryGetValue<string>(PropertyNameConst.CountrycodeValue);

                                // A missing GUID gives Guid.Empty, as in the computer and contact
                                // mappers.
                                byte[] guid = DocuBoard.Inventory.Common.ConverterExtensions.TryGetValue<byte[]>(de, PropertyNameConst.Objectguid);
                                Guid myGuid = guid != null ? new Guid(guid) : Guid.Empty;

                                inetOrgPerson.Objectguid = Convert.ToString(myGuid);

                                // The change sequence number is plain decimal text, without
                                // UsnPrefix or Format.
                                inetOrgPerson.Usnchanged = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.UsnchangedValue].Value));

                                // The change and creation times are parsed from strings; a failed
                                // or missing parse leaves the field unset.
                                if (DateTime.TryParse(de.TryGetValue<string>(PropertyNameConst.WhenChangedValue), out DateTime whencreated))
                                {
                                    inetOrgPerson.Whenchanged = whencreated;
                                }

                                if (DateTime.TryParse(de.TryGetValue<string>(PropertyNameConst.WhenCreatedValue), out DateTime whenchanged))
                                {
                                    inetOrgPerson.Whencreated = whenchanged;
                                }

                                inetOrgPerson.Name = de.TryGetValue<string>(PropertyNameConst.ClientNameValue);

                                // A missing SID gives sid null, and Convert.ToString turns that
                                // into an empty string.
                                byte[] sidBytes = DocuBoard.Inventory.Common.ConverterExtensions.TryGetValue<byte[]>(de, PropertyNameConst.Objectsid);
                                SecurityIdentifier sid = sidBytes != null ? new SecurityIdentifier(sidBytes, 0) : null;

                                inetOrgPerson.Objectsid = Convert.ToString(sid);
                                inetOrgPerson.Badpwdcount = de.TryGetValue<string>(PropertyNameConst.Badpwdcount);
                                // Lockout time, bad-password time and account expiry are each
                                // stored as raw numeric text, not converted to dates.
                                inetOrgPerson.Lockouttime = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Lockouttime].Value));
                                inetOrgPerson.Badpasswordtime = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Badpasswordtime].Value));
                                inetOrgPerson.Accountexpires = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.AccountexpiresValue].Value));
                                inetOrgPerson.Msexchalobjectversion = de.TryGetValue<string>(PropertyNameConst.Msexchalobjectversion);
                                inetOrgPerson.Primarygroupid = de.TryGetValue<string>(PropertyNameConst.PrimarygroupidValue);
                                inetOrgPerson.Objectcategory = de.TryGetValue<string>(PropertyNameConst.Objectcategory);
                                // Here the account control flags are kept as a string, not cast to
                                // the enum as in the user and computer mappers.
                                inetOrgPerson.Useraccountcontrol = de.TryGetValue<string>(PropertyNameConst.Useraccountcontrol);
                                inetOrgPerson.Description = de.TryGetValue<string>(PropertyNameConst.Description);
                                inetOrgPerson.Distinguishedname = de.TryGetValue<string>(PropertyNameConst.DistinguishednameValue);

                                // Object class is usually multi-valued, so the array join is the
                                // expected case. A single class is caught by the failed cast and
                                // read as a string.
                                if (de.Properties[PropertyNameConst.Objectclass].Value != null)
                                {
                                    try
                                    {
                                        object[] objectclasses = (Object[])de.Properties[PropertyNameConst.Objectclass].Value;

                                        if (objectclasses != null)
                                        {
                                            inetOrgPerson.Objectclass = string.Join(PropertyNameConst.Separator, objectclasses);
                                        }
                                    }
                                    catch
                                    {
                                        inetOrgPerson.Objectclass = de.TryGetValue<string>(PropertyNameConst.Objectclass);
                                    }
                                }

                                // The creation sequence number is stored as plain numeric text,
                                // matching Usnchanged above.
                                inetOrgPerson.Usncreated = Convert.ToString(this.ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Usncreated].Value));

                                // Group membership follows the same join-or-fallback pattern as
                                // the other mappers.
                                if (de.Properties[PropertyNameConst.Memberof].Value != null)
                                {
                                    try
                                    {
                                        object[] members = (Object[])de.Properties[PropertyNameConst.Memberof].Value;

                                        if (members != null)
                                        {
                                            inetOrgPerson.Memberof = string.Join(PropertyNameConst.Separator, members);
                                        }
                                    }
                                    catch
                                    {
                                        inetOrgPerson.Memberof = de.TryGetValue<string>(PropertyNameConst.Memberof);
                                    }
                                }

                                // These remaining attributes are copied as strings through
                                // TryGetValue with no further conversion.
                                inetOrgPerson.Mail = de.TryGetValue<string>(PropertyNameConst.Mail);
                                inetOrgPerson.Adspath = de.TryGetValue<string>(PropertyNameConst.Adspath);
                                inetOrgPerson.Instancetype = de.TryGetValue<string>(PropertyNameConst.Instancetype);
                                inetOrgPerson.Codepage = de.TryGetValue<string>(PropertyNameConst.Codepage);

                                result.Add(inetOrgPerson);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // The error is logged with an inetOrgPerson-specific message and rethrown, so no
                // partial list reaches the caller.
                DocuBoardLogging.DocuBoardBllLogger.Fatal(MessagesConst.ErrorWhileFetchingInetOrgPersonFromAD, ex);
                throw;
            }

            return result;
        }
    }
}
