namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray
{
    public class AssetManagementCommentResponseDTO
    {
        public object Result { get; set; }
    }
}
