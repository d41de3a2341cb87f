namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public enum GDataEngine
    {
        EngineA,
        BothEngines
    }
}
