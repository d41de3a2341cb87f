using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DocumentationPageFilter
    {
        public List<int> I3Ds { get; set; }

        public bool IsTemplate { get; set; }

        public List<int> ParentI3Ds { get; set; }

        public object ParentType { get; set; }

        public List<int> RootI3Ds { get; set; }

        public bool WithoutParentType { get; set; }
    }
}
