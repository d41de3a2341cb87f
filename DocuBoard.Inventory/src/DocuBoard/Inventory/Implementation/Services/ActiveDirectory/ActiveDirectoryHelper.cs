/*
 * Reads Active Directory through System.DirectoryServices and turns it into asset-management DTOs
 * in two shapes. GetRootDomain walks the forest of one domain and returns a flat snapshot of its
 * domains, controllers, trusts, replication connections, site links, sites and subnets.
 * GetAllActiveDirectoryInformation builds an OU tree instead: it asks
 * ActiveDirectoryObjectClassReadHelper for one object class at a time, OUs first, and hangs each
 * object under the OU chain derived from its distinguished name. GetOrganizationUnitsSeperated and
 * SplittOuString turn a distinguished name into that root-first chain, and AddOuToParentOu walks
 * the chain down the tree, fetching OUs that are not in it yet. The injected logger is the only
 * state kept between calls.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using DocuBoard.Inventory.Interfaces;
using System;
using System.Collections.Generic;
using System.DirectoryServices.ActiveDirectory;
using System.Linq;
using System.Net;
using System.Reflection;
using Domain = System.DirectoryServices.ActiveDirectory.Domain;

namespace DocuBoard.Inventory.Implementation.Services.ActiveDirectory
{
    public class ActiveDirectoryHelper
    {
        /// <summary>
        /// Used for debug output and for logging errors before they are rethrown.
        /// </summary>
        private readonly IInventoryLogger _logger;

        /// <summary>
        /// Connects with the given credentials and returns one domain DTO holding one forest DTO,
        /// the forest of domainName; the customer ids are copied through unchanged. Directory
        /// failures are not caught here, except for the controller properties below.
        /// </summary>
        public AssetManagementDomainDTO GetRootDomain(string domainName, string username, string password, int customerI3D, int? customerSiteI3D)
        {
            // These credentials are used for every directory call made through domain and forest
            // below.
            var domainContext = new DirectoryContext(DirectoryContextType.Domain, domainName, username, password);

            var domain = Domain.GetDomain(domainContext);
            var assetDomain = new AssetManagementDomainDTO
            {
                CustomerI3D = customerI3D,
                CustomerSiteI3D = customerSiteI3D,
                DomainName = domain.Name,
                Forests = new List<AssetManagementADForestDTO>()
            };

            // ForestMode and DomainMode are cast straight to the DTO enums, so those enums must
            // share the numeric values of the System.DirectoryServices enums.
            var forest = domain.Forest;
            var assetForest = new AssetManagementADForestDTO
            {
                ForestName = forest.Name,
                ForestMode = (ADForestMode)forest.ForestMode,
                Domains = new List<AssetManagementADDomainDTO>(),
                Sites = new List<AssetManagementADSiteDTO>(),
                SiteLinks = new List<AssetManagementADSiteLinkDTO>(),
                Replications = new List<AssetManagementADReplicationDTO>(),
            };

            // Every domain of the forest gets its own DTO, not only the one named by domainName.
            foreach (Domain dom in forest.Domains)
            {
                var domainDto = new AssetManagementADDomainDTO
                {
                    DomainMode = (ADDomainMode)dom.DomainMode,
                    Name = dom.Name,
                    NetBiosName = dom.GetNetbiosName(),
                    DomainControllers = new List<AssetManagementADDomainControllerDTO>(),
                    Trusts = new List<AssetManagementADTrustDTO>()
                };

                var fieldInfo = typeof(Domain).GetField("domainModeLevel", BindingFlags.Instance | BindingFlags.NonPublic);

                // When DomainMode comes back as -1, the private domainModeLevel field of Domain is
                // read by reflection. A stored level of 7 maps to ADDomainMode.Level8; any other
                // level, or a value that is not an int, leaves -1 in the DTO.
                if ((int)domainDto.DomainMode == -1)
                {
                    var level = fieldInfo.GetValue(dom) as int?;

                    if (level == 7)
                    {
                        domainDto.DomainMode = ADDomainMode.Level8;
                    }
                }

                foreach (DomainController controller in dom.DomainControllers)
                {
                    // Inbound connections of every controller in every domain go into the single
                    // forest-level Replications list, so that list spans domains.
                    // ReplicationMinutes is always set to 15 and is not read from the connection.
                    foreach (ReplicationConnection replicationConnection in controller.InboundConnections)
                    {
                        assetForest.Replications.Add(new AssetManagementADReplicationDTO()
                        {
                            SourceServer = replicationConnection.SourceServer,
                            DestinationServer = replicationConnection.DestinationServer,
                            Name = replicationConnection.Name,
                            DataCompressionEnabled = replicationConnection.DataCompressionEnabled,
                            Enabled = replicationConnection.Enabled,
                            ReplicationMinutes = 15,
                            TransportType = (ADSiteLinkTransportType)replicationConnection.TransportType
                        });
                    }

                    // Empty-string defaults let a controller that can't be queried still be
                    // listed. The properties are read in order, so if SiteName throws, ServerName
                    // keeps its value while SiteName and ServerOS stay empty; the exception is
                    // swallowed.
                    string serverName = string.Empty;
                    string serverSiteName = string.Empty;
                    string serverOs = string.Empty;
                    try
                    {
                        serverName = controller.Name;
                        serverSiteName = controller.SiteName;
                        serverOs = controller.OSVersion;
                    }
                    catch
                    {
                    }

                    var newDomainController = new AssetManagementADDomainControllerDTO
                    {
                        ServerName = serverName,
                        SiteName = serverSiteName,
                        ServerOS = serverOs
                    };
                    domainDto.DomainControllers.Add(newDomainController);
                }

                // One trust DTO is made per relationship; the source and target names go into
                // Domain1 and Domain2.
                foreach (TrustRelationshipInformation trust in dom.GetAllTrustRelationships())
                {
                    var trustDto = new AssetManagementADTrustDTO
                    {
                        Type = trust.TrustType,
                        Domain1 = trust.SourceName,
                        Domain2 = trust.TargetName,
                        TrustDirection = trust.TrustDirection
                    };
                    domainDto.Trusts.Add(trustDto);
                }

                assetForest.Domains.Add(domainDto);
            }

            // Site links are gathered from every site, so a link joining two sites appears once
            // per site. The name check below keeps only the first copy, which makes the name the
            // identity of a link.
            var allSiteLinks = forest.Sites.Cast<ActiveDirectorySite>().SelectMany(x => x.SiteLinks.OfType<ActiveDirectorySiteLink>().ToList()).ToList();
            foreach (ActiveDirectorySiteLink linkObj in allSiteLinks)
            {
                if (!assetForest.SiteLinks.Any(x => x.Name == linkObj.Name))
                {
                    var link = linkObj;
                    // Sites holds the member site names joined with ", ", for example "A, B".
                    AssetManagementADSiteLinkDTO siteLink = new AssetManagementADSiteLinkDTO()
                    {
                        Name = link.Name,
                        Cost = link.Cost,
                        DataCompressionEnabled = link.DataCompressionEnabled,
                        NotificationEnabled = link.NotificationEnabled,
                        ReciprocalReplicationEnabled = link.ReciprocalReplicationEnabled,
                        ReplicationInterval = link.ReplicationInterval,
                        TransportType = (ADSiteLinkTransportType)link.TransportType,
                        Sites = string.Join(", ", link.Sites.OfType<ActiveDirectorySite>().Select(x => x.Name).ToList())
                    };
                    assetForest.SiteLinks.Add(siteLink);
                }
            }

            // Each site yields one DTO. Its bridgehead servers are flattened into one
            // comma-separated name string, and each subnet becomes a DTO whose Subnetz is the
            // subnet name.
            foreach (ActiveDirectorySite site in forest.Sites)
            {
                AssetManagementADSiteDTO assetSite = new AssetManagementADSiteDTO
                {
                    SiteName = site.Name,
                    BridgeHeadServerName = string.Join(", ", site.BridgeheadServers.OfType<DirectoryServer>().Select(x => x.Name)),
                    Subnets = new List<AssetManagementADSiteSubnetDTO>()
                };

                foreach (ActiveDirectorySubnet subnet in site.Subnets)
                {
                    AssetManagementADSiteSubnetDTO subnedDTO = new AssetManagementADSiteSubnetDTO
                    {
                        Subnetz = subnet.Name
                    };
                    assetSite.Subnets.Add(subnedDTO);
                }

                assetForest.Sites.Add(assetSite);
            }

            // Only one forest is ever added: the forest of the resolved domain.
            assetDomain.Forests.Add(assetForest);

            return assetDomain;
        }

        public ActiveDirectoryHelper(IInventoryLogger logger)
        {
            _logger = logger;
        }

        private string GetLdapPath(string domain, string orgUnit = "", string optional = "")
        {
            string ldap;

            try
            {
                if (domain.ToLower().StartsWith("ldap://"))
                {
                    domain = domain.Substring(7, domain.Length - 7);
                }

                var domainList = domain.Split('.');

                var dc = string.Empty;
                for (var i = 0; i < domainList.GetLength(0); i++)
                {
                    if (string.IsNullOrEmpty(dc))
                    {
                        dc += "dc=" + domainList[i];
                    }
                    else
                    {
                        dc += ",dc=" + domainList[i];
                    }
                }
                if (!string.IsNullOrWhiteSpace(orgUnit))
                {
                    var ou = "OU=" + orgUnit;
                    ldap = "LDAP://" + ou + "," + dc;
                }
                else
                {
                    ldap = "LDAP://" + domain;
                }

                if (!string.IsNullOrWhiteSpace(optional) && optional == "Volume")
                {
                    ldap = "LDAP://" + domain + "/CN=Volume,CN=Schema,CN=Configuration," + dc;
                }
                else if (!string.IsNullOrWhiteSpace(optional) && optional == "Security")
                {
                    ldap = "LDAP://" + domain + "/CN=ForeignSecurityPrincipals," + dc;
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal("Unexpected error with GetLDAPPath", ex);
                throw;
            }

            return ldap;
        }

        /// <summary>
        /// Returns the top-level entries of an OU tree under rootOu, or under domain when rootOu is
        /// blank. If both are blank it returns an empty list without touching the directory.
        /// </summary>
        public List<AssetManagementADOrganizationalUnitDTO> GetAllActiveDirectoryInformation(string rootOu, string domain, string username, string password)
        {
            _logger.Debug($"AD rootOu: {rootOu}");

            if (string.IsNullOrWhiteSpace(rootOu) && string.IsNullOrWhiteSpace(domain)) return new List<AssetManagementADOrganizationalUnitDTO>();

            rootOu = GetLdapPath(string.IsNullOrWhiteSpace(rootOu) ? domain : rootOu, "", "");

            _logger.Debug($"AD rootOu Ldap path: {rootOu}");

            try
            {
                ActiveDirectoryObjectClassReadHelper readerHelper = new ActiveDirectoryObjectClassReadHelper(rootOu, domain, username, password, _logger);

                // OUs must go first and without an existing tree. That call creates the top-level
                // list and is the only one allowed to fetch missing top-level entries. Each later
                // call attaches its objects to the same tree, and skips objects whose top-level
                // entry is absent.
                var adObjects = readerHelper.GetAllActiveDirectoryOrganizationUnit().Cast<object>().ToList();
                List<AssetManagementADOrganizationalUnitDTO> ous = AddObjectsToOrganizitionalUnitsTree(adObjects, readerHelper);
                var users = readerHelper.GetAllActiveDirectoryUsers().Cast<object>().ToList();
                AddObjectsToOrganizitionalUnitsTree(users, readerHelper, ous);
                var contacts = readerHelper.GetAllActiveDirectoryContacts().Cast<object>().ToList();
                AddObjectsToOrganizitionalUnitsTree(contacts, readerHelper, ous);
                var groups = readerHelper.GetAllActiveDirectoryGroups().Cast<object>().ToList();
                AddObjectsToOrganizitionalUnitsTree(groups, readerHelper, ous);
                var computers = readerHelper.GetAllActiveDirectoryComputers().Cast<object>().ToList();
                AddObjectsToOrganizitionalUnitsTree(computers, readerHelper, ous);
                var inetOrgPersons = readerHelper.GetAllActiveDirectoryInetOrgPersons().Cast<object>().ToList();
                AddObjectsToOrganizitionalUnitsTree(inetOrgPersons, readerHelper, ous);
                var volumes = readerHelper.GetAllActiveDirectoryVolumes().Cast<object>().ToList();
                AddObjectsToOrganizitionalUnitsTree(volumes, readerHelper, ous);
                var builtInDomains = readerHelper.GetAllActiveDirectoryBuiltInDomains().Cast<object>().ToList();
                AddObjectsToOrganizitionalUnitsTree(builtInDomains, readerHelper, ous);
                var foreignSecurityPrinicpals = readerHelper.GetAllActiveDirectoryForeignSecurityPrincipals().Cast<object>().ToList();
                AddObjectsToOrganizitionalUnitsTree(foreignSecurityPrinicpals, readerHelper, ous);

                return ous;
            }
            catch (Exception ex)
            {
                // Errors from the reader, or from tree building outside the per-object catch, are
                // logged and rethrown.
                _logger.Error("AD error:", ex);
                throw;
            }
        }

        /// <summary>
        /// Places each object under the OU chain taken from its distinguished name and returns the
        /// top-level list. With oldTree null it starts a new list and may fetch missing top-level
        /// entries through readerHelper. With oldTree given, that list is changed in place and
        /// returned.
        /// </summary>
        private List<AssetManagementADOrganizationalUnitDTO> AddObjectsToOrganizitionalUnitsTree(List<object> adUnits, ActiveDirectoryObjectClassReadHelper readerHelper, List<AssetManagementADOrganizationalUnitDTO> oldTree = null)
        {
            List<AssetManagementADOrganizationalUnitDTO> sortedAdOuList = oldTree;
            var shouldAddOus = false;

            if (oldTree == null)
            {
                sortedAdOuList = new List<AssetManagementADOrganizationalUnitDTO>();
                shouldAddOus = true;
            }

            if (adUnits == null) return sortedAdOuList;
            // Top-level entries already in the list whose CreatedDate is unset get the current
            // local time; nested OUs are not touched here.
            foreach (AssetManagementADOrganizationalUnitDTO item in sortedAdOuList)
            {
                if (item.CreatedDate == DateTime.MinValue)
                {
                    item.CreatedDate = DateTime.Now;
                }
            }

            var adOuToSortList = new List<Tuple<List<string>, object>>();

            // The first element alone decides whether the whole batch is treated as OUs, so a list
            // must hold one kind of object. An empty list yields no work.
            bool isOu = adUnits.FirstOrDefault() is AssetManagementADOrganizationalUnitDTO;

            foreach (object adUnit in adUnits)
            {
                string distinguishedName = GetDistinguishedNameFromAdUnit(adUnit);

                if (distinguishedName == null)
                {
                    continue;
                }
                var adOuToSort = GetOrganizationUnitsSeperated(distinguishedName);
                if (adOuToSort.Count == 0)
                {
                    continue;
                }

                // For a non-OU object the last chain entry is its own DN, so dropping it leaves
                // the chain ending at the containing OU. An OU keeps its own DN as the last entry,
                // which tells AddOuToParentOu where to attach it. For example,
                // "CN=John,OU=Sales,DC=corp,DC=local" becomes ["DC=corp,DC=local",
                // "OU=Sales,DC=corp,DC=local"].
                if (!isOu)
                {
                    string lastElement = adOuToSort.LastOrDefault();
                    adOuToSort.Remove(lastElement);
                }

                adOuToSortList.Add(new Tuple<List<string>, object>(adOuToSort, adUnit));
            }

            // Shorter chains come first, so parent OUs are attached before their children and are
            // then found in the tree instead of being fetched again.
            adOuToSortList = adOuToSortList.OrderBy(x => x.Item1.Count).ToList();

            foreach (var ouToSort in adOuToSortList)
            {
                // An exception for one object, from a directory read or an unhandled type, is
                // swallowed, and only that object is left out.
                try
                {
                    if (ouToSort.Item1.Count == 0)
                    {
                        continue;
                    }

                    // A one-entry chain means the object sits directly at a top-level DN. An OU
                    // DTO here becomes a new top-level entry; any other object is not placed.
                    if (ouToSort.Item1.Count == 1)
                    {
                        if (ouToSort.Item2 is AssetManagementADOrganizationalUnitDTO heighestAdOu)
                        {
                            sortedAdOuList.Add(heighestAdOu);
                        }
                        continue;
                    }

                    // The first chain entry is matched case-insensitively against the
                    // DistinguishedName of top-level entries only.
                    var parent = sortedAdOuList.FirstOrDefault(x => x.DistinguishedName?.ToLower() == ouToSort.Item1.FirstOrDefault()?.ToLower());

                    if (parent == null)
                    {
                        if (shouldAddOus)
                        {
                            // The missing top-level entry is read from the directory and appended
                            // by a recursive call that uses sortedAdOuList as oldTree, and then
                            // the lookup is repeated. A null read makes
                            // GetDistinguishedNameFromAdUnit throw, and the catch below skips the
                            // object.
                            var ou = readerHelper.GetSpecificActiveDirectoryOrganizationUnit(ouToSort.Item1.FirstOrDefault());

                            AddObjectsToOrganizitionalUnitsTree(new List<object> { ou }, readerHelper, sortedAdOuList);

                            parent = sortedAdOuList.FirstOrDefault(x => x.DistinguishedName?.ToLower() == ouToSort.Item1.FirstOrDefault()?.ToLower());
                        }

                        if (parent == null)
                        {
                            continue;
                        }
                    }

                    // The matched top-level entry is removed, and the rest of the chain is walked
                    // from parent.
                    ouToSort.Item1.Remove(ouToSort.Item1.FirstOrDefault());
                    AddOuToParentOu(parent, ouToSort, readerHelper);
                }
                catch
                {
                    // ignore
                }
            }

            return sortedAdOuList;
        }

        /// <summary>
        /// Returns the distinguished name of each supported DTO type; the property spelling differs
        /// by type. Null or any other type throws.
        /// </summary>
        private string GetDistinguishedNameFromAdUnit(object adUnit)
        {
            switch (adUnit)
            {
                case AssetManagementADOrganizationalUnitDTO ou:
                    return ou.DistinguishedName;

                case AssetManagementADUserDTO user:
                    return user.Distinguishedname;

                case AssetManagementADContactDTO contact:
                    return contact.Distinguishedname;

                case AssetManagementADGroupDTO group:
                    return group.DistinguishedName;

                case AssetManagementADComputerDTO computer:
                    return computer.DistinguishedName;

                case AssetManagementADInetOrgPersonDTO inetOrgPerson:
                    return inetOrgPerson.Distinguishedname;

                case AssetManagementADVolumeDTO volume:
                    return volume.Distinguishedname;

                case AssetManagementADBuiltInDomainDTO builtInDomain:
                    return builtInDomain.Distinguishedname;

                case AssetManagementADForeignSecurityPrincipalDTO foreignSecurityPrincipal:
                    return foreignSecurityPrincipal.Distinguishedname;

                default:
                    throw new Exception("Ad Unit not handeld");
            }
        }

        /// <summary>
        /// Walks the remaining chain one level per recursive call, consuming the list in ouToSort.
        /// It attaches the object when the chain is empty (non-OU objects) or holds only the OU's
        /// own DN. Otherwise it descends into the child OU named by the next entry. An absent child
        /// is read through readerHelper and added to parent first; if that read returns null, the
        /// object is dropped without notice.
        /// </summary>
        private void AddOuToParentOu(AssetManagementADOrganizationalUnitDTO parent, Tuple<List<string>, object> ouToSort, ActiveDirectoryObjectClassReadHelper readerHelper)
        {
            if (parent == null) return;

            if (ouToSort.Item1.Count == 0 || ouToSort.Item1.Count == 1 && ouToSort.Item2 is AssetManagementADOrganizationalUnitDTO)
            {
                AddObjectToOrganizinionalUnit(ouToSort.Item2, parent);
                return;
            }

            AssetManagementADOrganizationalUnitDTO temp;
            string nextTreeElement = ouToSort.Item1.FirstOrDefault();
            var childOrg = parent.OrganizationalUnits?.FirstOrDefault(x => x.DistinguishedName?.ToLower() == nextTreeElement?.ToLower());

            if (childOrg == null)
            {
                AssetManagementADOrganizationalUnitDTO createdOu = readerHelper.GetSpecificActiveDirectoryOrganizationUnit(nextTreeElement);
                if (createdOu == null) return;
                parent.OrganizationalUnits = parent.OrganizationalUnits ?? new List<AssetManagementADOrganizationalUnitDTO>();
                parent.OrganizationalUnits.Add(createdOu);

                // childOrg becomes the entry found by the created OU's DN; if none matches, the
                // object is dropped.
                temp = parent.OrganizationalUnits?.FirstOrDefault(x => x.DistinguishedName?.ToLower() == createdOu.DistinguishedName?.ToLower());
                if (temp == null) return;
                childOrg = temp;
            }

            ouToSort.Item1.Remove(nextTreeElement);
            AddOuToParentOu(childOrg, ouToSort, readerHelper);
        }

        /// <summary>
        /// Adds the object to the parent list that matches its type, creating the list on first
        /// use. No duplicate check is made, and an unknown type throws.
        /// </summary>
        private void AddObjectToOrganizinionalUnit(object adObjectToAdd, AssetManagementADOrganizationalUnitDTO parent)
        {
            switch (adObjectToAdd)
            {
                case AssetManagementADOrganizationalUnitDTO ou:
                    if (parent.OrganizationalUnits == null) parent.OrganizationalUnits = new List<AssetManagementADOrganizationalUnitDTO>();
                    parent.OrganizationalUnits.Add(ou);
                    break;

                case AssetManagementADUserDTO user:
                    if (parent.ADUsers == null) parent.ADUsers = new List<AssetManagementADUserDTO>();
                    parent.ADUsers.Add(user);
                    break;

                case AssetManagementADContactDTO contact:
                    if (parent.ADContacts == null) parent.ADContacts = new List<AssetManagementADContactDTO>();
                    parent.ADContacts.Add(contact);
                    break;

                case AssetManagementADGroupDTO group:
                    if (parent.ADGroups == null) parent.ADGroups = new List<AssetManagementADGroupDTO>();
                    parent.ADGroups.Add(group);
                    break;

                case AssetManagementADComputerDTO computer:
                    if (parent.ADComputers == null) parent.ADComputers = new List<AssetManagementADComputerDTO>();
                    parent.ADComputers.Add(computer);
                    break;

                case AssetManagementADInetOrgPersonDTO inetOrgPerson:
                    if (parent.ADInetOrgPersons == null) parent.ADInetOrgPersons = new List<AssetManagementADInetOrgPersonDTO>();
                    parent.ADInetOrgPersons.Add(inetOrgPerson);
                    break;

                case AssetManagementADBuiltInDomainDTO builtInDomain:
                    if (parent.ADBuiltInDomains == null) parent.ADBuiltInDomains = new List<AssetManagementADBuiltInDomainDTO>();
                    parent.ADBuiltInDomains.Add(builtInDomain);
                    break;

                case AssetManagementADVolumeDTO volume:
                    if (parent.ADVolumes == null) parent.ADVolumes = new List<AssetManagementADVolumeDTO>();
                    parent.ADVolumes.Add(volume);
                    break;

                case AssetManagementADForeignSecurityPrincipalDTO foreignSecurityPrincipal:
                    if (parent.ADForeignSecurityPrincipals == null) parent.ADForeignSecurityPrincipals = new List<AssetManagementADForeignSecurityPrincipalDTO>();
                    parent.ADForeignSecurityPrincipals.Add(foreignSecurityPrincipal);
                    break;

                default:
                    throw new Exception("Ad type not handeld");
            }
        }

        /// <summary>
        /// Splitts an OU String like: OU=Organization\0A Foo,OU=dasd-sdd. into a string[] { "OU=Organization\0A Foo", "OU=dasd-sdd." }
        /// </summary>
        /// <param name="ouString"></param>
        /// <returns></returns>
        private string[] SplittOuString(string ouString)
        {
            var retVal = new List<string>();
            if (ouString == null)
            {
                return retVal.ToArray();
            }

            // Splitting on every comma also splits escaped commas. A piece ending in a backslash
            // lost its comma, so the comma is put back before RemoveLdapEscapeCharacter runs on
            // each piece. Empty pieces, as from ",,", are dropped.
            var firstSplit = ouString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(x =>
            {
                if (x.EndsWith("\\"))
                {
                    return x + ",";
                }

                return x;
            }).Select(x => x.RemoveLdapEscapeCharacter()).ToArray();

            for (int i = 0; i < firstSplit.Length; i++)
            {
                string y = firstSplit[i];

                // A piece that still ends with a comma is joined to the following piece,
                // repeatedly, so an escaped value becomes one element again; i moves past the
                // pieces consumed.
                while ((y?.EndsWith(",") ?? false) && (i + 1) < firstSplit.Length)
                {
                    y = y + firstSplit[i + 1];
                    i++;
                }
                retVal.Add(y);
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// Turns a DN into the cumulative DNs from the domain root down to the object. For example,
        /// "CN=John,OU=Sales,DC=corp,DC=local" yields ["DC=corp,DC=local",
        /// "OU=Sales,DC=corp,DC=local", "CN=John,OU=Sales,DC=corp,DC=local"].
        /// </summary>
        private List<string> GetOrganizationUnitsSeperated(string adouString)
        {
            var retVal = new List<string>();

            // The case-sensitive split on "DC=" and ",DC=" leaves the OU/CN part as the first
            // piece and the domain labels after it; the example gives ["CN=John,OU=Sales", "corp",
            // "local"]. A DN that starts with DC= gives an empty first piece.
            var splitted = adouString.Split(new string[] { "DC=", ",DC=" }, StringSplitOptions.None);

            var ouString = new string[0];
            var dcString = splitted.FirstOrDefault();
            if (dcString != null)
            {
                if (dcString.Contains("OU") || dcString.Contains("CN"))
                {
                    ouString = this.SplittOuString(splitted[0]);

                    // The first piece is cleared so that only domain labels remain for the join
                    // below.
                    splitted[0] = null;
                }
            }

            // Rejoins the non-blank labels as "DC=corp,DC=local". A first piece containing neither
            // "OU" nor "CN" is joined as a label too.
            var domainController = "DC=" + string.Join(",DC=", splitted.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray()).RemoveLdapEscapeCharacter();

            foreach (string x in ouString)
            {
                var colonSplitted = x.Split('=');
                for (int i = 0; i < colonSplitted.Length; i++)
                {
                    if (colonSplitted[i].Equals("LDAP://OU") || colonSplitted[i].Equals("LDAP://CN"))
                    {
                        var t = x.Substring(7, x.Length - 7);
                        retVal.Add(t);
                    }
                    else if (colonSplitted[i].Equals("OU") || colonSplitted[i].Equals("CN"))
                    {
                        retVal.Add(x);
                    }
                }
            }

            retVal.Add(domainController);
            // After reversing, the list runs root first: ["DC=corp,DC=local", "OU=Sales",
            // "CN=John"].
            retVal.Reverse();

            // Each entry gets every entry before it appended, nearest first. Walking i downward
            // leaves lower entries unchanged until their own turn, so "CN=John" becomes
            // "CN=John,OU=Sales,DC=corp,DC=local" and "OU=Sales" becomes
            // "OU=Sales,DC=corp,DC=local".
            for (var i = retVal.Count - 1; i >= 0; i--)
            {
                for (var j = i - 1; j >= 0; j--)
                {
                    retVal[i] = retVal[i] + "," + retVal[j];
                }
            }

            return retVal;
        }
    }
}
