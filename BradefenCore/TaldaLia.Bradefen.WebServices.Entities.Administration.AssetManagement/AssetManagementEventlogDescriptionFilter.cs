namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AssetManagement
{
    public class AssetManagementEventlogDescriptionFilter
    {
        public System.Collections.Generic.List<int> EventIds { get; set; }
    }
}
