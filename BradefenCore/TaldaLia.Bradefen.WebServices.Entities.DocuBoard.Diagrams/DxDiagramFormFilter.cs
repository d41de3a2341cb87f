namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams
{
    public class DxDiagramFormFilter
    {
        public bool DontLoadImages { get; set; }
    }
}
