/*
 * Wraps a deployable package version for binding and data-contract serialization, and supplies the
 * ordering rules used to pick the newest version. The DTO constructor copies the service values,
 * and the Version, PackageID and Architecture setters keep the two display strings with
 * architecture in step. Every comparison funnels into CompareTo(VersionViewModel), which tries
 * System.Version ordering, then a dot-separated numeric fallback, then I3D, and turns any failure
 * into 0. The static helpers build on these rules to find the latest version in a list, the latest
 * installed one on a device, or a descending order that mixes parsable and unparsable versions.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using DocuBoard.Common.Extensions;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Data.Extensions;
using DevExpress.Mvvm.Native;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Data.WebServices.Monitoring;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.Logging;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.Version
{
    /// <summary>
    /// Comparer&lt;VersionViewModel&gt;.Default picks the generic CompareTo below, so LINQ ordering
    /// on the object itself follows these version rules.
    /// </summary>
    [DataContract]
    public class VersionViewModel : PropertyChangedBase, IComparable, IComparable<VersionViewModel>, IComparable<AssetManagementApplicationDTO>
    {


        /// <summary>
        /// Konstruktor ViewModel-Objekt aus Data-Object
        /// </summary>
        /// <param name="deployablePackageVersionDTO">
        /// DataObject der Paketversion
        /// </param>
        public VersionViewModel(DeployablePackageVersionDTO deployablePackageVersionDTO)
        {
            // Property setters run here, so each assignment raises its change notification;
            // Version and PackageID also rebuild their display strings with whatever Architecture
            // holds at that moment.
            Version = deployablePackageVersionDTO.Version;
            PackageID = deployablePackageVersionDTO.PackageID;
            I3D = deployablePackageVersionDTO.I3D;
            PackageI3D = deployablePackageVersionDTO.PackageI3D;
            CreatedAt = deployablePackageVersionDTO.CreatedAt;
            ChangedAt = deployablePackageVersionDTO.ChangedAt;
            EncryptedFileName = deployablePackageVersionDTO.EncryptedFileName;
            EncryptedFilePassword = deployablePackageVersionDTO.EncryptedFilePassword;
            TestedOperatingSystems = deployablePackageVersionDTO.TestedOperatingSystems;
            ValidateInformations = deployablePackageVersionDTO.ValidateInformations;
            VersionPortalI3D = deployablePackageVersionDTO.PortalI3D;
            // Architecture is assigned last, and its setter rebuilds both display strings, so they
            // end up reflecting the final Version, PackageID and architecture together.
            Architecture = deployablePackageVersionDTO.Architecture;
        }

        /// <summary>
        /// Leaves all strings null and Architecture at its default; the display strings stay null
        /// until one of the three source setters runs.
        /// </summary>
        public VersionViewModel()
        {

        }

        private DateTime _changedAt;

        private EmployeePreviewDTO _changedBy;

        private DateTime _createdAt;

        private EmployeePreviewDTO _createdBy;

        private int _i3D;

        private bool? _isAvailable;

        private int _packageI3D;

        private string _packageID;
        
        private string _version;

        private DeployableVersionArchitecture _architecture;

        private string _versionWithArchitecture;

        private string _packageIdWithArchitecture;

        [DataMember]
        public string Version
        {
            get => _version;
            set
            {
                // The derived string is rebuilt after every assignment, even when Set finds the
                // value unchanged.
                Set(ref _version, value);
                UpdateVersionWithArchitecture();
            }
        }


        [DataMember]
        public string PackageID
        {
            get => _packageID;
            set
            {
                // Same pattern as Version: PackageIdWithArchitecture follows every assignment.
                Set(ref _packageID, value);
                UpdatePackageIdWithArchitecture();
            }
        }

        [DataMember]
        public int I3D
        {
            get => _i3D;
            set => Set(ref _i3D, value);
        }

        [DataMember]
        public int PackageI3D
        {
            get => _packageI3D;
            set => Set(ref _packageI3D, value);
        }

        [DataMember]
        public EmployeePreviewDTO CreatedBy
        {
            get => _createdBy;
            set => Set(ref _createdBy, value);
        }

        [DataMember]
        public DateTime CreatedAt
        {
            get => _createdAt;
            set => Set(ref _createdAt, value);
        }

        [DataMember]
        public EmployeePreviewDTO ChangedBy
        {
            get => _changedBy;
            set => Set(ref _changedBy, value);
        }

        [DataMember]
        public DateTime ChangedAt
        {
            get => _changedAt;
            set => Set(ref _changedAt, value);
        }

        [DataMember]
        public bool? IsAvailable
        {
            get => _isAvailable;
            set => Set(ref _isAvailable, value);
        }

        [DataMember]
        public string EncryptedFileName { get; set; }

        [DataMember]
        public string EncryptedFilePassword { get; set; }

        [DataMember]
        public List<PackageTestedOperatingSystemDTO> TestedOperatingSystems { get; set; }

        [DataMember]
        public List<PackageSoftwareValidateInformationDTO> ValidateInformations { get; set; }

        /// <summary>
        /// Publicly get-only; in code only the DTO constructor sets it.
        /// </summary>
        [DataMember]
        public int? VersionPortalI3D { get; private set; }

        [DataMember]
        public DeployableVersionArchitecture Architecture
        {
            get => _architecture;
            set
            {
                // Assigned directly without Set, so no notification is raised for Architecture
                // itself; only the two derived strings notify when they are rebuilt.
                _architecture = value;
                UpdateVersionWithArchitecture();
                UpdatePackageIdWithArchitecture();
            }
        }

        /// <summary>
        /// Computed by UpdateVersionWithArchitecture; a value set from outside lasts only until
        /// Version or Architecture changes next.
        /// </summary>
        [DataMember]
        public string VersionWithArchitecture
        {
            get => _versionWithArchitecture;
            set => Set(ref _versionWithArchitecture, value);
        }

        [DataMember]
        public string PackageIdWithArchitecture
        {
            get => _packageIdWithArchitecture;
            set => Set(ref _packageIdWithArchitecture, value);
        }


        /// <summary>
        /// Anything that is not a VersionViewModel becomes null and therefore compares as greater
        /// (1).
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo(obj as VersionViewModel);
        }

        /// <summary>
        /// Vergleich mit der Version einer installierten Anwendung
        /// </summary>
        public int CompareTo(AssetManagementApplicationDTO other)
        {
            // Builds a temporary version from the installed application: Is64Bit selects X64 or
            // X86, DisplayName goes into PackageID, and I3D keeps its default, so the I3D fallback
            // compares against that default. other must not be null, because it is read before the
            // guarded comparison.
            return CompareTo(new VersionViewModel(new DeployablePackageVersionDTO
            {
                Architecture = other.Is64Bit ? DeployableVersionArchitecture.X64 : DeployableVersionArchitecture.X86,
                Version = other.Version,
                PackageID = other.DisplayName
            }));
        }

        /// <summary>
        ///     Vergleicht zwei Versionen miteinander
        /// </summary>
        public int CompareTo(VersionViewModel other)
        {
            try
            {
                // A missing other ranks this instance higher.
                if (other == null)
                    return 1;

                try
                {
                    // Case-insensitive equality of the raw strings returns 0 before any parsing; a
                    // null Version throws here and lands in the inner catch.
                    if (Version.Equals(other.Version, StringComparison.OrdinalIgnoreCase))
                    {
                        return 0;
                    }

                    // Components compare numerically, so "1.10" against "1.9" gives 1; strings
                    // that System.Version cannot parse throw and move to the fallback below.
                    if (new System.Version(Version) < new System.Version(other.Version))
                    {
                        return -1;
                    }

                    return 1;
                }
                catch
                {
                    // The dot-split fallback only applies when both strings contain a space;
                    // otherwise the order falls through to I3D.
                    Regex rgx = new Regex(" ");

                    if (rgx.IsMatch(Version) && rgx.IsMatch(other.Version))
                    {
                        // Parts are split on dots and blank parts dropped; each part must convert
                        // to an int, otherwise the exception reaches the outer catch and the
                        // result is 0.
                        var currentVersion = Version.Split(Convert.ToChar(".")).Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
                        var otherVersion = other.Version.Split(Convert.ToChar(".")).Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
                        int minLength = currentVersion.Length < otherVersion.Length ? currentVersion.Length : otherVersion.Length;
                        for (int a = 0; a < minLength; a++)
                        {
                            if (!otherVersion.IsValidIndex(a) || !currentVersion.IsValidIndex(a))
                            {
                                break;
                            }

                            if (Convert.ToInt32(currentVersion[a]) < Convert.ToInt32(otherVersion[a]))
                            {
                                return -1;
                            }

                            if (Convert.ToInt32(currentVersion[a]) > Convert.ToInt32(otherVersion[a]))
                            {
                                return 1;
                            }
                        }

                        // With an equal shared prefix the longer list wins: [1,2,5] against [1,2]
                        // gives 1, while the reverse and equal lengths both give -1, so this path
                        // never returns 0.
                        if (currentVersion.Length > otherVersion.Length)
                        {
                            return 1;
                        }

                        return -1;
                    }

                    // Last resort: order by I3D, e.g. I3D 12 against 7 gives 1, and equal I3D
                    // values give 0.
                    if (I3D == other.I3D)
                    {
                        return 0;
                    }

                    if (I3D > other.I3D)
                    {
                        return 1;
                    }

                    return -1;
                }
            }
            catch
            {
                // Any failure in the steps above, such as a null Version reaching the Regex or a
                // non-numeric part, is reported as equal.
                return 0;
            }
        }

        private void UpdatePackageIdWithArchitecture()
        {
            // Produces " (", the readable architecture, ") - " and then PackageID; a null
            // PackageID leaves just the prefix.
            PackageIdWithArchitecture = $" ({Architecture.ToReadableString()}) - " + PackageID;
        }

        private void UpdateVersionWithArchitecture()
        {
            // Same prefix, then Version followed by a closing " ) " suffix.
            VersionWithArchitecture = $" ({Architecture.ToReadableString()}) - " + Version + " ) ";
        }

        /// <summary>
        /// Returns null for an empty list; versions itself and its elements must not be null, since
        /// the loop reads each Version directly.
        /// </summary>
        public static VersionViewModel GetLatestVersion(List<VersionViewModel> versions)
        {
            List<Tuple<System.Version, VersionViewModel>> versionList = new();
            List<VersionViewModel> otherVersions = new();
            foreach (VersionViewModel version in versions)
            {
                // TryParse leaves parsedVersion null on failure, including for a null Version,
                // which sends the entry to the string group.
                System.Version.TryParse(version.Version, out var parsedVersion);
                if (parsedVersion == null)
                {
                    otherVersions.Add(version);
                }
                else
                {
                    versionList.Add(new Tuple<System.Version, VersionViewModel>(parsedVersion, version));
                }
            }
            // Parsed entries rank by System.Version value, so "10.0" beats "9.5" here.
            var latestSystemVersion = versionList.OrderByDescending(x => x.Item1).Select(x => x.Item2).FirstOrDefault(); // We need the full object
            // Unparsable entries rank by their raw strings with the default string comparer.
            var latestStringVersion = otherVersions.OrderByDescending(x => x?.Version).FirstOrDefault();
            // The final choice between the two winners compares Version strings, not parsed
            // values: a parsed "10.0" and an unparsed "9 beta" yield "9 beta" because "9" sorts
            // after "1". A null winner from an empty group sorts last in descending order, so the
            // other group's winner is returned, and two empty groups give null.
            var latestVersion = new List<VersionViewModel>{ latestSystemVersion, latestStringVersion }.OrderByDescending(x => x?.Version).FirstOrDefault(); // We can't parse correctly -> take string as reference
            return latestVersion;
        }


        /// <summary>
        /// True only when CompareTo yields exactly 1; equal versions, lower ones and failed
        /// comparisons (0) all give false. greaterVersion must be non-null, while a null
        /// lowerEqualVersion gives true.
        /// </summary>
        public static bool IsVersionGreater(VersionViewModel greaterVersion, VersionViewModel lowerEqualVersion)
        {
            var comparedVersion = greaterVersion.CompareTo(lowerEqualVersion);
            return comparedVersion == 1;
        }

        /// <summary>
        /// Returns the latest version
        /// </summary>
        /// <param name="deploymentListViewModel"></param>
        /// <param name="versionPackageI3D"></param>
        /// <returns></returns>
        public static VersionViewModel GetDeviceLatestVersion(DeploymentDevice deploymentListViewModel, int versionPackageI3D)
        {
            VersionViewModel latestInstalledVersion = null;
            // A null device or a null installed list yields an empty list, and the method then
            // returns null; only versions with the matching PackageI3D are considered.
            var installedVersions = deploymentListViewModel?.InstalledPackageVersions?.Where(x => x.PackageI3D == versionPackageI3D).ToList() ?? new List<VersionViewModel>();
            try
            {
                // Orders with the object's own CompareTo; the sort runs lazily inside
                // FirstOrDefault, so any failure while ordering surfaces inside this try.
                latestInstalledVersion = installedVersions.OrderByDescending(x => x).FirstOrDefault();
            }
            catch (SystemException)
            {
                // Any SystemException raised while ordering falls back to the entry with the
                // highest I3D.
                latestInstalledVersion = installedVersions.OrderByDescending(x => x.I3D).FirstOrDefault(); // orders by I3D if the List couldn't be ordered
            }
            catch (Exception exception)
            {
                // Other exceptions are only logged, leaving the result null.
                DocuBoardLogging.DocuBoardUiLogger.Error(exception.Message, exception);
            }

            return latestInstalledVersion;
        }

        public static List<VersionViewModel> OrderByVersionDescending(IList<VersionViewModel> versions)
        {
            // A null list is passed through as null rather than turned into an empty list.
            if (versions == null)
            {
                return null;
            }

            // tempVersion only receives the TryParse output and is never read.
            System.Version tempVersion = null;
            
            // Entries whose Version parses as System.Version form the main list, which is then
            // ordered newest first by parsed value.
            List<VersionViewModel> validSystemVersions = versions
                .Where(x => System.Version.TryParse(x.Version, out tempVersion))
                .ToList();

            List<VersionViewModel> orderedSystemVersions = validSystemVersions
                .OrderByDescending(x => new System.Version(x.Version))
                .ToList();

            // The remaining entries, found by their absence from the parsed list, are taken in
            // descending I3D order.
            var nonSystemVersions =
                versions
                    .Where(x => !validSystemVersions.Contains(x))
                    .OrderByDescending(x => x.I3D);

            // Each leftover entry goes into the ordered list through the AddSorted extension keyed
            // on I3D, so where it lands depends on that extension and on the I3D values rather
            // than on version numbers.
            nonSystemVersions.ForEach(x => orderedSystemVersions.AddSorted(x, f => f.I3D));

            return orderedSystemVersions;
        }
    }
}
