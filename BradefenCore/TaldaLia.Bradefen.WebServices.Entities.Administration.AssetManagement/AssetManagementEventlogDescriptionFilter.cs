namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AssetManagement
{
    public class AssetManagementEventlogDescriptionFilter
    {
        public object EventIds { get; set; }
    }
}
