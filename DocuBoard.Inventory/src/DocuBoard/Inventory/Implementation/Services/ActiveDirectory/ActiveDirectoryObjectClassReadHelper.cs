/*
 * Reads directory objects over LDAP with System.DirectoryServices and turns each search hit into a
 * flat record, with one record type per object class: units and containers, contacts, groups,
 * users, computers, inetOrgPerson entries, volumes, built-in domains and foreign security
 * principals. The constructor fixes two search bases and one set of credentials, and the fields
 * never change after that. Each GetAll method binds its own DirectoryEntry to the configured root,
 * runs one paged search with a fixed filter, and passes every property name of every hit through a
 * switch that turns the values into strings, nullable dates, enum values, or GUID and SID text.
 * The single-unit lookup searches from the domain base instead, retries CN=Builtin names against
 * the built-in domain list, and turns any failure into a logged, partly filled record. No
 * conversion inside a GetAll loop is guarded, so one bad value ends that whole call with an
 * exception and returns no list.
 */
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Inventory.Interfaces;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Globalization;
using System.Linq;
using System.Security.Principal;

namespace DocuBoard.Inventory.Implementation.Services.ActiveDirectory
{
	/// <summary>
	/// Reads directory objects below a configured root and flattens each object class into its own
	/// record type. Each GetAll method returns one record per search hit that has a path. Property
	/// names are matched in lower case. Attributes that are missing or have an unexpected value
	/// type leave the record field unset.
	/// </summary>
	public class ActiveDirectoryObjectClassReadHelper
	{
		/// <summary>
		/// Search base for every GetAll method. A root supplied by the caller is kept exactly as
		/// given, with no prefix added. Only the domain fallback in the constructor makes sure this
		/// value starts with an LDAP prefix.
		/// </summary>
		private readonly string _rootOu;
		/// <summary>
		/// Search base used only by GetSpecificActiveDirectoryOrganizationUnit. The constructor
		/// makes sure it starts with an LDAP prefix, in whatever letter case the caller used.
		/// </summary>
		private readonly string _domain;
		/// <summary>
		/// The user name and password are passed unchanged to every DirectoryEntry this class
		/// creates, both in the single lookup and in each GetAll search.
		/// </summary>
		private readonly string _username;
		private readonly string _password;
		/// <summary>
		/// Used only in the catch block of the single-unit lookup. The GetAll methods log nothing
		/// and let their exceptions reach the caller.
		/// </summary>
		private readonly IInventoryLogger _logger;

		public ActiveDirectoryObjectClassReadHelper(string rootOu, string domain, string username, string password, IInventoryLogger logger)
		{
			_rootOu = rootOu;
			// A root that is empty or blank once the prefix is removed falls back to the domain.
			// Without this the GetAll searches would start from an unusable path.
			if (string.IsNullOrWhiteSpace(_rootOu.Replace("LDAP://", "")))
			{
				_rootOu = domain;
				// The fallback adds the prefix itself because domain is only normalized further
				// down. ToLower lets the check accept the prefix in any letter case.
				if (!_rootOu.ToLower().StartsWith("ldap://"))
				{
					_rootOu = "LDAP://" + _rootOu;
				}
			}

			// This runs even when a custom root was supplied, because the single-unit lookup
			// always binds to _domain.
			if (!domain.ToLower().StartsWith("ldap://"))
			{
				domain = "LDAP://" + domain;
			}

			_domain = domain;
			_username = username;
			_password = password;
			_logger = logger;
		}

		/// <summary>
		/// Never lets a lookup failure reach the caller. A missing or unreadable unit is logged and
		/// comes back as a record holding only the unescaped distinguished name, a name taken from
		/// it, and the current time.
		/// </summary>
		public AssetManagementADOrganizationalUnitDTO GetSpecificActiveDirectoryOrganizationUnit(string distinguishedname)
		{
			// The whole body is guarded, so bind errors, filter errors and an empty result all end
			// in the catch block below. None of them reaches the caller.
			try
			{
				// The name is escaped before it goes into the filter, so special characters in the
				// DN cannot change the filter's structure.
				distinguishedname = distinguishedname.AddLdapEscapeCharacter();
				// This lookup searches from the domain root, not from _rootOu, so it can also find
				// units that lie outside the configured root.
				DirectoryEntry basePath = new DirectoryEntry(_domain, _username, _password);
				// The searcher keeps its default subtree scope, so the DN filter is tested against
				// every object under the domain base and not just its direct children.
				DirectorySearcher directorySearcher = new DirectorySearcher(basePath);
				// The same three kinds of object as in GetAllActiveDirectoryOrganizationUnit are
				// accepted, so that any unit listed there can also be fetched one by one.
				directorySearcher.Filter = "(&(distinguishedname=" + distinguishedname + ")(|(objectCategory=organizationalUnit)(objectCategory=domain)(objectClass=container)))";
				// Any non-zero page size switches the searcher to paged results. That lets the
				// search return more entries than the server's per-request size limit.
				directorySearcher.PageSize = int.MaxValue;
				// FindOne returns null when nothing matches. The null-conditional test on the next
				// line handles that case as well as a hit that has no path.
				SearchResult searchResult = directorySearcher.FindOne();
				if (searchResult?.Path == null)
				{
					// Built-in domain entries do not match this filter, so a DN under CN=Builtin
					// gets a second try through the built-in domain list before the lookup counts
					// as failed.
					if (distinguishedname?.ToLower().StartsWith("cn=builtin") ?? false)
					{
						// This list is searched from _rootOu, not from _domain. A built-in domain
						// that lies outside the configured root is therefore not found, and the
						// lookup falls through to the throw below.
						List<AssetManagementADBuiltInDomainDTO> allActiveDirectoryBuiltInDomains = GetAllActiveDirectoryBuiltInDomains();
						// This is an exact, case-sensitive string comparison between the escaped
						// input and the stored name. Only a name that is identical in both forms
						// matches here.
						AssetManagementADBuiltInDomainDTO builtInOU = allActiveDirectoryBuiltInDomains.FirstOrDefault((AssetManagementADBuiltInDomainDTO x) => x.Distinguishedname == distinguishedname);
						// No match, for example because the escaped input differs from the raw
						// stored name, also falls through to the throw and the fallback record.
						if (builtInOU != null)
						{
							// The built-in domain's cn becomes Ou. The class and category get
							// fixed defaults when the built-in record left them null.
							// GetAllActiveDirectoryBuiltInDomains has no case for objectclass or
							// objectcategory, so those defaults apply unless the record type sets
							// them itself. Creation and change dates are not carried over.
							return new AssetManagementADOrganizationalUnitDTO
							{
								Ou = builtInOU.Cn,
								DistinguishedName = builtInOU.Distinguishedname,
								Name = builtInOU.Name,
								Objectcategory = builtInOU.Objectcategory ?? "",
								ObjectClass = builtInOU.Objectclass ?? "builtinDomain",
								Objectguid = builtInOU.Objectguid,
								Usnchanged = builtInOU.Usnchanged,
								Usncreated = builtInOU.Usncreated,
								CreatedDate = DateTime.Now
							};
						}
					}

					// Thrown only so that the catch below builds the fallback record. It never
					// leaves this method.
					throw new Exception("Error get "+ distinguishedname );
				}

				// Unlike GetAllActiveDirectoryOrganizationUnit, this path does not copy Name into
				// an empty Ou. A container or domain fetched here can therefore come back with Ou
				// unset.
				AssetManagementADOrganizationalUnitDTO organizationalUnit = new AssetManagementADOrganizationalUnitDTO();
				// Reassigning the result is harmless, because the helper returns the same instance
				// it was given.
				organizationalUnit = SetOrganizationUnitProperties(organizationalUnit, searchResult.Properties);
				organizationalUnit.CreatedDate = DateTime.Now;
				return organizationalUnit;
			}
			catch (Exception ex)
			{
				// The log shows the escaped name, while the returned record carries the unescaped
				// one.
				_logger.Error("For: " + distinguishedname + " " + ex.Message, ex);
				// Only DistinguishedName, Name and CreatedDate are set on this record. Every other
				// field keeps the record type's default.
				var dist = distinguishedname.RemoveLdapEscapeCharacter();
				// CreatedDate uses local time here and in the other paths of this method.
				return new AssetManagementADOrganizationalUnitDTO { DistinguishedName = dist, Name = dist.GetNameFromDistinguishedName(), CreatedDate = DateTime.Now };
			}
		}



		/// <summary>
		/// Returns every unit, domain and container below the root. The search scope is the
		/// searcher's default, which covers the whole subtree.
		/// </summary>
		public List<AssetManagementADOrganizationalUnitDTO> GetAllActiveDirectoryOrganizationUnit()
		{
			// The list is returned even when it is empty. An exception from binding, searching or
			// converting any single hit leaves the method with no partial list.
			List<AssetManagementADOrganizationalUnitDTO> list = new List<AssetManagementADOrganizationalUnitDTO>();
			using DirectoryEntry basePath = new DirectoryEntry(_rootOu, _username, _password);
			using DirectorySearcher directorySearcher = new DirectorySearcher(basePath);
			// Containers are matched by class, while units and domains are matched by category.
			// The root object itself belongs to the searched subtree, so it appears in the list
			// when it matches.
			directorySearcher.Filter = "(|(objectCategory=organizationalUnit)(objectCategory=domain)(objectClass=container))";
			directorySearcher.PageSize = int.MaxValue;
			using SearchResultCollection searchResultCollection = directorySearcher.FindAll();
			// The using declarations dispose the collection, the searcher and the entry only when
			// the method returns, after the loop has copied every value into plain records.
			foreach (SearchResult item in searchResultCollection)
			{
				// Hits without a path are skipped entirely and add no record.
				if (!(item.Path == null))
				{
					AssetManagementADOrganizationalUnitDTO organizationalUnit = new AssetManagementADOrganizationalUnitDTO();
					// SetOrganizationUnitProperties makes the same null check, so this guard only
					// saves a call. A record without properties is still added, holding just the
					// Ou fallback and the stamp.
					if (item.Properties?.PropertyNames != null)
					{
						organizationalUnit = SetOrganizationUnitProperties(organizationalUnit, item.Properties);
					}

					// Containers and domains have no "ou" attribute, so their display name falls
					// back to "name". That keeps Ou filled for every record in the list.
					if (string.IsNullOrWhiteSpace(organizationalUnit.Ou))
					{
						// For example, a container named "Users" that has no ou attribute gets Ou
						// "Users". If Name was not set either, Ou stays empty.
						organizationalUnit.Ou = organizationalUnit.Name;
					}

					// This stamp marks when the record was read, not when the directory object was
					// created. That date is kept in WhenCreated.
					organizationalUnit.CreatedDate = DateTime.Now;
					list.Add(organizationalUnit);
				}
			}

			return list;
		}

		/// <summary>
		/// Copies the known attributes into the given record and returns that same instance. A null
		/// collection leaves the record unchanged.
		/// </summary>
		private AssetManagementADOrganizationalUnitDTO SetOrganizationUnitProperties(AssetManagementADOrganizationalUnitDTO unitToFill, ResultPropertyCollection propertyCollection)
		{
			// Because of the null-conditional, a null collection and a collection without names
			// both return the record unchanged.
			if (propertyCollection?.PropertyNames == null)
			{
				return unitToFill;
			}

			// No case reads a field that another case sets, so the order in which attribute names
			// arrive does not affect the result.
			foreach (string propertyName in propertyCollection.PropertyNames)
			{
				// Name matching ignores case. Attributes not listed below are ignored.
				switch (propertyName?.ToLower())
				{
					case "objectclass":
						// objectClass has several values. All of them are kept, joined with ";",
						// for example "top;organizationalUnit". A value that is not a string
						// throws InvalidCastException.
						unitToFill.ObjectClass = string.Join(";", propertyCollection[propertyName].Cast<string>());
						break;
					// The Count guard leaves Usnchanged null when the attribute has no values.
					// Otherwise only the first value is used.
					case "usnchanged":
						if (propertyCollection[propertyName].Count > 0)
						{
							// The update sequence number is stored as upper-case hex with a "0x"
							// prefix, for example 12345 becomes "0x3039". A value that
							// Convert.ToInt64 cannot handle throws and aborts the whole read.
							unitToFill.Usnchanged = "0x" + Convert.ToInt64(propertyCollection[propertyName][0]).ToString("X");
						}

						break;
					// Formatted the same way as usnchanged. For example, 5000 becomes "0x1388".
					case "usncreated":
						if (propertyCollection[propertyName].Count > 0)
						{
							unitToFill.Usncreated = "0x" + Convert.ToInt64(propertyCollection[propertyName][0]).ToString("X");
						}

						break;
					// The DateTime type pattern skips a value of any other type instead of
					// throwing, unlike the USN cases above.
					case "whencreated":
						if (propertyCollection[propertyName].Count > 0 && propertyCollection[propertyName][0] is DateTime whenCreated)
						{
							// The date is formatted with the German culture, which gives
							// day.month.year followed by a 24-hour time. Consumers that parse this
							// string must use the same culture.
							unitToFill.WhenCreated = whenCreated.ToString(new CultureInfo("de-DE"));
						}

						break;
					// The DateTime is formatted as it arrives, with no conversion between UTC and
					// local time before formatting.
					case "whenchanged":
						if (propertyCollection[propertyName].Count > 0 && propertyCollection[propertyName][0] is DateTime whenChanged)
						{
							unitToFill.WhenChanged = whenChanged.ToString(new CultureInfo("de-DE"));
						}

						break;
					// Name is filled here and is later copied into Ou by
					// GetAllActiveDirectoryOrganizationUnit when the object has no ou value.
					case "name":
						if (propertyCollection[propertyName].Count > 0 && propertyCollection[propertyName][0] is string name)
						{
							unitToFill.Name = name;
						}

						break;
					// Only the first description value is kept, and only when it is a string.
					case "description":
						if (propertyCollection[propertyName].Count > 0 && propertyCollection[propertyName][0] is string description)
						{
							unitToFill.Description = description;
						}

						break;
					// Only the first value is read. A value that is not a string leaves Ou empty,
					// so the caller's Name fallback takes over.
					case "ou":
						if (propertyCollection[propertyName].Count > 0 && propertyCollection[propertyName][0] is string ou)
						{
							unitToFill.Ou = ou;
						}

						break;
					case "distinguishedname":
						if (propertyCollection[propertyName].Count > 0 && propertyCollection[propertyName][0] is string distinguishedName)
						{
							// The stored DN is unescaped, so it matches the fallback records from
							// GetSpecificActiveDirectoryOrganizationUnit.
							unitToFill.DistinguishedName = distinguishedName.RemoveLdapEscapeCharacter();
						}

						break;
					case "dscorepropagationdata":
						if (propertyCollection[propertyName].Count > 0)
						{
							// Every replication timestamp is kept, joined with ";". Values that
							// are not DateTime are dropped silently rather than throwing.
							unitToFill.Dscorepropagationdata = string.Join(";", from x in Enumerable.Cast<object>(propertyCollection[propertyName])
																				where x is DateTime
																				select (DateTime)x into x
																				select x.ToString(new CultureInfo("de-DE")));
						}

						break;
					// Only the first value is kept, and only when it arrives as a string.
					case "objectcategory":
						if (propertyCollection[propertyName].Count > 0 && propertyCollection[propertyName][0] is string objectCategory)
						{
							unitToFill.Objectcategory = objectCategory;
						}

						break;
					// Accepted only as an int and stored as decimal text, so 4 becomes "4". A
					// value of another type leaves InstanceType unset.
					case "instancetype":
						if (propertyCollection[propertyName].Count > 0 && propertyCollection[propertyName][0] is int instanceType)
						{
							unitToFill.InstanceType = instanceType.ToString();
						}

						break;
					case "objectguid":
						if (propertyCollection[propertyName].Count > 0 && propertyCollection[propertyName][0] is byte[] guidBytes)
						{
							// Guid(byte[]) needs exactly 16 bytes and throws ArgumentException
							// otherwise. The string comes out in the usual lower-case hyphenated
							// form.
							unitToFill.Objectguid = new Guid(guidBytes).ToString();
						}

						break;
				}
			}

			return unitToFill;
		}

		/// <summary>
		/// Builds one contact record per hit below the root. Each record starts empty and receives
		/// only the attributes named in the switch. Every other attribute is ignored, and a
		/// conversion error ends the whole call.
		/// </summary>
		public List<AssetManagementADContactDTO> GetAllActiveDirectoryContacts()
		{
			List<AssetManagementADContactDTO> list = new List<AssetManagementADContactDTO>();
			using DirectoryEntry basePath = new DirectoryEntry(_rootOu, _username, _password);
			using DirectorySearcher directorySearcher = new DirectorySearcher(basePath);
			// A single-term OR filter matches exactly the same objects as the bare term.
			directorySearcher.Filter = "(|(objectClass=contact))";
			directorySearcher.PageSize = int.MaxValue;
			using SearchResultCollection searchResultCollection = directorySearcher.FindAll();
			foreach (SearchResult item in searchResultCollection)
			{
				// A hit without a path adds nothing. A hit with a path but no properties still
				// adds an empty record.
				if (!(item.Path == null))
				{
					AssetManagementADContactDTO assetManagementADContactDTO = new AssetManagementADContactDTO();
					ResultPropertyCollection properties = item.Properties;
					if (properties != null && properties.PropertyNames != null)
					{
						foreach (string propertyName in properties.PropertyNames)
						{
							// Lower-casing the name makes the match independent of how the server
							// capitalizes attribute names. A null name matches no case and is
							// skipped.
							switch (propertyName?.ToLower())
							{
								case "cn":
									// cn is joined over all of its values with ";". With a single
									// value the result is that value unchanged.
									assetManagementADContactDTO.Cn = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									break;
								// The first value is written as "0x" plus upper-case hex. An empty
								// attribute leaves the field null.
								case "usnchanged":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADContactDTO.Usnchanged = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "usncreated":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADContactDTO.Usncreated = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "whencreated":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenCreated)
									{
										// Dates in 1990 or earlier are treated as placeholders and
										// stored as null, for example the file-time epoch year
										// 1601. Only years 1991 and later are kept.
										if (whenCreated.Year > 1990)
										{
											assetManagementADContactDTO.Whencreated = whenCreated;
										}
										else
										{
											// Whencreated is a nullable DateTime here, unlike the
											// formatted date strings of the unit records.
											assetManagementADContactDTO.Whencreated = null;
										}
									}

									break;
								case "whenchanged":
									// Uses the same year cut-off as whencreated, but checks it on
									// its own. One of the two dates can be null while the other is
									// set.
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenChanged)
									{
										if (whenChanged.Year > 1990)
										{
											assetManagementADContactDTO.Whenchanged = whenChanged;
										}
										else
										{
											assetManagementADContactDTO.Whenchanged = null;
										}
									}

									break;
								// Only the first name value is kept, and only when it is a string.
								case "name":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string name)
									{
										assetManagementADContactDTO.Name = name;
									}

									break;
								case "givenname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string givenName)
									{
										assetManagementADContactDTO.GivenName = givenName;
									}

									break;
								// Kept raw here, while the group and unit readers unescape the DN.
								// The same DN can therefore appear in different forms in different
								// record types.
								case "distinguishedname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string distinguishedname)
									{
										assetManagementADContactDTO.Distinguishedname = distinguishedname;
									}

									break;
								case "objectcategory":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string objectcategory)
									{
										assetManagementADContactDTO.Objectcategory = objectcategory;
									}

									break;
								// Only the first class value is kept. The unit, inetOrgPerson,
								// volume and foreign-principal readers join all values with ";"
								// instead.
								case "objectclass":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string objectclass)
									{
										assetManagementADContactDTO.Objectclass = objectclass.ToString();
									}

									break;
								// Email takes only the first mail value.
								case "mail":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string mail)
									{
										assetManagementADContactDTO.Email = mail.ToString();
									}

									break;
								// A value that is not a byte array leaves Objectguid unset. A byte
								// array of the wrong length throws and ends the call.
								case "objectguid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] guidBytes)
									{
										assetManagementADContactDTO.Objectguid = new Guid(guidBytes).ToString();
									}

									break;
								case "displayname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string displayname)
									{
										assetManagementADContactDTO.Displayname = displayname.ToString();
									}

									break;
								case "memberof":
									// Only the first membership value is kept here. Groups, users
									// and computers join all of their values instead.
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string memberof)
									{
										assetManagementADContactDTO.Memberof = memberof.ToString();
									}

									break;
								// Only the first value is copied, and only when it is a string.
								case "samaccountname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string samaccountname)
									{
										assetManagementADContactDTO.Samaccountname = samaccountname;
									}

									break;
								case "objectsid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] sidBytes)
									{
										// Reads the binary SID from offset 0 and turns it into its
										// "S-1-..." text form. Malformed bytes throw
										// ArgumentException, which aborts the whole read.
										SecurityIdentifier sid = new SecurityIdentifier(sidBytes, 0);
										assetManagementADContactDTO.Objectsid = Convert.ToString(sid);
									}

									break;
							}
						}
					}

					// Added even when the switch set no field, so the list length equals the
					// number of hits that have a path.
					list.Add(assetManagementADContactDTO);
				}
			}

			return list;
		}

		/// <summary>
		/// Builds one group record per group object below the root. Member lists are not read here,
		/// only the groups each group belongs to.
		/// </summary>
		public List<AssetManagementADGroupDTO> GetAllActiveDirectoryGroups()
		{
			List<AssetManagementADGroupDTO> list = new List<AssetManagementADGroupDTO>();
			using DirectoryEntry basePath = new DirectoryEntry(_rootOu, _username, _password);
			using DirectorySearcher directorySearcher = new DirectorySearcher(basePath);
			// Matching on class alone means every object carrying the group class is returned,
			// whatever its category.
			directorySearcher.Filter = "(|(objectClass=group))";
			directorySearcher.PageSize = int.MaxValue;
			using SearchResultCollection searchResultCollection = directorySearcher.FindAll();
			foreach (SearchResult item in searchResultCollection)
			{
				if (!(item.Path == null))
				{
					AssetManagementADGroupDTO assetManagementADGroupDTO = new AssetManagementADGroupDTO();
					ResultPropertyCollection properties = item.Properties;
					if (properties != null && properties.PropertyNames != null)
					{
						foreach (string propertyName in properties.PropertyNames)
						{
							switch (propertyName?.ToLower())
							{
								case "cn":
									// A group's name attribute goes into GroupName, not into a
									// Name field.
									assetManagementADGroupDTO.Cn = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									break;
								case "usnchanged":
									// The first value is formatted as "0x" hex, for example 255
									// becomes "0xFF". An empty attribute leaves the field null.
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADGroupDTO.Usnchanged = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "usncreated":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADGroupDTO.Usncreated = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "whencreated":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenCreated)
									{
										if (whenCreated.Year > 1990)
										{
											assetManagementADGroupDTO.Whencreated = whenCreated;
										}
										else
										{
											assetManagementADGroupDTO.Whenchanged = null;
										}
									}

									break;
								case "whenchanged":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenChanged)
									{
										if (whenChanged.Year > 1990)
										{
											assetManagementADGroupDTO.Whenchanged = whenChanged;
										}
										else
										{
											assetManagementADGroupDTO.Whenchanged = null;
										}
									}

									break;
								case "name":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string groupName)
									{
										assetManagementADGroupDTO.GroupName = groupName;
									}

									break;
								// The first account name goes into SamAccountName, which uses
								// different capitalization from the other record types.
								case "samaccountname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string samAccountName)
									{
										assetManagementADGroupDTO.SamAccountName = samAccountName;
									}

									break;
								// Converted as in the contact reader. Malformed bytes throw and
								// end the whole call.
								case "objectsid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] sidBytes)
									{
										SecurityIdentifier sid = new SecurityIdentifier(sidBytes, 0);
										assetManagementADGroupDTO.Objectsid = Convert.ToString(sid);
									}

									break;
								case "objectguid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] guidBytes)
									{
										assetManagementADGroupDTO.Objectguid = new Guid(guidBytes).ToString();
									}

									break;
								// Unescaped, as in the unit records, so group DNs and unit DNs
								// share one form.
								case "distinguishedname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string distinguishedName)
									{
										assetManagementADGroupDTO.DistinguishedName = distinguishedName.RemoveLdapEscapeCharacter();
									}

									break;
								case "memberof":
									if (item.Properties[propertyName].Count > 0)
									{
										// Every group this group belongs to is kept, joined with
										// ";". An empty attribute leaves MemberOf unset.
										assetManagementADGroupDTO.MemberOf = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									}

									break;
							}
						}
					}

					// Added even when the switch set no field.
					list.Add(assetManagementADGroupDTO);
				}
			}

			return list;
		}

		/// <summary>
		/// Builds one user record per person-category user object below the root. Dates are kept as
		/// nullable DateTime values. File-time attributes become local times, except the expiry
		/// date, which stays in UTC.
		/// </summary>
		public List<AssetManagementADUserDTO> GetAllActiveDirectoryUsers()
		{
			List<AssetManagementADUserDTO> list = new List<AssetManagementADUserDTO>();
			using DirectoryEntry basePath = new DirectoryEntry(_rootOu, _username, _password);
			using DirectorySearcher directorySearcher = new DirectorySearcher(basePath);
			// Requiring the person category together with the user class leaves out computer
			// accounts, which also carry the user class. inetOrgPerson entries can still match, so
			// they may also show up in GetAllActiveDirectoryInetOrgPersons.
			directorySearcher.Filter = "(&(objectCategory=person)(objectClass=user))";
			directorySearcher.PageSize = int.MaxValue;
			using SearchResultCollection searchResultCollection = directorySearcher.FindAll();
			foreach (SearchResult item in searchResultCollection)
			{
				if (!(item.Path == null))
				{
					AssetManagementADUserDTO assetManagementADUserDTO = new AssetManagementADUserDTO();
					ResultPropertyCollection properties = item.Properties;
					if (properties != null && properties.PropertyNames != null)
					{
						foreach (string propertyName in properties.PropertyNames)
						{
							switch (propertyName?.ToLower())
							{
								// Every cn value is joined with ";". This case has no Count guard,
								// so an empty attribute gives "".
								case "cn":
									assetManagementADUserDTO.Cn = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									break;
								case "usnchanged":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADUserDTO.Usnchanged = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "usncreated":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADUserDTO.Usncreated = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								// Years up to 1990 become null. The directory's own value is
								// stored unchanged otherwise, without any time-zone conversion.
								case "whencreated":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenCreated)
									{
										if (whenCreated.Year > 1990)
										{
											assetManagementADUserDTO.WhenCreated = whenCreated;
										}
										else
										{
											assetManagementADUserDTO.WhenCreated = null;
										}
									}

									break;
								case "whenchanged":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenChanged)
									{
										if (whenChanged.Year > 1990)
										{
											assetManagementADUserDTO.WhenChanged = whenChanged;
										}
										else
										{
											assetManagementADUserDTO.WhenChanged = null;
										}
									}

									break;
								// Only the first mail value is stored, in EmailID.
								case "mail":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string emailId)
									{
										assetManagementADUserDTO.EmailID = emailId;
									}

									break;
								// sn, the standard surname attribute, is what fills Name. The name
								// attribute itself has no case for users and is ignored.
								case "sn":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string name)
									{
										assetManagementADUserDTO.Name = name;
									}

									break;
								// The given name fills Firstname. Only the first value is kept.
								case "givenname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string firstname)
									{
										assetManagementADUserDTO.Firstname = firstname;
									}

									break;
								case "samaccountname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string samaccountname)
									{
										assetManagementADUserDTO.Samaccountname = samaccountname;
									}

									break;
								case "objectsid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] sidBytes)
									{
										SecurityIdentifier sid = new SecurityIdentifier(sidBytes, 0);
										assetManagementADUserDTO.Objectsid = Convert.ToString(sid);
									}

									break;
								case "objectguid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] guidBytes)
									{
										assetManagementADUserDTO.Objectguid = new Guid(guidBytes).ToString();
									}

									break;
								// Stored raw, not unescaped.
								case "distinguishedname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string distinguishedname)
									{
										assetManagementADUserDTO.Distinguishedname = distinguishedname;
									}

									break;
								// All group DNs are joined with ";". With a single group the
								// result is that DN unchanged.
								case "memberof":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADUserDTO.Memberof = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									}

									break;
								case "description":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string description)
									{
										assetManagementADUserDTO.Description = description;
									}

									break;
								case "department":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string department)
									{
										assetManagementADUserDTO.Department = department;
									}

									break;
								// Each phone attribute keeps only its first value, and only when
								// it is a string. homephone goes to PrivatePhoneNumber, mobile to
								// MobilePhoneNumber and telephonenumber to PhoneNumber.
								case "homephone":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string privatePhoneNumber)
									{
										assetManagementADUserDTO.PrivatePhoneNumber = privatePhoneNumber;
									}

									break;
								case "mobile":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string mobilePhoneNumber)
									{
										assetManagementADUserDTO.MobilePhoneNumber = mobilePhoneNumber;
									}

									break;
								case "telephonenumber":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string phoneNumber)
									{
										assetManagementADUserDTO.PhoneNumber = phoneNumber;
									}

									break;
								case "company":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string company)
									{
										assetManagementADUserDTO.Company = company;
									}

									break;
								// Only the first street address value is kept, in Address.
								case "streetaddress":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string address)
									{
										assetManagementADUserDTO.Address = address;
									}

									break;
								case "postalcode":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string zip)
									{
										assetManagementADUserDTO.Zip = zip;
									}

									break;
								// l, st and c are the standard short names for locality, state or
								// province, and country. They fill City, FederalState and Country,
								// each from its first string value.
								case "l":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string city)
									{
										assetManagementADUserDTO.City = city;
									}

									break;
								case "st":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string federalState)
									{
										assetManagementADUserDTO.FederalState = federalState;
									}

									break;
								case "c":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string country)
									{
										assetManagementADUserDTO.Country = country;
									}

									break;
								// Title and display name each keep their first string value.
								case "title":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string title)
									{
										assetManagementADUserDTO.Title = title;
									}

									break;
								case "displayname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string displayname)
									{
										assetManagementADUserDTO.Displayname = displayname;
									}

									break;
								case "pwdlastset":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is long pwdLastSet)
									{
										// File times count 100-nanosecond intervals since
										// 1601-01-01 UTC. For example, 864000000000 is one day
										// after that point. FromFileTime turns the value into
										// local time. Zero, which the directory uses for "never",
										// becomes null.
										assetManagementADUserDTO.Pwdlastset = ((pwdLastSet > 0) ? new DateTime?(DateTime.FromFileTime(pwdLastSet)) : null);
									}

									break;
								// Converted as pwdlastset. For example,
								// FromFileTime(116444736000000000) gives midnight on 1 January
								// 1970 UTC, shown in the machine's local time.
								case "lastlogontimestamp":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is long lastLogonTimestamp)
									{
										assetManagementADUserDTO.Lastlogontimestamp = ((lastLogonTimestamp > 0) ? new DateTime?(DateTime.FromFileTime(lastLogonTimestamp)) : null);
									}

									break;
								case "accountexpires":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is long accountExpires)
									{
										// Zero or negative values map to null straight away.
										// GetDateTimeFromLong reports "never expires" as
										// DateTime.MaxValue, which the next check also turns into
										// null. The date that remains is in UTC, unlike the
										// local-time logon and password fields.
										assetManagementADUserDTO.Accountexpires = ((accountExpires > 0) ? GetDateTimeFromLong(accountExpires) : null);
										if (assetManagementADUserDTO.Accountexpires == DateTime.MaxValue)
										{
											assetManagementADUserDTO.Accountexpires = null;
										}
									}

									break;
								case "useraccountcontrol":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is int userAccountControl)
									{
										// The raw flag bits are cast directly. Bits the enum does
										// not name are still kept in the value.
										assetManagementADUserDTO.UserAccountControl = (Bradefen.Data.Entities.Monitoring.Nable.Assets.UserAccountControl)userAccountControl;
									}

									break;
							}
						}
					}

					// Added even when the switch set no field.
					list.Add(assetManagementADUserDTO);
				}
			}

			return list;
		}

		/// <summary>
		/// Builds one computer record per object below the root that carries the computer class.
		/// The date and account fields are handled as in the user reader.
		/// </summary>
		public List<AssetManagementADComputerDTO> GetAllActiveDirectoryComputers()
		{
			List<AssetManagementADComputerDTO> list = new List<AssetManagementADComputerDTO>();
			using DirectoryEntry basePath = new DirectoryEntry(_rootOu, _username, _password);
			using DirectorySearcher directorySearcher = new DirectorySearcher(basePath);
			// Matching on class alone, with no category term, returns every object whose classes
			// include computer.
			directorySearcher.Filter = "(|(objectClass=computer))";
			directorySearcher.PageSize = int.MaxValue;
			using SearchResultCollection searchResultCollection = directorySearcher.FindAll();
			foreach (SearchResult item in searchResultCollection)
			{
				if (!(item.Path == null))
				{
					AssetManagementADComputerDTO assetManagementADComputerDTO = new AssetManagementADComputerDTO();
					ResultPropertyCollection properties = item.Properties;
					if (properties != null && properties.PropertyNames != null)
					{
						foreach (string propertyName in properties.PropertyNames)
						{
							switch (propertyName?.ToLower())
							{
								// Every cn value is joined with ";". An empty attribute gives "".
								case "cn":
									assetManagementADComputerDTO.Cn = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									break;
								case "usnchanged":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADComputerDTO.Usnchanged = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "usncreated":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADComputerDTO.Usncreated = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "whencreated":
									// Years up to 1990 become null, as in the other DateTime
									// readers.
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenCreated)
									{
										if (whenCreated.Year > 1990)
										{
											assetManagementADComputerDTO.WhenCreated = whenCreated;
										}
										else
										{
											assetManagementADComputerDTO.WhenCreated = null;
										}
									}

									break;
								case "whenchanged":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenChanged)
									{
										if (whenChanged.Year > 1990)
										{
											assetManagementADComputerDTO.WhenChanged = whenChanged;
										}
										else
										{
											assetManagementADComputerDTO.WhenChanged = null;
										}
									}

									break;
								// Only the first DNS host name is kept, and only when it is a
								// string.
								case "dnshostname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string dnshostname)
									{
										assetManagementADComputerDTO.Dnshostname = dnshostname;
									}

									break;
								case "description":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string description)
									{
										assetManagementADComputerDTO.Description = description;
									}

									break;
								case "name":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string name)
									{
										assetManagementADComputerDTO.Name = name;
									}

									break;
								case "samaccountname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string samaccountname)
									{
										assetManagementADComputerDTO.Samaccountname = samaccountname;
									}

									break;
								case "objectsid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] sidBytes)
									{
										SecurityIdentifier sid = new SecurityIdentifier(sidBytes, 0);
										assetManagementADComputerDTO.Objectsid = Convert.ToString(sid);
									}

									break;
								case "objectguid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] guidBytes)
									{
										assetManagementADComputerDTO.Objectguid = new Guid(guidBytes).ToString();
									}

									break;
								// Kept raw, not unescaped.
								case "distinguishedname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string distinguishedName)
									{
										assetManagementADComputerDTO.DistinguishedName = distinguishedName;
									}

									break;
								// All groups are joined with ";".
								case "memberof":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADComputerDTO.Memberof = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									}

									break;
								// The operating system name, version and service pack each keep
								// their first string value. A value of another type leaves the
								// field unset.
								case "operatingsystem":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string operatingsystem)
									{
										assetManagementADComputerDTO.Operatingsystem = operatingsystem;
									}

									break;
								case "operatingsystemversion":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string operatingsystemversion)
									{
										assetManagementADComputerDTO.Operatingsystemversion = operatingsystemversion;
									}

									break;
								case "operatingsystemservicepack":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string operatingsystemservicepack)
									{
										assetManagementADComputerDTO.Operatingsystemservicepack = operatingsystemservicepack;
									}

									break;
								// These three attributes are accepted only as int and stored as
								// decimal text, for example 0 becomes "0". A value of another type
								// leaves the field unset.
								case "localpolicyflags":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is int localpolicyflags)
									{
										assetManagementADComputerDTO.Localpolicyflags = localpolicyflags.ToString();
									}

									break;
								case "primarygroupid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is int primaryGroupId)
									{
										assetManagementADComputerDTO.Primarygroupid = primaryGroupId.ToString();
									}

									break;
								// Kept as the enum value, as for users. The inetOrgPerson reader
								// turns the same flags into text instead.
								case "useraccountcontrol":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is int userAccountControl)
									{
										assetManagementADComputerDTO.Useraccountcontrol = (Bradefen.Data.Entities.Monitoring.Nable.Assets.UserAccountControl)userAccountControl;
									}

									break;
								case "countrycode":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is int countrycode)
									{
										assetManagementADComputerDTO.Countrycode = countrycode.ToString();
									}

									break;
								case "displayname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string displayname)
									{
										assetManagementADComputerDTO.Displayname = displayname;
									}

									break;
								// Zero becomes null. Positive values are converted to local time
								// with FromFileTime.
								case "pwdlastset":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is long pwdLastSet)
									{
										assetManagementADComputerDTO.Pwdlastset = ((pwdLastSet > 0) ? new DateTime?(DateTime.FromFileTime(pwdLastSet)) : null);
									}

									break;
								case "lastlogontimestamp":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is long lastLogonTimestamp)
									{
										assetManagementADComputerDTO.Lastlogontimestamp = ((lastLogonTimestamp > 0) ? new DateTime?(DateTime.FromFileTime(lastLogonTimestamp)) : null);
									}

									break;
								// Uses the same UTC conversion and the same never-expires handling
								// as the user reader.
								case "accountexpires":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is long accountExpires)
									{
										assetManagementADComputerDTO.Accountexpires = ((accountExpires > 0) ? GetDateTimeFromLong(accountExpires) : null);
										if (assetManagementADComputerDTO.Accountexpires == DateTime.MaxValue)
										{
											assetManagementADComputerDTO.Accountexpires = null;
										}
									}

									break;
								case "serviceprincipalname":
									if (item.Properties[propertyName].Count > 0)
									{
										// Every service principal name is kept, joined with ";".
										assetManagementADComputerDTO.Serviceprincipalname = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									}

									break;
							}
						}
					}

					list.Add(assetManagementADComputerDTO);
				}
			}

			return list;
		}

		/// <summary>
		/// Builds one record per inetOrgPerson object below the root. Counters and flags are stored
		/// as text, and time attributes stay as raw hex.
		/// </summary>
		public List<AssetManagementADInetOrgPersonDTO> GetAllActiveDirectoryInetOrgPersons()
		{
			List<AssetManagementADInetOrgPersonDTO> list = new List<AssetManagementADInetOrgPersonDTO>();
			using DirectoryEntry basePath = new DirectoryEntry(_rootOu, _username, _password);
			using DirectorySearcher directorySearcher = new DirectorySearcher(basePath);
			directorySearcher.Filter = "(|(objectClass=inetOrgPerson))";
			directorySearcher.PageSize = int.MaxValue;
			using SearchResultCollection searchResultCollection = directorySearcher.FindAll();
			foreach (SearchResult item in searchResultCollection)
			{
				if (!(item.Path == null))
				{
					AssetManagementADInetOrgPersonDTO assetManagementADInetOrgPersonDTO = new AssetManagementADInetOrgPersonDTO();
					ResultPropertyCollection properties = item.Properties;
					if (properties != null && properties.PropertyNames != null)
					{
						foreach (string propertyName in properties.PropertyNames)
						{
							switch (propertyName?.ToLower())
							{
								// All class values are joined with ";". There is no Count guard,
								// so an empty attribute gives "".
								case "objectclass":
									assetManagementADInetOrgPersonDTO.Objectclass = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									break;
								// Only the first membership is kept. The user and computer readers
								// join all of them.
								case "memberof":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string memberof)
									{
										assetManagementADInetOrgPersonDTO.Memberof = memberof;
									}

									break;
								case "accountexpires":
									if (item.Properties[propertyName].Count > 0)
									{
										// Unlike the user and computer records, these time values
										// stay raw, as "0x"-prefixed hex of the 100-nanosecond
										// count. No conversion to a date happens.
										assetManagementADInetOrgPersonDTO.Accountexpires = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								// No range check applies. For example, 0 gives "0x0",
								// long.MaxValue gives "0x7FFFFFFFFFFFFFFF", and a negative value
								// gives the 16-digit two's-complement form.
								case "badpasswordtime":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADInetOrgPersonDTO.Badpasswordtime = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								// Accepted only as int and stored as decimal text, for example 3
								// becomes "3".
								case "badpwdcount":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is int badPasswordCount)
									{
										assetManagementADInetOrgPersonDTO.Badpwdcount = badPasswordCount.ToString();
									}

									break;
								// Formatted like badpasswordtime, so a zero value is stored as
								// "0x0" and not as null.
								case "lockouttime":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADInetOrgPersonDTO.Lockouttime = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "mail":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string mail)
									{
										assetManagementADInetOrgPersonDTO.Mail = mail;
									}

									break;
								case "useraccountcontrol":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is int userAccountControl)
									{
										// The flags are stored as the enum's text. Combined flags
										// come out as a comma-separated list of names, and unnamed
										// bits come out as a number.
										assetManagementADInetOrgPersonDTO.Useraccountcontrol = ((Bradefen.Data.Entities.Monitoring.Nable.Assets.UserAccountControl)userAccountControl).ToString();
									}

									break;
								// Every cn value is joined with ";".
								case "cn":
									assetManagementADInetOrgPersonDTO.Cn = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									break;
								case "usnchanged":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADInetOrgPersonDTO.Usnchanged = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "usncreated":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADInetOrgPersonDTO.Usncreated = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								// Years up to 1990 become null. Later values are stored as
								// DateTime.
								case "whencreated":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenCreated)
									{
										if (whenCreated.Year > 1990)
										{
											assetManagementADInetOrgPersonDTO.Whencreated = whenCreated;
										}
										else
										{
											assetManagementADInetOrgPersonDTO.Whencreated = null;
										}
									}

									break;
								case "whenchanged":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenChanged)
									{
										if (whenChanged.Year > 1990)
										{
											assetManagementADInetOrgPersonDTO.Whenchanged = whenChanged;
										}
										else
										{
											assetManagementADInetOrgPersonDTO.Whenchanged = null;
										}
									}

									break;
								case "name":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string name)
									{
										assetManagementADInetOrgPersonDTO.Name = name;
									}

									break;
								case "samaccountname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string samaccountname)
									{
										assetManagementADInetOrgPersonDTO.Samaccountname = samaccountname;
									}

									break;
								case "objectsid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] sidBytes)
									{
										SecurityIdentifier sid = new SecurityIdentifier(sidBytes, 0);
										assetManagementADInetOrgPersonDTO.Objectsid = Convert.ToString(sid);
									}

									break;
								case "objectguid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] guidBytes)
									{
										assetManagementADInetOrgPersonDTO.Objectguid = new Guid(guidBytes).ToString();
									}

									break;
								// Stored raw, not unescaped.
								case "distinguishedname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string distinguishedname)
									{
										assetManagementADInetOrgPersonDTO.Distinguishedname = distinguishedname;
									}

									break;
								// Accepted only as int and stored as decimal text.
								case "samaccounttype":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is int samAccountType)
									{
										assetManagementADInetOrgPersonDTO.Samaccounttype = samAccountType.ToString();
									}

									break;
							}
						}
					}

					list.Add(assetManagementADInetOrgPersonDTO);
				}
			}

			return list;
		}

		/// <summary>
		/// Builds one record per volume object below the root. Volume dates end up as
		/// German-culture strings.
		/// </summary>
		public List<AssetManagementADVolumeDTO> GetAllActiveDirectoryVolumes()
		{
			List<AssetManagementADVolumeDTO> list = new List<AssetManagementADVolumeDTO>();
			using DirectoryEntry basePath = new DirectoryEntry(_rootOu, _username, _password);
			using DirectorySearcher directorySearcher = new DirectorySearcher(basePath);
			directorySearcher.Filter = "(|(objectClass=volume))";
			directorySearcher.PageSize = int.MaxValue;
			using SearchResultCollection searchResultCollection = directorySearcher.FindAll();
			foreach (SearchResult item in searchResultCollection)
			{
				if (!(item.Path == null))
				{
					AssetManagementADVolumeDTO assetManagementADVolumeDTO = new AssetManagementADVolumeDTO();
					ResultPropertyCollection properties = item.Properties;
					if (properties != null && properties.PropertyNames != null)
					{
						foreach (string propertyName in properties.PropertyNames)
						{
							switch (propertyName?.ToLower())
							{
								case "cn":
									// Every cn value is joined with ";". An empty attribute gives
									// "".
									assetManagementADVolumeDTO.Cn = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									break;
								case "usnchanged":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADVolumeDTO.Usnchanged = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "usncreated":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADVolumeDTO.Usncreated = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "whencreated":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenCreated)
									{
										// Volume dates are stored as German-culture strings, with
										// no year filter, unlike the DateTime fields of the other
										// record types.
										assetManagementADVolumeDTO.Whencreated = whenCreated.ToString(new CultureInfo("de-DE"));
									}

									break;
								// Formatted with the same culture as whencreated, and also without
								// a year filter.
								case "whenchanged":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenChanged)
									{
										assetManagementADVolumeDTO.Whenchanged = whenChanged.ToString(new CultureInfo("de-DE"));
									}

									break;
								case "name":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string name)
									{
										assetManagementADVolumeDTO.Name = name;
									}

									break;
								case "objectguid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] guidBytes)
									{
										assetManagementADVolumeDTO.Objectguid = new Guid(guidBytes).ToString();
									}

									break;
								case "distinguishedname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string distinguishedname)
									{
										assetManagementADVolumeDTO.Distinguishedname = distinguishedname;
									}

									break;
								// Accepted only as bool. bool.ToString gives "True" or "False".
								case "defaulthidingvalue":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is bool defaultHidingValue)
									{
										assetManagementADVolumeDTO.Defaulthidingvalue = defaultHidingValue.ToString();
									}

									break;
								// The descriptor and the LDAP display name each keep their first
								// string value.
								case "defaultsecuritydescriptor":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string defaultsecuritydescriptor)
									{
										assetManagementADVolumeDTO.Defaultsecuritydescriptor = defaultsecuritydescriptor;
									}

									break;
								case "ldapdisplayname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string ldapdisplayname)
									{
										assetManagementADVolumeDTO.Ldapdisplayname = ldapdisplayname;
									}

									break;
								// Parsed as a binary SID in the same way as objectSid in the other
								// readers. A value of another type is skipped, and malformed bytes
								// throw.
								case "governsid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] sidBytes)
									{
										SecurityIdentifier sid = new SecurityIdentifier(sidBytes, 0);
										assetManagementADVolumeDTO.Governsid = Convert.ToString(sid);
									}

									break;
								case "objectclass":
									// All class values are joined with ";".
									assetManagementADVolumeDTO.Objectclass = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									break;
								case "objectcategory":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string objectcategory)
									{
										assetManagementADVolumeDTO.Objectcategory = objectcategory;
									}

									break;
							}
						}
					}

					list.Add(assetManagementADVolumeDTO);
				}
			}

			return list;
		}

		/// <summary>
		/// Also used by GetSpecificActiveDirectoryOrganizationUnit as the fallback source for
		/// CN=Builtin names. The Distinguishedname kept here is the raw, not unescaped, value.
		/// </summary>
		public List<AssetManagementADBuiltInDomainDTO> GetAllActiveDirectoryBuiltInDomains()
		{
			// The switch below has no objectclass or objectcategory case, so those record fields
			// are never filled here. GetSpecificActiveDirectoryOrganizationUnit supplies defaults
			// for them.
			List<AssetManagementADBuiltInDomainDTO> list = new List<AssetManagementADBuiltInDomainDTO>();
			using DirectoryEntry basePath = new DirectoryEntry(_rootOu, _username, _password);
			using DirectorySearcher directorySearcher = new DirectorySearcher(basePath);
			directorySearcher.Filter = "(|(objectClass=builtinDomain))";
			directorySearcher.PageSize = int.MaxValue;
			using SearchResultCollection searchResultCollection = directorySearcher.FindAll();
			foreach (SearchResult item in searchResultCollection)
			{
				if (!(item.Path == null))
				{
					AssetManagementADBuiltInDomainDTO assetManagementADBuiltInDomainDTO = new AssetManagementADBuiltInDomainDTO();
					ResultPropertyCollection properties = item.Properties;
					if (properties != null && properties.PropertyNames != null)
					{
						foreach (string propertyName in properties.PropertyNames)
						{
							switch (propertyName?.ToLower())
							{
								// All cn values are joined with ";". The single-unit lookup uses
								// this value as Ou.
								case "cn":
									assetManagementADBuiltInDomainDTO.Cn = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									break;
								case "usnchanged":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADBuiltInDomainDTO.Usnchanged = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "usncreated":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADBuiltInDomainDTO.Usncreated = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "whencreated":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenCreated)
									{
										if (whenCreated.Year > 1990)
										{
											assetManagementADBuiltInDomainDTO.Whencreated = whenCreated;
										}
										else
										{
											assetManagementADBuiltInDomainDTO.Whencreated = null;
										}
									}

									break;
								case "whenchanged":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenChanged)
									{
										if (whenChanged.Year > 1990)
										{
											assetManagementADBuiltInDomainDTO.Whenchanged = whenChanged;
										}
										else
										{
											assetManagementADBuiltInDomainDTO.Whenchanged = null;
										}
									}

									break;
								// Only the first name value is kept. The single-unit lookup copies
								// it into the unit's Name.
								case "name":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string name)
									{
										assetManagementADBuiltInDomainDTO.Name = name;
									}

									break;
								case "objectsid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] sidBytes)
									{
										SecurityIdentifier sid = new SecurityIdentifier(sidBytes, 0);
										assetManagementADBuiltInDomainDTO.Objectsid = Convert.ToString(sid);
									}

									break;
								case "objectguid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] guidBytes)
									{
										assetManagementADBuiltInDomainDTO.Objectguid = new Guid(guidBytes).ToString();
									}

									break;
								// The single-unit lookup compares this exact string with its
								// escaped input.
								case "distinguishedname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string distinguishedname)
									{
										assetManagementADBuiltInDomainDTO.Distinguishedname = distinguishedname;
									}

									break;
							}
						}
					}

					list.Add(assetManagementADBuiltInDomainDTO);
				}
			}

			return list;
		}

		/// <summary>
		/// Builds one record per foreign security principal below the root. Numbers are stored as
		/// text, and several flag attributes are copied only when they arrive as strings.
		/// </summary>
		public List<AssetManagementADForeignSecurityPrincipalDTO> GetAllActiveDirectoryForeignSecurityPrincipals()
		{
			List<AssetManagementADForeignSecurityPrincipalDTO> list = new List<AssetManagementADForeignSecurityPrincipalDTO>();
			using DirectoryEntry basePath = new DirectoryEntry(_rootOu, _username, _password);
			using DirectorySearcher directorySearcher = new DirectorySearcher(basePath);
			directorySearcher.Filter = "(|(objectClass=foreignSecurityPrincipal))";
			directorySearcher.PageSize = int.MaxValue;
			using SearchResultCollection searchResultCollection = directorySearcher.FindAll();
			foreach (SearchResult item in searchResultCollection)
			{
				if (!(item.Path == null))
				{
					AssetManagementADForeignSecurityPrincipalDTO assetManagementADForeignSecurityPrincipalDTO = new AssetManagementADForeignSecurityPrincipalDTO();
					ResultPropertyCollection properties = item.Properties;
					if (properties != null && properties.PropertyNames != null)
					{
						foreach (string propertyName in properties.PropertyNames)
						{
							switch (propertyName?.ToLower())
							{
								// All class values are joined with ";". There is no Count guard,
								// so an empty attribute gives "".
								case "objectclass":
									assetManagementADForeignSecurityPrincipalDTO.Objectclass = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									break;
								case "cn":
									assetManagementADForeignSecurityPrincipalDTO.Cn = string.Join(";", Enumerable.Cast<string>(item.Properties[propertyName]));
									break;
								// The first value is formatted as "0x" hex. An empty attribute
								// leaves the field null.
								case "usnchanged":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADForeignSecurityPrincipalDTO.Usnchanged = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								case "usncreated":
									if (item.Properties[propertyName].Count > 0)
									{
										assetManagementADForeignSecurityPrincipalDTO.Usncreated = "0x" + Convert.ToInt64(item.Properties[propertyName][0]).ToString("X");
									}

									break;
								// Years up to 1990 become null. Later values are stored as
								// DateTime.
								case "whencreated":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenCreated)
									{
										if (whenCreated.Year > 1990)
										{
											assetManagementADForeignSecurityPrincipalDTO.Whencreated = whenCreated;
										}
										else
										{
											assetManagementADForeignSecurityPrincipalDTO.Whencreated = null;
										}
									}

									break;
								case "whenchanged":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is DateTime whenChanged)
									{
										if (whenChanged.Year > 1990)
										{
											assetManagementADForeignSecurityPrincipalDTO.Whenchanged = whenChanged;
										}
										else
										{
											assetManagementADForeignSecurityPrincipalDTO.Whenchanged = null;
										}
									}

									break;
								case "name":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string name)
									{
										assetManagementADForeignSecurityPrincipalDTO.Name = name;
									}

									break;
								case "objectguid":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is byte[] guidBytes)
									{
										assetManagementADForeignSecurityPrincipalDTO.Objectguid = new Guid(guidBytes).ToString();
									}

									break;
								case "distinguishedname":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string distinguishedname)
									{
										assetManagementADForeignSecurityPrincipalDTO.Distinguishedname = distinguishedname;
									}

									break;
								case "objectcategory":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string objectcategory)
									{
										assetManagementADForeignSecurityPrincipalDTO.Objectcategory = objectcategory;
									}

									break;
								case "iscriticalsystemobject":
									// These attributes are copied only when the returned value is
									// a string. Any other value type leaves the field unset.
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string iscriticalsystemobject)
									{
										assetManagementADForeignSecurityPrincipalDTO.Iscriticalsystemobject = iscriticalsystemobject;
									}

									break;
								case "showinadvancedviewonly":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string showinadvancedviewonly)
									{
										assetManagementADForeignSecurityPrincipalDTO.Showinadvancedviewonly = showinadvancedviewonly;
									}

									break;
								case "systemflags":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string systemflags)
									{
										assetManagementADForeignSecurityPrincipalDTO.Systemflags = systemflags;
									}

									break;
								// Accepted only as int and stored as decimal text.
								case "instancetype":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is int instanceType)
									{
										assetManagementADForeignSecurityPrincipalDTO.Instancetype = instanceType.ToString();
									}

									break;
								// Only the first description value is kept, and only when it is a
								// string.
								case "description":
									if (item.Properties[propertyName].Count > 0 && item.Properties[propertyName][0] is string description)
									{
										assetManagementADForeignSecurityPrincipalDTO.Description = description;
									}

									break;
							}
						}
					}

					list.Add(assetManagementADForeignSecurityPrincipalDTO);
				}
			}

			return list;
		}

		/// <summary>
		/// Converts an accountExpires-style file time to UTC. Zero, negative numbers, long.MaxValue
		/// and anything at or beyond DateTime.MaxValue's file time all mean "never" and return
		/// DateTime.MaxValue.
		/// </summary>
		private DateTime? GetDateTimeFromLong(long date)
		{
			// The result stays null only when neither branch below matches.
			DateTime? result = null;

			// long.MaxValue is checked first and on its own, so the most common "never expires"
			// value is caught before any conversion could overflow.
			if (date == long.MaxValue || date <= 0 || DateTime.MaxValue.ToFileTime() <= date)
			{
				// DateTime.MaxValue is the marker that both callers test for, so they can store
				// null for an account that never expires.
				result = DateTime.MaxValue;
			}
			else if (DateTime.MaxValue.ToFileTimeUtc() > date)
			{
				// For example, 116444736000000000 returns midnight on 1 January 1970 with Kind set
				// to Utc.
				result = DateTime.FromFileTimeUtc(date);
			}

			return result;
		}
	}
}
