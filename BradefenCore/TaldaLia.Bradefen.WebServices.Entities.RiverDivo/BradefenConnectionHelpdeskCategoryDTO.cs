using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RiverDivo
{
    public class BradefenConnectionHelpdeskCategoryDTO : global::Bradefen.Data.WebServices.Administration.Employees.HelpdeskCategoryDTO
    {


        public List<BradefenConnectionHelpdeskCategoryDTO> SubCategories { get; set; }
    }
}
