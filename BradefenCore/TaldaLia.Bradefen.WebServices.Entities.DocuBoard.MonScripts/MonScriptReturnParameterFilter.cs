using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts
{
    public class MonScriptReturnParameterFilter
    {
        public List<int> I3Ds { get; set; }

        public int ObjectI3D { get; set; }

        public List<int> ScriptI3Ds { get; set; }
    }
}
