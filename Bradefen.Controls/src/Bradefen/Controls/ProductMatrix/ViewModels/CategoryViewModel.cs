using Bradefen.Controls.ProductMatrix.Data;
using Bradefen.Controls.ProductMatrix.Interfaces;
using Bradefen.Core;
using TaldaLia.Bradefen.WebServices.Entities.ProductMatrix;
using TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.ProductMatrix;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bradefen.Controls.ProductMatrix.ViewModels
{
    /// <summary>
    /// View model for one category row, holding its products and a rating summary per rating
    /// value.
    /// </summary>
    public class CategoryViewModel : ProductMatrixData
    {
        private ObservableCollection<ProductMatrixData> _products;
        private List<CategoryRatingSummeryViewModel> _categoryRatingSummerys;

        public ObservableCollection<ProductMatrixData> Products
        {
            get { return _products; }
            set { SetProperty(ref _products, value, nameof(Products)); }
        }

        public List<CategoryRatingSummeryViewModel> CategoryRatingSummerys
        {
            get { return _categoryRatingSummerys; }
            set { SetProperty(ref _categoryRatingSummerys, value, nameof(CategoryRatingSummerys)); }
        }

        public CategoryViewModel(string name, float position, IProductMatrixConnector productMatrixConnector, IProductMatrixDialogManager productMatrixDialogManager, bool isBradefen = false)
        {
            Guard.NotNull(productMatrixConnector, nameof(productMatrixConnector));
            Guard.NotNull(productMatrixDialogManager, nameof(productMatrixDialogManager));

            ProductMatrixType = ProductMatrixType.Category;
            // Same rule as for products: a position of 0 becomes 4.
            Position = position == 0 ? 4 : position;
            Name = name;
            IsExpanded = true;
            Products = new ObservableCollection<ProductMatrixData>();
        }

        public CategoryViewModel(CustomerProductMatrixCategoryDTO category, IProductMatrixConnector productMatrixConnector, IProductMatrixDialogManager productMatrixDialogManager, bool isBradefen = false)
            : this(category.Name, category.SortPosition, productMatrixConnector, productMatrixDialogManager, isBradefen)
        {
            I3D = category.I3D;
            Products = new ObservableCollection<ProductMatrixData>((category.Products ?? new List<CustomerProductMatrixProductDTO>())
                .Select(f => new ProductViewModel(this, f, productMatrixConnector, productMatrixDialogManager, isBradefen))
                .OrderBy(f => f.Position));
            // Loading sets names and positions, which is not a change.
            HasChenged = false;
        }

        public bool HasProductChanges()
        {
            return Products.Any(f => f.HasChenged);
        }

        /// <summary>
        /// Builds a new DTO with all products of this category in their current order.
        /// </summary>
        public CustomerProductMatrixCategoryDTO GetCustomerProductMatrixCategoryDTO()
        {
            return new CustomerProductMatrixCategoryDTO
            {
                I3D = I3D,
                Name = Name,
                SortPosition = Position,
                Products = Products.OfType<ProductViewModel>().Select(f => f.GetCustomerProductMatrixProductDTO()).ToList()
            };
        }

        /// <summary>
        /// One summary per rating value except Nothing.
        /// </summary>
        public void SetCategoryRatingSummerys()
        {
            CategoryRatingSummerys = Enum.GetValues(typeof(CustomerProductMatrixRatingValue)).Cast<CustomerProductMatrixRatingValue>()
                .Where(f => f != CustomerProductMatrixRatingValue.Nothing)
                .Select(f => new CategoryRatingSummeryViewModel(this, f))
                .ToList();
        }
    }
}
