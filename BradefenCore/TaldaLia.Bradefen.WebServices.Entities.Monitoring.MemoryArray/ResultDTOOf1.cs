namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray
{
    public class ResultDTO<T>
    {
        public AssetManagementMemoryArrayDTO Result { get; set; }
    }
}
