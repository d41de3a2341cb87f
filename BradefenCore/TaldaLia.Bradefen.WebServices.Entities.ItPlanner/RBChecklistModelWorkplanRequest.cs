using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class RBChecklistModelWorkplanRequest
    {
        public List<int> ModelIds { get; set; }
    }
}
