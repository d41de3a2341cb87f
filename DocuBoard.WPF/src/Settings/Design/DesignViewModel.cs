/*
 * Settings page for picking the visual theme. The constructor fills Themes from the theme
 * manager's list and preselects the active theme. The user then changes SelectedTheme through
 * binding. AcceptChanges first saves a DesignSetting holding that name, then applies the theme
 * when one is selected, and reports success. GetTags supplies keywords for finding this page.
 */
using Caliburn.Micro;

using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Resources;

using System.Threading.Tasks;
using System.Windows.Media.Imaging;
namespace DocuBoard.WPF.Views.Settings.Design
{
    public class DesignViewModel : SettingsPage
    {
        #region Fields

        private readonly IThemeManager _themeManager;
        private readonly ILocalInformationStorageService _generalDatabaseService;

        private Caliburn.Micro.BindableCollection<string> _themes;
        private string _selectedTheme;

        #endregion

        public DesignViewModel(
            IThemeManager themeManager,
            ILocalInformationStorageService generalDatabaseService) : base(true)
        {
            DisplayName = LocalizedStrings.DesignViewModel_DesignViewModel_DesignStyle;
            Image = new BitmapImage(ResourceLinks.Zusammenfassung);
            _themeManager = themeManager;
            _generalDatabaseService = generalDatabaseService;

            Themes = new Caliburn.Micro.BindableCollection<string>(_themeManager.AllThemes);
            // Starting on the current theme means accepting without a change saves and re-applies
            // the theme already in use.
            SelectedTheme = _themeManager.CurrentTheme;
        }

        public override Task<Result> AcceptChanges()
        {
            // The selection is read once into a local, so the null check and ChangeTheme use the
            // same value.
            var currentTheme = SelectedTheme;
            DesignSetting designSetting = new()
            {
                DesignName = SelectedTheme
            };
            // Saving happens before the null check, so a null DesignName can be stored even though
            // no theme change follows.
            _generalDatabaseService.SaveLocalInformation(designSetting);
            if (currentTheme != null)
            {
                _themeManager.ChangeTheme(currentTheme);
            }
            // The result is always success. An exception from saving or from ChangeTheme is thrown
            // by the method itself instead of becoming a failed Result.
            return Task.FromResult(Result.AsSuccess());
        }

        /// <summary>
        /// The list mixes localized words with fixed strings. The fixed ones stay the same whatever
        /// the UI language.
        /// </summary>
        protected override string[] GetTags() => 
        [
            LocalizedStrings.DesignViewModel_GetTags_Optik,
            string.Intern("Skins"),
            LocalizedStrings.DesignViewModel_GetTags_Grafik,
            string.Intern("Grafische"),
            LocalizedStrings.DesignViewModel_GetTags_Verändern,
            string.Intern("Veraendern"),
            LocalizedStrings.DesignViewModel_GetTags_Farbe
        ];

        #region Properties

        public Caliburn.Micro.BindableCollection<string> Themes
        {
            get { return _themes; }
            // Set stores the value and raises the named notification only when the new value
            // differs from the old one.
            set { Set(ref _themes, value, string.Intern("Themes")); }
        }

        public string SelectedTheme
        {
            get { return _selectedTheme; }
            set { Set(ref _selectedTheme, value, string.Intern("SelectedTheme")); }
        }

        #endregion
    }
}
