namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts
{
    public class MonScriptParameterValueFilter
    {
    }
}
