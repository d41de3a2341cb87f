using System;

namespace TaldaLia.Bradefen.WebServices.Entities.ProductMatrix
{
    public class CustomerProductMatrixRatingChangeLogDTO
    {
        public int EmployeeI3D { get; set; }

        public DateTime TimeStamp { get; set; }

        public CustomerProductMatrixRatingValue CustomerProductMatrixRatingValue { get; set; }

        public string Reason { get; set; }
    }
}
