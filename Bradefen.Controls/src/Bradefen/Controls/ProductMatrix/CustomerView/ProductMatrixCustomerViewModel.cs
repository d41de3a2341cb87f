/*
 * Loads the product matrix for one customer. Initialize fetches all categories, wraps each in a
 * CategoryViewModel sorted by Position, and builds the four rating options (nothing, bad, medium,
 * good) with colors from the first settings record or built-in defaults. After fetching the
 * current user, it walks every category and product, giving each product the same option objects
 * and user and loading the customer's saved rating, then refreshes each category's rating
 * summaries. Errors loading categories or the current user show a message box and return an error
 * Result. A settings error is shown but loading continues with default colors.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.ProductMatrix.Data;
using Bradefen.Controls.ProductMatrix.Interfaces;
using Bradefen.Controls.ProductMatrix.ViewModels;
using Bradefen.Core;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.ProductMatrix;
using DevExpress.Mvvm;
using System.Linq;
using System.Windows;
using Zenvirix.MVVM.Util.Util.Extensions;

#nullable enable

namespace Bradefen.Controls.ProductMatrix.CustomerView
{
    public class ProductMatrixCustomerViewModel : BindableBase
    {
        private readonly IProductMatrixConnector _productMatrixConnector;
        private readonly IProductMatrixDialogManager _productMatrixDialogManager;
        /// <summary>
        /// Passed unchanged to every CategoryViewModel created in Initialize.
        /// </summary>
        private readonly bool _isBradefen;
        private int _customerNumber;

        private ObservableCollection<ProductMatrixData> _categories;

        public ProductMatrixCustomerViewModel(int customerNumber,
            IProductMatrixConnector productMatrixConnector,
            IProductMatrixDialogManager productMatrixDialogManager,
            bool isBradefen = false)
        {
            Guard.NotNull(productMatrixConnector, nameof(productMatrixConnector));
            Guard.NotNull(productMatrixDialogManager, nameof(productMatrixDialogManager));
            Guard.NotNull(customerNumber, nameof(customerNumber));

            _isBradefen = isBradefen;
            CustomerNumber = customerNumber;
            _productMatrixConnector = productMatrixConnector;
            _productMatrixDialogManager = productMatrixDialogManager;
            // Starts empty so bindings see a collection before Initialize replaces it.
            Categories = new ObservableCollection<ProductMatrixData>();
        }

        public ObservableCollection<ProductMatrixData> Categories
        {
            get => _categories;
            set => SetProperty(ref _categories, value);
        }

        public int CustomerNumber
        {
            get => _customerNumber;
            set => SetProperty(ref _customerNumber, value);
        }

        public async Task<Result> Initialize()
        {
            // A customer number of zero is rejected before any service call, with both a message
            // box and an error Result.
            if (CustomerNumber == 0)
            {
                _productMatrixDialogManager.ShowMessageBox("Fehler", "Die Kundennummer ist 0 das darf nicht sein.",
                    MessageBoxButton.OK);
                return Result.AsError("Die Kundennummer ist 0 das darf nicht sein.");
            }

            var result = await _productMatrixConnector.GetProductMatrixAllCategories();
            if (result.Status != Host.Messages.StatusCode.Ok)
            {
                _productMatrixDialogManager.ShowMessageBox("Fehler", result.Message,
                    MessageBoxButton.OK);
                return Result.AsError(result.Message);
            }

            // Replaces the whole collection through SetProperty, so the view is notified once, and
            // a null result gives an empty list. Because Position is a float, a category at 1.5
            // sorts between those at 1 and 2.
            Categories = result.Result.EmptyIfNull().Select(x =>
                    new CategoryViewModel(x, _productMatrixConnector,
                        _productMatrixDialogManager, _isBradefen))
                .OrderBy(f => f.Position).ToObservableCollection<ProductMatrixData>();

            // Settings are optional: on failure the message is shown but loading goes on, and the
            // default colors below apply.
            var categorySettingResponse = await _productMatrixConnector.GetProductMatrixSettings();
            if (categorySettingResponse.Status != Host.Messages.StatusCode.Ok)
            {
                _productMatrixDialogManager.ShowMessageBox("Fehler", categorySettingResponse.Message,
                    MessageBoxButton.OK);
            }

            // Only the first settings record is used; with none, every option falls back to its
            // default color.
            var categorySetting = categorySettingResponse.Result.EmptyIfNull().FirstOrDefault();

            // Each option is built once and handed to every product, so all products share these
            // four instances. An empty or null color from settings counts as unset and uses the
            // hex default.
            var nothing = new RatingEnumViewModel(CustomerProductMatrixRatingValue.Nothing,
                string.IsNullOrEmpty(categorySetting?.ValueColorNothing)
                    ? "#9c9b9b"
                    : categorySetting.ValueColorNothing,
                new Uri("pack://application:,,,/" + "Bradefen.Controls" + ";" + "component" + "/" + "Resources" +
                        "/Icons/32x32/Smily-X_32x32.png",
                    System.UriKind.Absolute));
            var bad = new RatingEnumViewModel(CustomerProductMatrixRatingValue.Bad,
                string.IsNullOrEmpty(categorySetting?.ValueColorBad)
                    ? "#eb604a"
                    : categorySetting.ValueColorBad,
                new Uri("pack://application:,,,/" + "Bradefen.Controls" + ";" + "component" + "/" + "Resources" +
                        "/Icons/32x32/Smily-schlecht-weiss_32x32-01.png",
                    System.UriKind.Absolute));
            var medium = new RatingEnumViewModel(CustomerProductMatrixRatingValue.Medium,
                string.IsNullOrEmpty(categorySetting?.ValueColorMedium)
                    ? "#FFD700"
                    : categorySetting.ValueColorMedium,
                new Uri("pack://application:,,,/" + "Bradefen.Controls" + ";" + "component" + "/" + "Resources" +
                        "/Icons/32x32/Smily-neutral-weiss_32x32-01.png", System.UriKind.Absolute));
            var good = new RatingEnumViewModel(CustomerProductMatrixRatingValue.Good,
                string.IsNullOrEmpty(categorySetting?.ValueColorGood)
                    ? "#a0b279"
                    : categorySetting.ValueColorGood,
                new Uri("pack://application:,,,/" + "Bradefen.Controls" + ";" + "component" + "/" + "Resources" +
                        "/Icons/32x32/Smily-gut-weiss_32x32-01.png", System.UriKind.Absolute));


            // Categories are already assigned at this point, so a failure here returns an error
            // with categories shown but no ratings loaded.
            var currentUserResponse = await _productMatrixConnector.GetCurrentUserAsync();
            if (currentUserResponse.Status != Host.Messages.StatusCode.Ok)
            {
                _productMatrixDialogManager.ShowMessageBox("Fehler", currentUserResponse.Message,
                    MessageBoxButton.OK);
                return Result.AsError(currentUserResponse.Message);
            }

            // Null when the response has no entries; it is passed on as is to every product.
            var currentUserresultData = currentUserResponse.Result.EmptyIfNull().FirstOrDefault();
            foreach (var categorieModel in Categories)
            {
                // Only CategoryViewModel items carry products and summaries; other
                // ProductMatrixData entries are skipped.
                if (categorieModel is not CategoryViewModel categoryViewModel)
                {
                    continue;
                }

                // Summaries are set up before the products load their ratings and refreshed only
                // after every product in the category is done, so they count the loaded ratings.
                categoryViewModel.SetCategoryRatingSummerys();
                foreach (var productModel in categoryViewModel.Products)
                {
                    if (productModel is not ProductViewModel productViewModel)
                    {
                        continue;
                    }

                    productViewModel.SetRatings(nothing, bad, medium, good, currentUserresultData);
                    // Awaited per product, so ratings load one after another, not in parallel.
                    await productViewModel.SetCustomerRating(CustomerNumber);
                }

                if (categoryViewModel.CategoryRatingSummerys != null)
                {
                    foreach (var ratingSummeryViewModel in categoryViewModel.CategoryRatingSummerys)
                    {
                        ratingSummeryViewModel.RefreshProductRatingShort();
                    }
                }
            }

            return Result.AsSuccess();
        }
    }
}
