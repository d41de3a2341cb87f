/*
 * Backs a dialog that adds or edits a monitoring script category. The view binds Name and
 * Description, and Save copies them onto Category, sends it to IAssetManagementMonScriptService
 * and closes the dialog with true. The parameterless constructor sets the loading text and both
 * commands, and the category constructor chains to it before it picks the title and, in change
 * mode, prefills the fields from the category. IsLoading and WaitContent are raised during the
 * save and reset in a finally block.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using DocuBoard.Contracts.Bradefen;
using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ContentViews.Dialogs
{
    public class AddMonScriptCategoryViewModel : Screen
    {
        private bool _isLoading;
        private string _waitContent;
        private bool _showDefaultCommunity;
        private MonScriptCategoryDTO _category;
        private string _name;
        private string _description;

        /// <summary>
        /// Commands are created here, so every constructor path, including the chained one, has
        /// them before the view binds.
        /// </summary>
        public AddMonScriptCategoryViewModel()
        {
            WaitContent = Resources.LocalizedStrings.AddAssetManagementCategoryViewModel_Lade;
            IsLoading = false;
            InitiateCommands();
        }

        /// <summary>
        /// change picks one of two localized titles and decides whether Name and Description start
        /// from the category. When adding, they start null, so Save stays disabled until a name is
        /// typed. In change mode Category is read at once, so it must not be null then.
        /// </summary>
        public AddMonScriptCategoryViewModel(MonScriptCategoryDTO category, bool change = false) : this()
        {
            DisplayName = change ? Resources.LocalizedStrings.AddMonScriptCategoryViewModel_SkriptKategorieÄndern : Resources.LocalizedStrings.AddMonScriptCategoryViewModel_SkriptKategorieHinzufügen;
            ShowDefaultCommunity = true;

            Category = category;
            if (change)
            {
                Name = Category.Name;
                Description = Category.Description;
            }
        }

        #region Commands

        public ICommand SaveCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        #endregion

        #region Properties

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value, nameof(IsLoading));
        }

        public string WaitContent
        {
            get => _waitContent;
            set => Set(ref _waitContent, value, nameof(WaitContent));
        }

        public bool ShowDefaultCommunity
        {
            get => _showDefaultCommunity;
            set => Set(ref _showDefaultCommunity, value, nameof(ShowDefaultCommunity));
        }

        public MonScriptCategoryDTO Category
        {
            get => _category;
            set => Set(ref _category, value, nameof(Category));
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value, nameof(Name));
        }

        /// <summary>
        /// Bound to the _description field.
        /// </summary>
        public string Description
        {
            get => _description;
            set => Set(ref _description, value, nameof(Description));
        }

        #endregion

        #region Methods

        private void InitiateCommands()
        {
            SaveCommand = new AsyncCommand(Save, CanSave);
            CancelCommand = new DelegateCommand(Cancel);
        }

        /// <summary>
        /// Only null or "" disables saving; a whitespace name such as "  " passes this check.
        /// </summary>
        private bool CanSave()
        {
            return !string.IsNullOrEmpty(Name);
        }

        public async Task Save()
        {
            IsLoading = true;
            try
            {
                // A null Category skips the service call, yet the dialog still closes with true
                // below.
                if (Category != null)
                {
                    WaitContent = Resources.LocalizedStrings.AddMonScriptCategoryViewModel_SpeichereSkriptKategorie;

                    Category.Name = Name;
                    Category.Description = Description;

                    var saveCategoryResult = await IoC.Get<IAssetManagementMonScriptService>().SaveOrUpdateMonScriptCategory(Category);
                    // A null Data keeps the dialog open: the return is inside try, so the finally
                    // still clears the wait state but the close after it is skipped.
                    if (saveCategoryResult.Data == null)
                    {
                        return;
                    }

                    // The returned object replaces Category, so whoever reads Category after the
                    // dialog closes gets what the service sent back.
                    Category = saveCategoryResult.Data;
                }
            }
            finally
            {
                WaitContent = string.Empty;
                IsLoading = false;
            }
            await TryCloseAsync(true);
        }

        public void Cancel()
        {
            // Closes with false; on this path Name and Description are never copied onto Category.
            TryCloseAsync(false);
        }

        #endregion
    }
}
