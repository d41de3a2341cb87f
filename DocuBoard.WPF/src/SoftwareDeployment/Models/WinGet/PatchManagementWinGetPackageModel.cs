/*
 * Wraps a WinGet package record as a selectable entry, raising change notifications through
 * Caliburn.Micro's Set for each property. The constructor selects the first listed version. When
 * there are none, it creates a placeholder version whose text is the localized latest-version
 * string. IsNotStorePackage is true only when a real listed version was chosen rather than that
 * placeholder.
 */
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.WinGet;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.SoftwareDeployment.Models.WinGet
{
    public class PatchManagementWinGetPackageModel : PropertyChangedBase
    {
        private WinGetPackageDTO _package;
        private WinGetPackageVersionDTO _selectedVersion;
        private bool _isSelected;
        private bool _isNotStorePackage;
        private bool _alreadySelected;
        
        public WinGetPackageDTO Package
        {
            get { return _package; }
            set { Set(ref _package, value); }
        }

        public WinGetPackageVersionDTO SelectedVersion
        {
            get { return _selectedVersion; }
            set
            {
                // Once a version is held, null assignments are ignored, so clearing a binding
                // keeps the previous version. Null is accepted only while nothing is selected yet.
                if (value == null && _selectedVersion != null)
                {
                    return;
                }
                Set(ref _selectedVersion, value);
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { Set(ref _isSelected, value); }
        }

        public bool IsNotStorePackage
        {
            get { return _isNotStorePackage; }
            set { Set(ref _isNotStorePackage, value); }
        }

        public bool AlreadySelected
        {
            get { return _alreadySelected; }
            set { Set(ref _alreadySelected, value); }
        }

        public PatchManagementWinGetPackageModel(WinGetPackageDTO package)
        {
            Package = package;
            // EmptyIfNull lets a null Versions list fall through to the placeholder instead of
            // throwing.
            SelectedVersion = package.Versions.EmptyIfNull().Any()
                ? package.Versions[0]
                : new WinGetPackageVersionDTO { Version = LocalizedStrings.WinGetCatalog_LatestVersion };
            IsNotStorePackage = SelectedVersion.Version != LocalizedStrings.WinGetCatalog_LatestVersion;
            IsSelected = false;
        }
    }
}
