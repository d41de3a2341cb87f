namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams
{
    public class DxDiagramFolderDTO
    {
    }
}
