using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Controls.PasswordManager.ViewModels;
using Bradefen.Data.WebServices.Accounts.HotlineArea;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline;

namespace Bradefen.Controls.PasswordManager
{
    /// <summary>
    /// Manages the access areas (categories): their names, fields and external programs.
    /// </summary>
    public class AccessAreaManagementViewModel : ViewModelBase
    {
        private readonly IPasswordManagerConnector _passwordManagerConnector;
        private CustomCategoryViewModel _selectedCategory;
        private CustomPropertyViewModel _selectedProperty;
        private ExternalApplicationViewModel _selectedExternalApplication;
        private bool _showDeactivatedCategories;

        public event EventHandler NewCategoryCreated;
        public event EventHandler NewPropertyCreated;

        public ObservableCollection<CustomCategoryViewModel> Categories { get; } = new ObservableCollection<CustomCategoryViewModel>();

        public CustomCategoryViewModel SelectedCategory
        {
            get => _selectedCategory;
            set => SetProperty(ref _selectedCategory, value, nameof(SelectedCategory));
        }

        public CustomPropertyViewModel SelectedProperty
        {
            get => _selectedProperty;
            set => SetProperty(ref _selectedProperty, value, nameof(SelectedProperty));
        }

        public ExternalApplicationViewModel SelectedExternalApplication
        {
            get => _selectedExternalApplication;
            set => SetProperty(ref _selectedExternalApplication, value, nameof(SelectedExternalApplication));
        }

        public bool ShowDeactivatedCategories
        {
            get => _showDeactivatedCategories;
            set
            {
                if (SetProperty(ref _showDeactivatedCategories, value, nameof(ShowDeactivatedCategories)))
                    LoadAsync();
            }
        }

        public ICommand SaveCommand { get; }
        public ICommand NewCategoryCommand { get; }
        public ICommand NewPropertyCommand { get; }
        public ICommand NewExternalApplicationCommand { get; }
        public ICommand RemoveExternalApplicationCommand { get; }

        public AccessAreaManagementViewModel(IPasswordManagerConnector passwordManagerConnector)
        {
            _passwordManagerConnector = passwordManagerConnector;
            SaveCommand = new AsyncCommand(SaveAsync);
            NewCategoryCommand = new DelegateCommand(NewCategory);
            NewPropertyCommand = new DelegateCommand(NewProperty, () => SelectedCategory != null);
            NewExternalApplicationCommand = new DelegateCommand(() => SelectedCategory.ExternalApplications.Add(new ExternalApplicationViewModel()), () => SelectedCategory != null);
            RemoveExternalApplicationCommand = new DelegateCommand(() => SelectedCategory.ExternalApplications.Remove(SelectedExternalApplication), () => SelectedCategory != null && SelectedExternalApplication != null);
            LoadAsync();
        }

        private async Task LoadAsync()
        {
            var response = await _passwordManagerConnector.GetCustomHotlineCategories(new GetCustomHotlineCategoriesRequest
            {
                Filter = new HotlineCustomCategoryFilter { IsActive = !ShowDeactivatedCategories }
            });

            Categories.Clear();
            foreach (var category in response.Result ?? Enumerable.Empty<HotlineCustomCategoryDTO>())
            {
                var categoryViewModel = new CustomCategoryViewModel(_passwordManagerConnector, category);
                await categoryViewModel.LoadPropertiesAsync();
                await categoryViewModel.LoadExternalApplicationsAsync();
                Categories.Add(categoryViewModel);
            }

            SelectedCategory = Categories.FirstOrDefault();
        }

        private void NewCategory()
        {
            var category = new CustomCategoryViewModel(_passwordManagerConnector, new HotlineCustomCategoryDTO { IsActive = true, Name = "Neuer Zugangsbereich" });
            category.HasChanged = true;
            Categories.Add(category);
            SelectedCategory = category;
            NewCategoryCreated?.Invoke(this, EventArgs.Empty);
        }

        private void NewProperty()
        {
            var property = new CustomPropertyViewModel();
            SelectedCategory.Properties.Add(property);
            SelectedCategory.HasChanged = true;
            SelectedProperty = property;
            NewPropertyCreated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Saves each category, then its field structure and its external programs under the
        /// category's key; the first failing call stops and reports.
        /// </summary>
        private async Task SaveAsync()
        {
            foreach (var category in Categories)
            {
                var categoryResponse = await _passwordManagerConnector.SaveHotlineCustomCategory(category.HotlineCustomCategoryDTO);
                if (categoryResponse.Status != StatusCode.OK)
                {
                    DXMessageBox.Show(categoryResponse.Message, "Fehler beim Speichern");
                    return;
                }

                var categoryI3D = categoryResponse.Result?.FirstOrDefault()?.I3D ?? category.I3D;

                var propertiesResponse = await _passwordManagerConnector.SaveCustomPropertyStructure(new SaveCustomPropertyStructureRequest
                {
                    ObjectI3D = categoryI3D,
                    ObjectKind = BradefenObjectKindNumeric.HotlineCustomCategory,
                    CustomProperties = category.Properties.Select(property => property.ModuleCustomPropertyDTO).ToArray()
                });
                if (propertiesResponse.Status != StatusCode.OK)
                {
                    DXMessageBox.Show(propertiesResponse.Message, "Fehler beim Speichern");
                    return;
                }

                var applicationsResponse = await _passwordManagerConnector.SavePasswordManagerExternalApplications(new SavePasswordManagerExternalApplicationsRequest
                {
                    CategoryI3D = categoryI3D,
                    ExternalApplications = category.ExternalApplications.Select(application => application.ExternalApplicationDTO).ToList()
                });
                if (applicationsResponse.Status != StatusCode.OK)
                {
                    DXMessageBox.Show(applicationsResponse.Message, "Fehler beim Speichern");
                    return;
                }
            }

            await LoadAsync();
        }
    }
}
