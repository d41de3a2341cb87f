/*
 * Defines the asynchronous service contract for the product matrix. It covers categories,
 * products, per-customer product ratings, matrix settings and employee lookups, and every call
 * returns a Response or Response<T>.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.ProductMatrix;
using TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.ProductMatrix;

namespace Bradefen.Controls.ProductMatrix.Interfaces
{
    public interface IProductMatrixConnector
    {
        Task<Response<CustomerProductMatrixCategoryDTO>> GetProductMatrixAllCategories();

        /// <summary>
        /// Saves a whole list of categories at once but returns a plain Response, so no category
        /// data comes back from this call.
        /// </summary>
        Task<Response> SaveOrUpdateProductMatrixCategories(IList<CustomerProductMatrixCategoryDTO> customerProductMatrixCategories);

        Task<Response> DeleteProductMatrixCategory(int customerProductMatrixCategoryI3D);

        Task<Response> DeleteProductMatrixProduct(int customerProductMatrixProductI3D);

        /// <summary>
        /// The rating is found by product I3D together with a customer number, not a customer I3D.
        /// </summary>
        Task<Response<CustomerProductMatrixRatingDTO>> GetProductMatrixCustomerProductRating(int customerProductMatrixProductI3D, int customerNumber);

        Task<Response<CustomerProductMatrixRatingDTO>> SaveOrUpdateCustomerProductRatingAsync(CustomerProductMatrixRatingDTO customerProductMatrixRatingDTO);

        Task<Response<CustomerProductMatrixSettingsDTO>> GetProductMatrixSettings();

        Task<Response> UpdateProductMatrixSettings(CustomerProductMatrixSettingsDTO customerProductMatrixSettingsDTO);

        Task<Response<EmployeePreviewDTO>> GetCurrentUserAsync();

        Task<Response<EmployeePreviewDTO>> GetEmployeeByI3DAsync(int employeeI3D);

        /// <summary>
        /// Takes no arguments and returns a plain Response, so the caller learns only the overall
        /// outcome.
        /// </summary>
        Task<Response> AddNotExistingProductRatingToAllCustomers();
    }
}
