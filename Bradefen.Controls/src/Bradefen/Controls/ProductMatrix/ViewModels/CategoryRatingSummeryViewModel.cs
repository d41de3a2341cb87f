using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.ProductMatrix;
using System.Linq;

namespace Bradefen.Controls.ProductMatrix.ViewModels
{
    /// <summary>
    /// Counts the products of a category that carry one rating value.
    /// </summary>
    public class CategoryRatingSummeryViewModel : BindableBase
    {
        private readonly CategoryViewModel _category;
        private int _productRatingShort;

        public CustomerProductMatrixRatingValue RatingValue { get; }

        public int ProductRatingShort
        {
            get { return _productRatingShort; }
            set { SetProperty(ref _productRatingShort, value, nameof(ProductRatingShort)); }
        }

        public CategoryRatingSummeryViewModel(CategoryViewModel category, CustomerProductMatrixRatingValue ratingValue)
        {
            _category = category;
            RatingValue = ratingValue;
        }

        public void RefreshProductRatingShort()
        {
            ProductRatingShort = _category.Products.OfType<ProductViewModel>()
                .Count(f => f.SelectedRating?.RatingEnumViewModel.RatingEnumValue == RatingValue);
        }
    }
}
