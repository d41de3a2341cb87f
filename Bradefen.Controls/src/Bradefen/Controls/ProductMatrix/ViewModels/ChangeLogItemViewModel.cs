using Bradefen.Data.WebServices.Administration.Employees;
using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.ProductMatrix;
using System;

namespace Bradefen.Controls.ProductMatrix.ViewModels
{
    /// <summary>
    /// One entry of a product rating's change history.
    /// </summary>
    public class ChangeLogItemViewModel : BindableBase
    {
        public EmployeePreviewDTO Employee { get; }
        public DateTime TimeStamp { get; }
        public CustomerProductMatrixRatingValue RatingValue { get; }
        public string Reason { get; }

        public ChangeLogItemViewModel(EmployeePreviewDTO employee, DateTime timeStamp, CustomerProductMatrixRatingValue ratingValue, string reason)
        {
            Employee = employee;
            TimeStamp = timeStamp;
            RatingValue = ratingValue;
            Reason = reason;
        }

        public ChangeLogItemViewModel(CustomerProductMatrixRatingChangeLogDTO changeLog, EmployeePreviewDTO employee)
            : this(employee, changeLog.TimeStamp, changeLog.CustomerProductMatrixRatingValue, changeLog.Reason)
        {
        }

        public CustomerProductMatrixRatingChangeLogDTO GetCustomerProductMatrixRatingChangeLogDTO()
        {
            return new CustomerProductMatrixRatingChangeLogDTO
            {
                EmployeeI3D = Employee?.I3D ?? 0,
                TimeStamp = TimeStamp,
                CustomerProductMatrixRatingValue = RatingValue,
                Reason = Reason
            };
        }
    }
}
