using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.DataObjects.Enums;
using DocuBoard.Inventory.Common;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Threading;

namespace DocuBoard.BL.ActiveDirectory
{
    public partial class ActiveDirectoryService
    {
        /// <summary>
        /// The unit's own properties, without its children.
        /// </summary>
        private AssetManagementADOrganizationalUnitDTO GetPropertiesDetailsForAdOrganizationalUnit(DirectoryEntry de, IProgress<string> progress)
        {
            var name = de.TryGetValue<string>(PropertyNameConst.Name);
            progress.Report(name);
            byte[] guid = DocuBoard.Inventory.Common.ConverterExtensions.TryGetValue<byte[]>(de, PropertyNameConst.Objectguid);
            var unit = new AssetManagementADOrganizationalUnitDTO
            {
                Name = name,
                Ou = de.TryGetValue<string>("ou"),
                Description = de.TryGetValue<string>(PropertyNameConst.Description),
                DistinguishedName = de.TryGetValue<string>(PropertyNameConst.Distinguishedname),
                Objectcategory = de.TryGetValue<string>(PropertyNameConst.Objectcategory),
                Objectguid = Convert.ToString(guid != null ? new Guid(guid) : Guid.Empty),
                InstanceType = Convert.ToString(de.Properties[PropertyNameConst.Instancetype].Value),
                WhenCreated = de.TryGetValue<string>(PropertyNameConst.WhenCreated),
                WhenChanged = de.TryGetValue<string>(PropertyNameConst.WhenChanged),
                Usncreated = PropertyNameConst.UsnPrefix + ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Usncreated].Value).ToString(PropertyNameConst.Format),
                Usnchanged = PropertyNameConst.UsnPrefix + ConvertLargeIntegerToLong(de.Properties[PropertyNameConst.Usnchanged].Value).ToString(PropertyNameConst.Format)
            };
            var classes = de.Properties[PropertyNameConst.Objectclass].Value;
            unit.ObjectClass = classes is object[] values ? string.Join(PropertyNameConst.Separator, values) : Convert.ToString(classes);
            if (DateTime.TryParse(unit.WhenCreated, out DateTime created))
            {
                unit.CreatedDate = created;
            }

            return unit;
        }

        /// <summary>
        /// The unit of directoryEntry with the entries found below it (collectedResult), sorted into
        /// the lists of their object classes. Users and groups are read as the domain-wide reads
        /// read them, one level below the unit.
        /// </summary>
        private AssetManagementADOrganizationalUnitDTO GetListOfAdComponentByAdTypeAsync(AdTypesEnum adType, SearchResultCollection collectedResult, DirectoryEntry directoryEntry, IProgress<string> progress, CancellationToken token)
        {
            var unit = GetPropertiesDetailsForAdOrganizationalUnit(directoryEntry, progress);
            var entries = collectedResult.Cast<SearchResult>().Select(x => x.GetDirectoryEntry()).ToList();
            List<DirectoryEntry> OfClass(string objectClass) => entries.Where(x => x.Properties[PropertyNameConst.Objectclass].Contains(objectClass)).ToList();

            token.ThrowIfCancellationRequested();
            using (var users = new DirectorySearcher(directoryEntry, "(&(objectCategory=person)(objectClass=user)(!(objectClass=inetOrgPerson)))", null, SearchScope.OneLevel) { PageSize = int.MaxValue })
            {
                unit.ADUsers = GetListOfActiveDirectoryUserInfo(users);
            }

            using (var groups = new DirectorySearcher(directoryEntry, "(objectClass=group)", null, SearchScope.OneLevel) { PageSize = int.MaxValue })
            {
                unit.ADGroups = GetListOfActiveDirectoryGroupInfo(groups, progress);
            }

            unit.ADComputers = OfClass("computer").Select(x => new AssetManagementADComputerDTO { Name = Value(x, PropertyNameConst.Name), Cn = Value(x, PropertyNameConst.Cn), DistinguishedName = Value(x, PropertyNameConst.Distinguishedname), Objectguid = x.Guid.ToString() }).ToList();
            unit.ADContacts = OfClass("contact").Select(x => new AssetManagementADContactDTO { Name = Value(x, PropertyNameConst.Name), Cn = Value(x, PropertyNameConst.Cn), Distinguishedname = Value(x, PropertyNameConst.Distinguishedname), Objectclass = PropertyNameConst.ContactObjClass, Objectguid = x.Guid.ToString() }).ToList();
            unit.ADInetOrgPersons = OfClass("inetOrgPerson").Select(x => new AssetManagementADInetOrgPersonDTO { Name = Value(x, PropertyNameConst.Name), Cn = Value(x, PropertyNameConst.Cn), Distinguishedname = Value(x, PropertyNameConst.Distinguishedname), Objectclass = "inetOrgPerson", Objectguid = x.Guid.ToString() }).ToList();
            unit.ADForeignSecurityPrincipals = OfClass("foreignSecurityPrincipal").Select(x => new AssetManagementADForeignSecurityPrincipalDTO { Name = Value(x, PropertyNameConst.Name), Cn = Value(x, PropertyNameConst.Cn), Distinguishedname = Value(x, PropertyNameConst.Distinguishedname), Objectclass = "foreignSecurityPrincipal", Objectguid = x.Guid.ToString() }).ToList();
            unit.ADBuiltInDomains = OfClass("builtinDomain").Select(x => new AssetManagementADBuiltInDomainDTO { Name = Value(x, PropertyNameConst.Name), Cn = Value(x, PropertyNameConst.Cn), Distinguishedname = Value(x, PropertyNameConst.Distinguishedname), Objectclass = "builtinDomain", Objectguid = x.Guid.ToString() }).ToList();
            unit.ADVolumes = OfClass("volume").Select(x => new AssetManagementADVolumeDTO { Name = Value(x, PropertyNameConst.Name), Cn = Value(x, PropertyNameConst.Cn), Distinguishedname = Value(x, PropertyNameConst.Distinguishedname), Objectclass = "volume", Objectguid = x.Guid.ToString() }).ToList();
            return unit;
        }

        private static string Value(DirectoryEntry entry, string property) => entry.TryGetValue<string>(property);
    }
}
