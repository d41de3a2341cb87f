namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class GDataBusinessAccountFilter
    {
        public bool LoadDisabled { get; set; }
    }
}
