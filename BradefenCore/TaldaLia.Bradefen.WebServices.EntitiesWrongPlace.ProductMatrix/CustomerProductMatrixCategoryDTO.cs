using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.ProductMatrix;

namespace TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.ProductMatrix
{
    public class CustomerProductMatrixCategoryDTO
    {
        public int I3D { get; set; }

        public string Name { get; set; }

        public float SortPosition { get; set; }

        public List<CustomerProductMatrixProductDTO> Products { get; set; }
    }
}
