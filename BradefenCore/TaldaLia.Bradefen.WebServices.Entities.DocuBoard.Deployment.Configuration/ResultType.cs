namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration
{
    public enum ResultType
    {
        FAILED,
        SUCCESSFUL
    }
}
