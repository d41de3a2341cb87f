/*
 * Extends IShowMessageBox with one asynchronous OpenCRM call that takes a customer rating, its
 * product and a reason string.
 */
using Bradefen.Interfaces;
using System.Threading.Tasks;
using Bradefen.Controls.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.ProductMatrix;

namespace Bradefen.Controls.ProductMatrix.Interfaces
{
    public interface IProductMatrixDialogManager: IShowMessageBox
    {
        Task OpenCRM(CustomerProductMatrixRatingDTO customerProductMatrixRating, CustomerProductMatrixProductDTO product, string reason);
    }
}
