using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts
{
    public class MonScriptParameterFilter
    {
        public List<int> I3Ds { get; set; }

        public List<int> ScriptI3Ds { get; set; }
    }
}
