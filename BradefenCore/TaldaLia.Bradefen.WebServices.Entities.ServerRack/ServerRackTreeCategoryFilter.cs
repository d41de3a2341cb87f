namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ServerRackTreeCategoryFilter
    {
        public object I3Ds { get; set; }
    }
}
