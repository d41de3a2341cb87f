using System.Collections.Generic;
using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts
{
    public class MonScriptFilter
    {
        public List<int> I3Ds { get; set; }

        public MonScriptType? ScriptType { get; set; }
    }
}
