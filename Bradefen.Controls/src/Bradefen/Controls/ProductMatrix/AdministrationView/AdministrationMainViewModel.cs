/*
 * Backs an administration screen for product matrix categories, their products and the rating
 * colors. Nothing is loaded until Initialize runs: it reads the rating settings first, then the
 * categories, and replaces AllRatings, OpenProductMatrixDirectly and Categories. Commands built in
 * CommandRegistration add or delete items relative to SelectedProductMatrixData, or save. Save
 * sends changed categories, then the settings, then asks the connector to add missing product
 * ratings for customers, and finally reruns Initialize so the lists match the stored state.
 * Connector errors are shown through the dialog manager and returned as an error Result.
 */
using Bradefen.Controls.ProductMatrix.Data;
using Bradefen.Controls.ProductMatrix.Interfaces;
using Bradefen.Controls.ProductMatrix.ViewModels;
using Bradefen.Core;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.ProductMatrix;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Bradefen.Controls.ProductMatrix.AdministrationView
{
    public class AdministrationMainViewModel : BindableBase
    {
        /// <summary>
        /// Target of every load, save and delete call; the constructor guards it, so it is not null
        /// afterwards.
        /// </summary>
        private readonly IProductMatrixConnector _productMatrixConnector;
        /// <summary>
        /// Shows error messages and the delete confirmation, and is also handed to every category
        /// and product view model created here.
        /// </summary>
        private readonly IProductMatrixDialogManager _productMatrixDialogManager;

        private bool _withSaveButton;
        /// <summary>
        /// Set once from the constructor argument, which defaults to true; nothing in this class
        /// reads it.
        /// </summary>
        public bool WithSaveButton
        {
            get { return _withSaveButton; }
            set { SetProperty(ref _withSaveButton, value, nameof(WithSaveButton)); }
        }

        /// <summary>
        /// Holds CategoryViewModel instances, which Save casts to. Initialize assigns a new
        /// collection rather than filling this one, so bindings are updated through the property
        /// change.
        /// </summary>
        private ObservableCollection<ProductMatrixData> _categories;
        public ObservableCollection<ProductMatrixData> Categories
        {
            get { return _categories; }
            set { SetProperty(ref _categories, value, nameof(Categories)); }
        }

        /// <summary>
        /// The item the add and delete commands act on; it can be a category or a product, and both
        /// delete commands reset it to null.
        /// </summary>
        private ProductMatrixData _selectedproductMatrixData;
        public ProductMatrixData SelectedProductMatrixData
        {
            get { return _selectedproductMatrixData; }
            set { SetProperty(ref _selectedproductMatrixData, value, nameof(SelectedProductMatrixData)); }
        }

        /// <summary>
        /// After InitializeRating it holds four entries, one per rating value. SaveSettings reads
        /// their colors and ResetRatingColores overwrites them.
        /// </summary>
        private ObservableCollection<RatingEnumViewModel> _allRatings;
        public ObservableCollection<RatingEnumViewModel> AllRatings
        {
            get { return _allRatings; }
            set { SetProperty(ref _allRatings, value, nameof(AllRatings)); }
        }

        private bool _openProductMatrixDirectly;

        /// <summary>
        /// Loaded from the first settings entry (false when there is none) and written back by
        /// SaveSettings.
        /// </summary>
        public bool OpenProductMatrixDirectly
        {
            get { return _openProductMatrixDirectly; }
            set { SetProperty(ref _openProductMatrixDirectly, value, nameof(OpenProductMatrixDirectly)); }
        }

        public ICommand SaveCategoriesCommand { get; set; }

        public ICommand NewCategoryCommand { get; set; }

        public ICommand DeleteCategoryCommand { get; set; }

        public ICommand NewProductCommand { get; set; }

        public ICommand DeleteProductCommand { get; set; }

        public ICommand ResetRatingColorCommand { get; set; }

        /// <summary>
        /// Both services are required; the collections start empty, so callers must await
        /// Initialize before the view shows any data.
        /// </summary>
        public AdministrationMainViewModel(IProductMatrixConnector productMatrixConnector, IProductMatrixDialogManager productMatrixDialogManager, bool withSaveButton = true)
        {
            Guard.NotNull(productMatrixConnector, nameof(productMatrixConnector));
            Guard.NotNull(productMatrixDialogManager, nameof(productMatrixDialogManager));
            _productMatrixConnector = productMatrixConnector;
            _productMatrixDialogManager = productMatrixDialogManager;
            WithSaveButton = withSaveButton;
            Categories = new ObservableCollection<ProductMatrixData>();
            AllRatings = new ObservableCollection<RatingEnumViewModel>();
            CommandRegistration();
        }

        /// <summary>
        /// The create and delete commands get can-execute checks tied to the type of the selected
        /// item; save, new category and color reset are always enabled.
        /// </summary>
        public void CommandRegistration()
        {
            SaveCategoriesCommand = new AsyncCommand(Save);
            NewCategoryCommand = new DelegateCommand(NewCategory);
            NewProductCommand = new DelegateCommand(NewProduct, CanCreateNewProduct);
            DeleteCategoryCommand = new AsyncCommand(DeleteCategory, CanDeleteCategory);
            DeleteProductCommand = new AsyncCommand(DeleteProduct, CanDeleteProduct);
            ResetRatingColorCommand = new DelegateCommand(ResetRatingColores);
        }

        /// <summary>
        /// Steps run in order and stop at the first error. Categories are saved before the
        /// settings, the missing-rating step runs only after both succeed, and the final reload's
        /// result becomes Save's result.
        /// </summary>
        public async Task<Result> Save()
        {
            if (Categories == null)
            {
                return Result.AsError("Kategorien Liste existiert nicht");
            }
            // A category counts as changed when its own flag is set or any of its products reports
            // changes, so edits to a single product still send the whole category.
            var changesModels = Categories.Where(x => x.HasChenged || (x as CategoryViewModel).HasProductChanges()).ToList();
            var changedModels = changesModels.Select(x => (x as CategoryViewModel).GetCustomerProductMatrixCategoryDTO()).ToList();
            // An empty list is still sent when nothing changed, so the settings step and the
            // reload also run in that case.
            var result = await _productMatrixConnector.SaveOrUpdateProductMatrixCategories(changedModels);

            if (result.Status == Host.Messages.StatusCode.Error)
            {
                _productMatrixDialogManager.ShowMessageBox(result.Message, "Fehler", MessageBoxButton.OK);
                return Result.AsError(result.Message);
            }

            // Settings are saved only after the category save succeeded; a settings error is
            // already shown to the user inside SaveSettings.
            var resultUpdateSettings = await SaveSettings();
            if (resultUpdateSettings.Status == ResultStatus.Error)
            {
                return Result.AsError(resultUpdateSettings.Message);
            }
            await _productMatrixConnector.AddNotExistingProductRatingToAllCustomers();
            // Reloading replaces Categories and AllRatings with fresh objects, which also clears
            // the change flags of the saved items.
            var resultInit = await Initialize();

            return resultInit;
        }

        /// <summary>
        /// Builds one settings DTO from the current rating colors and the open-directly flag and
        /// sends it as a single update.
        /// </summary>
        public async Task<Result> SaveSettings()
        {
            if (AllRatings == null)
            {
                return Result.AsError("Bewertungsliste existiert nicht");
            }
            var customerProductMatrixSettingsDTO = new CustomerProductMatrixSettingsDTO();
            // Each rating value fills its own DTO property. If two entries share a value, the
            // later one wins; values outside the four cases are skipped.
            foreach (var item in AllRatings)
            {
                switch (item.RatingEnumValue) {
                    case CustomerProductMatrixRatingValue.Nothing:
                        customerProductMatrixSettingsDTO.ValueColorNothing = item.Color;
                        break;
                    case CustomerProductMatrixRatingValue.Bad:
                        customerProductMatrixSettingsDTO.ValueColorBad = item.Color;
                        break;
                    case CustomerProductMatrixRatingValue.Medium:
                        customerProductMatrixSettingsDTO.ValueColorMedium = item.Color;
                        break;
                    case CustomerProductMatrixRatingValue.Good:
                        customerProductMatrixSettingsDTO.ValueColorGood = item.Color;
                        break;
                }
            }
            customerProductMatrixSettingsDTO.OpenProductMatrixDirectly = OpenProductMatrixDirectly;
            var updateResult = await _productMatrixConnector.UpdateProductMatrixSettings(customerProductMatrixSettingsDTO);
            if (updateResult.Status == Host.Messages.StatusCode.Error)
            {
                _productMatrixDialogManager.ShowMessageBox(updateResult.Message, "Fehler", MessageBoxButton.OK);
                return Result.AsError(updateResult.Message);
            }
            return Result.AsSuccess();
        }

        /// <summary>
        /// The new category is placed after the others: with a highest Position of 3 it gets 3 * 4
        /// = 12, and in an empty list it gets 0. It exists only locally until Save sends it.
        /// </summary>
        public void NewCategory()
        {
            var item = new CategoryViewModel("Neue Kategorie", Categories.Any() ? Categories.Max(x => x.Position) * 4 : 0, _productMatrixConnector, _productMatrixDialogManager, false);
            Categories.Add(item);
            Categories.OrderBy(x => x.Position);
        }

        /// <summary>
        /// Enabled for a selected category or product, because NewProduct can resolve a category
        /// from either.
        /// </summary>
        public bool CanCreateNewProduct()
        {
            return SelectedProductMatrixData != null && (SelectedProductMatrixData.ProductMatrixType == ProductMatrixType.Category || SelectedProductMatrixData.ProductMatrixType == ProductMatrixType.Product);
        }

        /// <summary>
        /// A selected product stands for its parent category, so the new product always lands in a
        /// category, as a sibling of that product.
        /// </summary>
        public void NewProduct()
        {
            if (SelectedProductMatrixData == null)
            {
                return;
            }
            CategoryViewModel cat = null;
            if (SelectedProductMatrixData is ProductViewModel product)
            {
                cat = product.CategoryParent;
            }
            if (SelectedProductMatrixData is CategoryViewModel category)
            {
                cat = category;
            }
            if (cat != null)
            {
                // Same placement rule as categories: a highest product Position of 5 gives 5 * 4 =
                // 20, and an empty category gives 0.
                var newProduct = new ProductViewModel(cat, "Neues Produkt", cat.Products.Any() ? cat.Products.Max(x => x.Position) * 4 : 0, _productMatrixConnector, _productMatrixDialogManager, false);
                cat.Products.Add(newProduct);
                cat.Products.OrderBy(x => x.Position);
            }
        }

        public bool CanDeleteCategory()
        {
            return SelectedProductMatrixData != null && SelectedProductMatrixData.ProductMatrixType == ProductMatrixType.Category;
        }

        /// <summary>
        /// The confirmation warns that the category's products are deleted too; the server delete
        /// and the local removal run only when the dialog manager returns 0.
        /// </summary>
        public async Task DeleteCategory()
        {
            var dialogResult = _productMatrixDialogManager.ShowMessageBox("Kategorie Löschen", "Wollen Sie diese Kategorie wirklich löschen? Ihnen ist dabei bewust, das Sie somit auch alle Produkte dieser Kategorie löschen?", MessageBoxButton.YesNo);
            if (dialogResult == 0)
            {
                // The server delete is awaited before the local removal, so if the connector
                // throws, the category stays in the list.
                await _productMatrixConnector.DeleteProductMatrixCategory(SelectedProductMatrixData.I3D);
                Categories.Remove(SelectedProductMatrixData);
                SelectedProductMatrixData = null;
            }
        }

        public bool CanDeleteProduct()
        {
            return SelectedProductMatrixData != null && SelectedProductMatrixData.ProductMatrixType == ProductMatrixType.Product;
        }

        /// <summary>
        /// Deletes without a confirmation dialog, and only when the selection is a
        /// ProductViewModel. The product is removed from its parent category's list after the
        /// server call.
        /// </summary>
        public async Task DeleteProduct()
        {
            if (SelectedProductMatrixData is ProductViewModel product)
            {
                await _productMatrixConnector.DeleteProductMatrixProduct(SelectedProductMatrixData.I3D);
                product.CategoryParent.Products.Remove(SelectedProductMatrixData);
                SelectedProductMatrixData = null;
            }
        }

        /// <summary>
        /// Sets each rating back to the same default colors that InitializeRating uses when a
        /// stored color is empty. This changes only the in-memory items; nothing is sent to the
        /// connector here.
        /// </summary>
        public void ResetRatingColores()
        {
            foreach (var item in AllRatings)
            {
                switch (item.RatingEnumValue)
                {
                    case CustomerProductMatrixRatingValue.Nothing:
                        item.ColorHex = (Color)ColorConverter.ConvertFromString("#9c9b9b");
                        break;
                    case CustomerProductMatrixRatingValue.Bad:
                        item.ColorHex = (Color)ColorConverter.ConvertFromString("#eb604a");
                        break;
                    case CustomerProductMatrixRatingValue.Medium:
                        item.ColorHex = (Color)ColorConverter.ConvertFromString("#FFD700");
                        break;
                    case CustomerProductMatrixRatingValue.Good:
                        item.ColorHex = (Color)ColorConverter.ConvertFromString("#a0b279");
                        break;
                }
            }
        }

        /// <summary>
        /// Ratings are loaded first; if they fail, the categories are not requested and Categories
        /// keeps its previous contents.
        /// </summary>
        public async Task<Result> Initialize()
        {
            var resultAllRatings = await InitializeRating();
            if (resultAllRatings.Status == ResultStatus.Error)
            {
                return Result.AsError(resultAllRatings.Message);
            }
            var result = await _productMatrixConnector.GetProductMatrixAllCategories();

            if (result.Status == Host.Messages.StatusCode.Error)
            {
                _productMatrixDialogManager.ShowMessageBox("Fehler", result.Message, MessageBoxButton.OK);
                return Result.AsError(result.Message);
            }

            // Every returned category is wrapped in a CategoryViewModel and sorted by Position, so
            // the list shows in stored order.
            Categories = result.Result.Select(x => new CategoryViewModel(x, _productMatrixConnector, _productMatrixDialogManager, false)).OrderBy(f => f.Position).ToObservableCollection<ProductMatrixData>();

            return Result.AsSuccess();
        }

        /// <summary>
        /// Only the first settings entry returned by the connector is used; when there is none,
        /// every color falls back to its default and OpenProductMatrixDirectly becomes false.
        /// </summary>
        public async Task<Result> InitializeRating()
        {
            var resultAllRatings = await _productMatrixConnector.GetProductMatrixSettings();
            if (resultAllRatings.Status == Host.Messages.StatusCode.Error)
            {
                _productMatrixDialogManager.ShowMessageBox("Fehler", resultAllRatings.Message, MessageBoxButton.OK);
                return Result.AsError(resultAllRatings.Message);
            }
            var productAllRatingSettings = resultAllRatings.Result.FirstOrDefault();
            // For each color, the null-conditional check treats a missing settings entry like an
            // empty color, so productAllRatingSettings is only read in the other branch, where it
            // is not null. Each rating also gets its icon from the Bradefen.Controls resources.
            AllRatings = new ObservableCollection<RatingEnumViewModel>
            {
                new RatingEnumViewModel(CustomerProductMatrixRatingValue.Nothing, string.IsNullOrEmpty(resultAllRatings.Result.FirstOrDefault()?.ValueColorNothing) ? "#9c9b9b" : productAllRatingSettings.ValueColorNothing, new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Smily-X_32x32.png")),
                new RatingEnumViewModel(CustomerProductMatrixRatingValue.Bad, string.IsNullOrEmpty(resultAllRatings.Result.FirstOrDefault()?.ValueColorBad) ? "#eb604a" : productAllRatingSettings.ValueColorBad, new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Smily-schlecht-weiss_32x32-01.png")),
                new RatingEnumViewModel(CustomerProductMatrixRatingValue.Medium, string.IsNullOrEmpty(resultAllRatings.Result.FirstOrDefault()?.ValueColorMedium) ? "#FFD700" : productAllRatingSettings.ValueColorMedium, new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Smily-neutral-weiss_32x32-01.png")),
                new RatingEnumViewModel(CustomerProductMatrixRatingValue.Good, string.IsNullOrEmpty(resultAllRatings.Result.FirstOrDefault()?.ValueColorGood) ? "#a0b279" : productAllRatingSettings.ValueColorGood, new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Smily-gut-weiss_32x32-01.png"))
            };
            OpenProductMatrixDirectly = productAllRatingSettings?.OpenProductMatrixDirectly ?? false;
            return Result.AsSuccess();
        }
    }
}
