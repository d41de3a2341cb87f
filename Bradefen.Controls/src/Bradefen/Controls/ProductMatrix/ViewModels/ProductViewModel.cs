/*
 * Represents one product inside a category and manages one customer's rating of that product.
 * SetRatings builds the selectable entries, which are NothingObject plus bad, medium and good in
 * AllRatings. SetCustomerRating then loads the customer's rating through the connector, checks the
 * matching entry and rebuilds the change log, looking up each entry's employee. SaveCustomerRating
 * writes the checked entry and the change log back into CustomerProductMatrixRatingDTO, sends it,
 * and rebuilds the same state from the server's reply. The calls must come in that order, because
 * the rating record stays null until a load succeeds, and the rating and CRM calls depend on it.
 */
using Bradefen.Controls.ProductMatrix.Data;
using Bradefen.Controls.ProductMatrix.Interfaces;
using Bradefen.Core;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.ProductMatrix;
using DevExpress.Mvvm.POCO;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Bradefen.Controls.ProductMatrix.ViewModels
{
    public class ProductViewModel : ProductMatrixData
    {

        /// <summary>
        /// Holds the entry for the "nothing" value, which is kept out of AllRatings. It stays null
        /// until SetRatings runs.
        /// </summary>
        public RatingViewModel NothingObject { get; set; }

        private CategoryViewModel _categoryParent;

        public CategoryViewModel CategoryParent
        {
            get { return _categoryParent; }
            set { SetProperty(ref _categoryParent, value, nameof(CategoryParent)); }
        }

        private ObservableCollection<RatingViewModel> _allRatings;

        public ObservableCollection<RatingViewModel> AllRatings
        {
            get { return _allRatings; }
            set { SetProperty(ref _allRatings, value, nameof(AllRatings)); }
        }

        private RatingViewModel _selectedRating;

        public RatingViewModel SelectedRating
        {
            get { return _selectedRating; }
            set { SetProperty(ref _selectedRating, value, nameof(SelectedRating)); }
        }

        private ObservableCollection<ChangeLogItemViewModel> _allChangeLogs;

        public ObservableCollection<ChangeLogItemViewModel> AllChangeLogs
        {
            get{ return _allChangeLogs; }
            set
            {
                SetProperty(ref _allChangeLogs, value, nameof(AllChangeLogs));
            }
        }

        /// <summary>
        /// Holds the rating record last loaded or saved. SaveCustomerRating writes into it and
        /// OpenCRM passes it on, so both need an earlier successful SetCustomerRating.
        /// </summary>
        private CustomerProductMatrixRatingDTO _customerProductMatrixRatingDTO;

        public CustomerProductMatrixRatingDTO CustomerProductMatrixRatingDTO
        {
            get { return _customerProductMatrixRatingDTO; }
            set { SetProperty(ref _customerProductMatrixRatingDTO, value, nameof(CustomerProductMatrixRatingDTO)); }
        }

        private readonly IProductMatrixConnector _productMatrixConnector;
        private readonly IProductMatrixDialogManager _productMatrixDialogManager;

        private bool _isBradefen;

        public bool IsBradefen
        {
            get { return _isBradefen; }
            set { SetProperty(ref _isBradefen, value, nameof(IsBradefen)); }
        }

        /// <summary>
        /// Checks both services before storing them. Rating and change-log collections start empty,
        /// so bindings never see null lists before the later calls fill them.
        /// </summary>
        public ProductViewModel(IProductMatrixConnector productMatrixConnector, IProductMatrixDialogManager productMatrixDialogManager, bool isBradefen = false)
        {
            Guard.NotNull(productMatrixConnector, nameof(productMatrixConnector));
            Guard.NotNull(productMatrixDialogManager, nameof(productMatrixDialogManager));

            IsBradefen = isBradefen;
            _productMatrixConnector = productMatrixConnector;
            _productMatrixDialogManager = productMatrixDialogManager;
            AllChangeLogs = new ObservableCollection<ChangeLogItemViewModel>();
            AllRatings = new ObservableCollection<RatingViewModel>();
        }

        /// <summary>
        /// A position of zero counts as unset and becomes 4. For example, 0 gives Position 4, while
        /// 2.5 stays 2.5.
        /// </summary>
        public ProductViewModel(CategoryViewModel categoryparent, string name, float position, IProductMatrixConnector productMatrixConnector, IProductMatrixDialogManager productMatrixDialogManager, bool isBradefen = false) : this(productMatrixConnector, productMatrixDialogManager, isBradefen)
        {
            CategoryParent = categoryparent;

            ProductMatrixType = ProductMatrixType.Product;
            Position = position == 0 ? 4 : position;
            Name = name;
            IsExpanded = true;
        }

        /// <summary>
        /// Takes its identity, name and position from a loaded product DTO, with the same rule that
        /// a SortPosition of zero becomes 4.
        /// </summary>
        public ProductViewModel(CategoryViewModel categoryparent, CustomerProductMatrixProductDTO customerProductMatrixProductDTO, IProductMatrixConnector productMatrixConnector, IProductMatrixDialogManager productMatrixDialogManager, bool isBradefen = false) : this(productMatrixConnector, productMatrixDialogManager, isBradefen)
        {
            ProductMatrixType = ProductMatrixType.Product;
            IsExpanded = true;
            CategoryParent = categoryparent;
            I3D = customerProductMatrixProductDTO.I3D;
            Name = customerProductMatrixProductDTO.Name;
            Position = customerProductMatrixProductDTO.SortPosition == 0 ? 4 : customerProductMatrixProductDTO.SortPosition;
        }

        /// <summary>
        /// Copies the stored values, so a product created with position 0 reports SortPosition 4
        /// here.
        /// </summary>
        public CustomerProductMatrixProductDTO GetCustomerProductMatrixProductDTO()
        {
            CustomerProductMatrixProductDTO customerProductMatrixProductDTO = new CustomerProductMatrixProductDTO()
            {
                I3D = I3D,
                Name = Name,
                SortPosition = Position,
            };
            
            return customerProductMatrixProductDTO;
        }

        /// <summary>
        /// Each call replaces NothingObject and AllRatings with new entries tied to this product
        /// and the given user, so checked states on older entries are lost. The bad, medium, good
        /// order matters, because SaveCustomerRating takes the first checked entry.
        /// </summary>
        public void SetRatings(RatingEnumViewModel nothing, RatingEnumViewModel bad, RatingEnumViewModel medium, RatingEnumViewModel good, EmployeePreviewDTO currentUserresultData)
        {
            NothingObject = new RatingViewModel(this, nothing, currentUserresultData);

            AllRatings = new ObservableCollection<RatingViewModel>()
            {
                new RatingViewModel(this, bad, currentUserresultData),
                new RatingViewModel(this, medium, currentUserresultData),
                new RatingViewModel(this, good, currentUserresultData),
            };
        }

        /// <summary>
        /// Loads the rating for this product's I3D and the given customer. A non-OK status or an
        /// empty result returns early and leaves all current state unchanged.
        /// </summary>
        public async Task SetCustomerRating(int customerNumber)
        {
            var customerProductMatrixProductRatingResponse = await _productMatrixConnector.GetProductMatrixCustomerProductRating(I3D, customerNumber);

            if (customerProductMatrixProductRatingResponse.Status != StatusCode.OK || customerProductMatrixProductRatingResponse.Result.FirstOrDefault() == null)
            {
                return;
            }

            CustomerProductMatrixRatingDTO = customerProductMatrixProductRatingResponse.Result.FirstOrDefault();

            var ratingEnum = CustomerProductMatrixRatingDTO.CustomerProductMatrixRatingValue;

            // A missing value or Nothing selects NothingObject. Any other value selects the
            // AllRatings entry whose enum value equals it.
            if (ratingEnum.HasValue && ratingEnum != CustomerProductMatrixRatingValue.Nothing)
            {
                SelectedRating = AllRatings.FirstOrDefault(x => x.RatingEnumViewModel.RatingEnumValue == ratingEnum);
            }
            else
            {
                SelectedRating = NothingObject;
            }
            SelectedRating.IsChecked = true;

            // Builds a new collection instead of clearing the old one, so the property change
            // reaches bindings. Employees are fetched one after another, one call per entry, and
            // an entry whose lookup fails gets a null employee.
            AllChangeLogs = new ObservableCollection<ChangeLogItemViewModel>();
            foreach (var customerProductMatrixRatingChangeLog in CustomerProductMatrixRatingDTO.CustomerProductMatrixRatingChangeLogs)
            {
                var employeeResponse = await GetEmployeeByI3DAsync(customerProductMatrixRatingChangeLog.EmployeeI3D);
                AllChangeLogs.Add(new ChangeLogItemViewModel(customerProductMatrixRatingChangeLog, employeeResponse));
            }
        }

        public async Task SaveCustomerRating()
        {
            // Only AllRatings is searched, so when none of bad, medium or good is checked the
            // value falls back to Nothing. If several are checked, the first in bad, medium, good
            // order wins.
            CustomerProductMatrixRatingDTO.CustomerProductMatrixRatingValue = AllRatings.FirstOrDefault(x => x.IsChecked)?.RatingEnumViewModel.RatingEnumValue ?? CustomerProductMatrixRatingValue.Nothing;

            // Converts the current change-log entries back into DTOs so the saved record carries
            // them.
            CustomerProductMatrixRatingDTO.CustomerProductMatrixRatingChangeLogs = AllChangeLogs.Select(x => x.GetCustomerProductMatrixRatingChangeLogDTO()).ToList();

            // The record was already changed above. If the save fails, the early return keeps
            // those edits in the record, but the selection and change log stay as they were.
            var customerProductMatrixProductRatingResponse = await _productMatrixConnector.SaveOrUpdateCustomerProductRatingAsync(CustomerProductMatrixRatingDTO);

            if (customerProductMatrixProductRatingResponse.Status != StatusCode.OK || customerProductMatrixProductRatingResponse.Result.FirstOrDefault() == null)
            {
                return;
            }

            CustomerProductMatrixRatingDTO = customerProductMatrixProductRatingResponse.Result.FirstOrDefault();

            // The server's reply replaces the local record, and the selection and change log are
            // rebuilt from it in the same way as after loading. Any changes the server made to the
            // change log therefore show up.
            var ratingEnum = CustomerProductMatrixRatingDTO.CustomerProductMatrixRatingValue;

            if (ratingEnum.HasValue && ratingEnum != CustomerProductMatrixRatingValue.Nothing)
            {
                SelectedRating = AllRatings.FirstOrDefault(x => x.RatingEnumViewModel.RatingEnumValue == ratingEnum);
            }
            else
            {
                SelectedRating = NothingObject;

            }
            SelectedRating.IsChecked = true;

            AllChangeLogs = new ObservableCollection<ChangeLogItemViewModel>();
            foreach (var customerProductMatrixRatingChangeLog in CustomerProductMatrixRatingDTO.CustomerProductMatrixRatingChangeLogs)
            {
                var employeeResponse = await GetEmployeeByI3DAsync(customerProductMatrixRatingChangeLog.EmployeeI3D);
                AllChangeLogs.Add(new ChangeLogItemViewModel(customerProductMatrixRatingChangeLog, employeeResponse));
            }
        }

        /// <summary>
        /// Returns the first employee of a successful response. A non-OK status or an empty result
        /// gives null, which callers pass on as is.
        /// </summary>
        public async Task<EmployeePreviewDTO> GetEmployeeByI3DAsync(int employeeI3D)
        {
            var employeeResultResponse = await _productMatrixConnector.GetEmployeeByI3DAsync(employeeI3D);

            if (employeeResultResponse.Status != StatusCode.OK || employeeResultResponse.Result.FirstOrDefault() == null)
            {
                return null;
            }

            return employeeResultResponse.Result.FirstOrDefault();
        }

        /// <summary>
        /// Passes the current rating record, a freshly built product DTO and the reason to the
        /// dialog manager. The rating record is null if no load has succeeded.
        /// </summary>
        public async Task OpenCRM(string reason)
        {
            await _productMatrixDialogManager.OpenCRM(CustomerProductMatrixRatingDTO, GetCustomerProductMatrixProductDTO(), reason);
        }
    }
}
