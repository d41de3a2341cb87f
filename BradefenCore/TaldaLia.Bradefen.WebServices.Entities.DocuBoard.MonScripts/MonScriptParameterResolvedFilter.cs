namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts
{
    public class MonScriptParameterResolvedFilter
    {
        public MonScriptParameterFilter MonScriptParameterFilter { get; set; }

        public int? ObjectI3D { get; set; }
    }
}
