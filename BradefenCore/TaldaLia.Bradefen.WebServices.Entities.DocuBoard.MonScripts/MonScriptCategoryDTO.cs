using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts
{
    public class MonScriptCategoryDTO
    {
        public string Description { get; set; }

        public int I3D { get; set; }

        public List<MonScriptDTO> MonScripts { get; set; }

        public string Name { get; set; }
    }
}
