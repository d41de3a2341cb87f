namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams
{
    public class DxDiagramFormDTO
    {
        public string Category { get; set; }

        public string Form { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
